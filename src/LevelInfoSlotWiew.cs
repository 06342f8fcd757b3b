/*
 * Shows a zone's level number over a background: hiding disables the text and makes the background
 * almost transparent, and showing restores the color captured in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class LevelInfoSlotWiew : MonoBehaviour {

    public Image backgroundImage;
    public TextPic lvlText;

    private Color startColor;
    private Color hideColor = new Color(0,0,0,0.001f);
    void Awake()
    {
        startColor = backgroundImage.color;
    }
    public void Init(ModelZone model)
    {
        lvlText.text = model.lvl.ToString();
    }

    public void HideZone()
    {
        lvlText.enabled = false ;
        backgroundImage.color = hideColor;
    }
    public void ShowZone()
    {
        backgroundImage.color = startColor;
        lvlText.enabled = true;
    }
}
