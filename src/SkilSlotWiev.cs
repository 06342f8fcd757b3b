/*
 * Shows one skill in the skill window and buys it. Init drops any previous model's subscriptions,
 * subscribes to the new model's error and value events and links the model back to this slot. It
 * fills the image, name, price and description from localized strings, replacing their placeholder
 * tokens. Buying calls Purchase, then refreshes the weapon and this slot. The SkilWiev close
 * button triggers the unsubscribe, which clears the handlers and the back-link.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class SkilSlotWiev : MonoBehaviour
{

    public Image skilImage;
    public Button lvlUpButton;
    public TextPic demageAfterLvlUpText;
    public Image coinImage;
    public TextPic price;
    public TextPic name;
    public TextPic description;
    public ModelSkill modelSkill;


    public void Init(ModelSkill modelSkill)
    {
        // Drops handlers left by an earlier Init, so a reused slot stops reacting to the model it
        // showed before.
        UnsubsribeFromAllEvents();
        modelSkill.OnNotEnoughMoney += ShowErrorMoney;
        modelSkill.OnLowLevel += ShowErrorLvl;
        modelSkill.OnAlreadyBought += ShowErrorBoughtAlready;
        this.modelSkill = modelSkill;
        modelSkill.Slot = this;
        SkilWiev.instance.closeButton.onClick.AddListener(UnsubsribeFromAllEvents);



        modelSkill.OnValUpdate += UpdateValues;

        lvlUpButton.onClick.AddListener(
            () =>
            {
                modelSkill.Purchase();
                modelSkill.Weapon.OnValueUpdate();
                UpdateValues();
            });

        UpdateValues();

        // Skills that unlock magic show the magic image; others look up the skill image by name
        // with "_name" removed, e.g. "crit_name" becomes "crit".
        if (modelSkill.RewardValue.MagicToUnlock == MagicType.None)
        {
            skilImage.sprite = ImageFactory.instance.GetSkillImage(modelSkill.Name.Replace("_name", string.Empty));
        }
        else
        {
            skilImage.sprite = HeroImageFactory.instance.GetMagicImage(modelSkill.RewardValue.MagicToUnlock);

        }
        name.text = I2.Loc.ScriptLocalization.Get("r/" + modelSkill.Name).Replace("znachenie", modelSkill.RewardValue.ToString());
        // When the localized name carries the red color attribute, the attribute is stripped from
        // the text and a color is set on the component instead.
        if (name.text.Contains("color=\"red\""))
        {
            name.GetComponent<TextPic>().color = new Color(291, 234, 218);
            name.text = name.text.Replace("color=\"red\"", string.Empty);
        }
        // The literal backslash-n sequence in the localized text is turned into a real newline.
        price.text = I2.Loc.ScriptLocalization.Get("r/text_buy_skill_button").Replace("znachenie", modelSkill.Price.ToStringWithCommas()).Replace("\\n", System.Environment.NewLine);
        description.text = I2.Loc.ScriptLocalization.Get("r/" + modelSkill.Description).Replace("zalochkaDo", modelSkill.LevelToActive.ToString());
    }

    private void UpdateValues()
    {
        // The level-up button is hidden once the skill is bought, and then the whole skill window
        // refreshes its hero stats.
        if (lvlUpButton != null)
            lvlUpButton.gameObject.SetActive(!modelSkill.IsBought);

        SkilWiev.instance.UpdateValues();
    }

    public void ShowError(string msg)
    {
        PopUpManager.instance.CreateNewPopUp(msg, skilImage.sprite);
    }
    public void ShowErrorMoney()
    {
        ShowError(I2.Loc.ScriptLocalization.r.skill_error_not_enouth_money + " " + User.instance.Money.Amount.ToString() + "<" + modelSkill.Price.ToString());
    }
    public void ShowErrorLvl()
    {
        ShowError(I2.Loc.ScriptLocalization.r.skill_error_not_low_level + " " + modelSkill.Weapon.Lvl + "<" + modelSkill.LevelToActive);
    }



    public void ShowErrorBoughtAlready()
    {
        ShowError(I2.Loc.ScriptLocalization.r.skill_error_alredy_bought);
    }

    public void UnsubsribeFromAllEvents()
    {
        if (modelSkill != null)
        {
            modelSkill.OnNotEnoughMoney -= ShowErrorMoney;
            modelSkill.OnLowLevel -= ShowErrorLvl;
            modelSkill.OnAlreadyBought -= ShowErrorBoughtAlready;
            modelSkill.OnValUpdate -= UpdateValues;
            modelSkill.Slot = null;
            SkilWiev.instance.closeButton.onClick.RemoveListener(UnsubsribeFromAllEvents);
        }
    }
}
