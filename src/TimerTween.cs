using UnityEngine;

public class TimerTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Pulses between the current size and 1.5 times it every 0.125 s, forever, while the color
        // fades in from red over one second.
        iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one*1.5f,
            
            "time", 0.125f, 
            "looptype", "pingPong", 
            "easetype", "easeInQuad"));

        iTween.ColorFrom(gameObject, Color.red, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
