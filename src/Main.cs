/*
 * Logs whether the user's money and AchivementList exist, then saves the user every five seconds,
 * starting five seconds after Awake.
 */
using UnityEngine;

public class Main : MonoBehaviour
{
    private AchivementList achList;

    public bool moneyIsNull;

    private void Awake()
    {
		Debug.Log ("ModelMoneyCoin initied : " + (User.instance.Money != null));
        Debug.Log("AchivementList initied : " + (AchivementList.instance != null));
		
		// InvokeRepeating finds SaveUser by its name string, so renaming the method stops the
		// saves without a compile error.
		InvokeRepeating ("SaveUser", 5, 5);
    }	
	private void SaveUser () {
		User.instance.Save();
	}

    void Update()
    {
        return;
    }
}
