/*
 * Shop slot for one ruby purchase. Init(model) stores the model, then fills in the localized
 * title, description and price, sets the image for the purchase type and wires the buy button to
 * the model's Purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using UnityEngine.UI.Extensions;

public class RubySlotWiew : MonoBehaviour
{
    public Image rubySlotImage;
    public Button buyButton;
    public TextPic priceText;
    public TextPic title;
    public TextPic description;

    [HideInInspector]
    public RubyPurchase rubyPurchaseType;
    private ShopItemModel model;

    private void Init(string title, string desc,string priceText, RubyPurchase rubyPurchaseType)
    {
        // Title and description keys are looked up with the r/ prefix.
        this.title.text = I2.Loc.ScriptLocalization.Get("r/"+title);
        description.text = I2.Loc.ScriptLocalization.Get("r/" + desc);
        // The price comes from model.priceRuby, not from the priceText argument. Literal
        // backslash-n sequences in the localized text become line breaks, and a placeholder token
        // is replaced by the comma-formatted price.
        this.priceText.text = I2.Loc.ScriptLocalization.Get("r/shop_button_text").Replace("\\n", "\n").Replace("cenavKristalah", model.priceRuby.ToStringWithCommas());
        this.rubyPurchaseType = rubyPurchaseType;
        buyButton.onClick.AddListener(()=> {
            model.Purchase();
        });
        rubySlotImage.enabled = true;
        rubySlotImage.sprite = ImageFactory.instance.GetRubyShopImage(rubyPurchaseType);
    }

    public void Init( ShopItemModel model)
    {
        // The model must be set before the private Init, which reads it for the price and the buy
        // action.
        this.model = model;
        Init(model.title, model.desc, model.priceRuby.ToString(), model.itemType);
    }
    // Use this for initialization
    void Start () {
		
	}
}
