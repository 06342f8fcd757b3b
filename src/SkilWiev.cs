/*
 * Window listing one weapon's skills. Showing stores the weapon, fills the header texts and image,
 * creates one slot per skill in the dynamic scroll, activates the children and scales in over half
 * a second. Hiding deactivates the children, clears the scroll elements, scales to zero and drops
 * the slot list and weapon, so each show rebuilds the slots. Each slot also calls UpdateValues
 * after its changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class SkilWiev : MonoBehaviour {

	public static SkilWiev instance;
	public DynamicScrollView dynamicScroll;
	public Button closeButton;
	public Image heroSkilHeroImage;
	public TextPic heroSkillHeroNameText;
	public TextPic heroSkillHeroCurrentDemageText;
	public TextPic heroSkillHeroCurrentLvlTxt;
	public SkilSlotWiev examleSlot;
	public bool isShowing;

    private ModelWeapon mWeapon;
    
	public List<SkilSlotWiev>slots=new List<SkilSlotWiev>();
	// Use this for initialization
	void Awake ()	
	{
		instance=this;
		closeButton.onClick.AddListener(() =>
		{
			HideSkillWiew();
		}
		 );	
	}
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void  ShowSkillWiew(ModelWeapon mWeapon)
	{
        this.mWeapon = mWeapon;
        // mWeapon must be set before CreateSlot, because each slot's Init ends up calling
        // UpdateValues here, and that reads it.
        UpdateValues();

		
		foreach (ModelSkill skil in mWeapon.Skills)
		{
			CreateSlot(skil);
		}
		ShowChildObjects(true);
		transform.localScale=Vector3.one;
		iTween.ScaleFrom(gameObject, Vector3.zero,0.5f);
		isShowing=true;
	}

	void ShowChildObjects(bool show)
	{

		for (var i=0; i<transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.SetActive(show);
		}
	}

	public void CreateSlot(ModelSkill modelSkill)
	{
		GameObject go = GameObject.Instantiate(examleSlot.gameObject);
		SkilSlotWiev slot = go.GetComponent<SkilSlotWiev>();
		slot.Init(modelSkill);
		dynamicScroll.AddNewElement(go);
		slots.Add(slot);

	}

	public void  HideSkillWiew()
	{
		ShowChildObjects(false);
		dynamicScroll.ClearOldElements();
		iTween.ScaleTo(gameObject, Vector3.zero,0.5f);
		isShowing=false;
		slots=new List<SkilSlotWiev>();
        mWeapon = null;
	}

	public void UpdateValues()
	{
        string damg;

        // Click weapons get the DPT label, and everything else DPS.
        damg = (mWeapon is ModelWeaponUnitClick) ? I2.Loc.ScriptLocalization.Get("r/text_DPT_value") : I2.Loc.ScriptLocalization.Get("r/text_DPS_value");


        // An exception while writing the damage text is ignored, which leaves the previous text
        // and lets the rest of the update continue.
        try
        {
            heroSkillHeroCurrentDemageText.text = damg.Replace("znachenie", mWeapon.Power.ToString());
        }
        catch
        {


        }
        

        heroSkillHeroNameText.text = I2.Loc.ScriptLocalization.Get("r/" + mWeapon.Name);
        heroSkillHeroCurrentLvlTxt.text=  I2.Loc.ScriptLocalization.Get("r/text_lvl_value").Replace("znachenie", mWeapon.Lvl.ToString());
		heroSkilHeroImage.sprite= ImageFactory.instance.GetHeroSprite(mWeapon);
	}
}
