/*
 * Holds HUD references assigned in the inspector behind the static inst, which Awake sets. Other
 * views read its buttons and panels from their own Awake, as PanelShower does, so this Awake must
 * run before theirs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class WievElements : MonoBehaviour {

	public static WievElements inst; 
	public  TextPic money;

	public  TextPic hitForce;
	public  TextPic autoForce;
	public  TextPic heroSouls;
    public  Button settings;
    public  Button achivements;
	public  Button walkOrRun;
    public  Button freeRubies;
	public WiewLevels levels;

	public TextPic monstorNameAndLevel;
    public TextPic monstorHP;
	public Slider monstorHPSlider;
	public Transform panelMontorDesc;
	public WiewHeros heros; 
	public WiewMagic magic;
	public WiewRuby ruby;
	public SkilWiev skils;
	public Button heroesShowButton;
	public Button magicShowButton;
	public Button rubyShowButton;
	
	// Use this for initialization
	void Awake () 
	{
		inst= this;
	}	
}
