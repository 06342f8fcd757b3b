/*
 * Floating text that follows an anchor until it is shown. It then slides by moveOffset, starts
 * fading to transparent after fadeOutStartDelay, and destroys itself once its alpha reaches zero.
 * The text stays disabled from Awake until ShowText.
 */
using UnityEngine;
using UnityEngine.UI.Extensions;
using UnityEngine.UI;

public class PopUpText : MonoBehaviour {

    public Transform achorObject;
    public Vector3 moveOffset = Vector3.right * 150;
    public float moveTime = 0.5f;
    public float fadeOutStartDelay = 1f;
    public float fadingOutTime = 1.5f;
    public TextPic text;

    private bool fadeOut;
    private bool shown;
    private bool moved;


	void Awake ()
    {
        text.enabled = false;
	}

    public void Init( Transform anchorObject)
    {
        this.achorObject = anchorObject;
    }

    public void ShowText( string text)
    {
        
        this.text.text = text;
        this.text.enabled = true;
        // Invoke finds FadeOut by name, so renaming that method silently stops both the fade and
        // the destruction.
        Invoke("FadeOut", fadeOutStartDelay);
        shown = true;
        iTween.MoveTo(gameObject, transform.position + moveOffset, moveTime);
    }

    private void FadeOut()
    {
        Debug.Log("fadeOut");
        fadeOut = true;
        Color32 newColor = text.color;
        newColor.a = 0;
        // CrossFadeColor fades the canvas renderer's colour, not text.color, which is why Update
        // polls canvasRenderer.GetAlpha.
        text.CrossFadeColor(newColor, fadingOutTime, false, true);
    }

    // Update is called once per frame
    void Update ()
    {
        if (fadeOut)
        {
            if (text.canvasRenderer.GetAlpha() <= 0f)
            {
                Destroy(gameObject);
            }

        }

        // Following stops once the text is shown, so it does not fight the MoveTo tween.
        if (!shown)
        {
            if( achorObject != null) transform.position = achorObject.transform.position;
        } 

        		
	}
}
