/*
 * Two-state icon: setting IsOn stores the state and swaps the Image sprite to on or off, and
 * Switch flips it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class ToggleOfHeathyMan : MonoBehaviour {

	Image image;
	public Sprite on;
	public Sprite off;
	bool isOn;
	void Awake()
    {
    }

    public bool IsOn
    {
        get
        {
            return isOn;
        }
        set
        {
            isOn=value;
            GetComponent<Image>().sprite=isOn? on:off;
        }
    }

	public void Switch()
    {
        IsOn=!IsOn;
    }

}
