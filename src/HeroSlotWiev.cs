/*
 * Shows one upgradable weapon or hero row. Init stores the model, hooks the level-up button to
 * model.Purchase, builds the skill toggles and fills the texts. It subscribes UpdateValues to the
 * model's OnValUpdate so the row refreshes after each change. Skill toggles mirror each skill's
 * IsBought flag, and both the skill button and the hero image open the shared skill window for
 * this model.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using I2.Loc;

public class HeroSlotWiev : MonoBehaviour {

	public TextPic name;
	public TextPic lvl;
	public TextPic power;
	public Image heroImage;
	public Button lvlUpButton;
	public TextPic demageTextOnButton;
	public TextPic priceTexftOnButton;
	public GameObject panelSkil;
	public Button skilButton;
	public List <ToggleOfHeathyMan> skillImages;
	public Button skillButton;
	public ModelWeapon weaponModel;

	public void Init(ModelWeapon model)
	{
		weaponModel=model;
		lvlUpButton.onClick.AddListener(model.Purchase);
		InitSkills();
		UpdateValues();
		
		model.OnValUpdate+=UpdateValues;

		heroImage.sprite=ImageFactory.instance.GetHeroSprite(model);

		model.wiew=this;
	}

	void InitSkills()
	{
		// With no skills, every toggle is hidden and no skill-window listeners are added.
		if (weaponModel.Skills.Count<1)
		{
			foreach (ToggleOfHeathyMan item in skillImages)
			{
				item.gameObject.SetActive(false);
			}
			return;
		}
		
		for (int i=0; i<weaponModel.Skills.Count; i++)
		{
			
		if (i>0)
		{
			// Clones the first toggle under the same parent for each skill past the first, so a
			// list holding one toggle and a model with three skills gets two copies appended.
			skillImages.Add(Instantiate(skillImages[0],skillImages[0].transform.parent));
		}}
		skillButton.onClick.AddListener(()=>
		{
			WievElements.inst.skils.ShowSkillWiew(weaponModel);
		});

		heroImage.GetComponent<Button>().onClick.AddListener(()=>
		{
		WievElements.inst.skils.ShowSkillWiew(weaponModel);
		});
	}
	void UpdateValues()
	{
		string POW;
		// Heroes label power as DPS, and other weapons as DPT.
		POW= (weaponModel  is  ModelWeaponUnitHero)? ScriptLocalization.r.text_DPS  : ScriptLocalization.r.text_DPT  ;

        name.text=ScriptLocalization.Get("r/"+weaponModel.Name);
		lvl.text="LVL "+weaponModel.Lvl.ToString() ;
		power.text=POW+ weaponModel.Power.ToStringWithCommas();
        string lvlUp = ScriptLocalization.Get("r/text_lvl_up");
        string afterUpgrade = "+ "+POW  + weaponModel.BasePower.ToStringWithCommas();
        string coins = "kartinka=1" + weaponModel.Cost.ToStringWithCommas();

        priceTexftOnButton.text =lvlUp+ "\n" + afterUpgrade + "\n" + coins;
		
			if (weaponModel.Skills.Count>0)
			{
				for (int i=0; i<weaponModel.Skills.Count; i++)
				{
				skillImages[i].IsOn=weaponModel.Skills[i].IsBought;
				}
			}
		}

	// Use this for initialization
	void Start () {
		
	}

}
