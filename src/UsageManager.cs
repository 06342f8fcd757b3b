using UnityEngine;
using System.Collections;
using System.Text;

public class UsageManager : MonoBehaviour
{
    public class CommonGameDataRequest
    {
        public int id; //! < id assigned by the server, sent back once stored
        public string bundle = string.Empty; //! < bundle
        public string duid = string.Empty; //! < device unique id
        public string platform = string.Empty; //! < Unity's platform type
    }

    public string url = "https://usage-backend.example/api/instal?code=YOUR_FUNCTION_KEY";

    CommonGameDataRequest data;

    public int GameId
    {
        get
        {
            // -1 is stored as the "no id yet" mark, so a first run reports id -1.
            if (!PlayerPrefs.HasKey("serverId"))
            {
                PlayerPrefs.SetInt("serverId", -1);
            }

            return PlayerPrefs.GetInt("serverId");
        }

        set
        {
            PlayerPrefs.SetInt("serverId", value);
        }
    }

    private void Start()
    {
        data = new CommonGameDataRequest();

        data.id = GameId;
        data.bundle = Application.identifier;
        data.platform = Application.platform.ToString();
        data.duid = SystemInfo.deviceUniqueIdentifier;

        DoPost(JsonUtility.ToJson(data));
    }

    // Update is called once per frame
    void Update () {
		
	}



    void DoPost(string json)
    {
        // The request body is a byte array, so the WWW below sends it as a POST.
        // Single quotes become double quotes before the text is encoded as UTF-8.
        json = json.Replace("'", "\"");

        byte[] jsonToSend = new UTF8Encoding().GetBytes(json);

        WWW request = new WWW(url, jsonToSend);

        StartCoroutine(WaitForRequest(request));

    }

    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            // Backslashes go first, so that an escaped object in quotes turns into a plain one;
            // for example "{\"id\":7}" becomes {"id":7}.
            string replaced = www.text.Replace(@"\", string.Empty);
            replaced = replaced.Replace("\"{", "{");

            replaced = replaced.Replace("}\"", "}");

            Debug.Log(replaced);

            data = JsonUtility.FromJson<CommonGameDataRequest>(replaced);
            // Only a negative stored id is replaced, so the first id the server returns is kept
            // for later runs.
            if (GameId < 0)
            {
                GameId = data.id;
            }
        }
        else
        {
            Debug.Log(www.error);
        }
        www.Dispose();
    }
}
