/*
 * Shows one store product: title and description keys come from this slot's position in
 * InAppWiew's slot list, so slot 0 reads "r/purchase_0_title", and the buy button requests the
 * product by its IAP id.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
public class InAppSlotWiew : MonoBehaviour {

	public string unityIAPId;
	public TextPic title;
	public TextPic desc;
	public Button buyButton;
	public TextPic price;

    public void Init(Product product)
	{
		title.text=I2.Loc.ScriptLocalization.Get(string.Format("r/purchase_{0}_title", InAppWiew.instance.slots.IndexOf(this).ToString()));
		
		desc.text = I2.Loc.ScriptLocalization.Get(string.Format("r/purchase_{0}_desc", InAppWiew.instance.slots.IndexOf(this).ToString()));
        price.text = product.metadata.localizedPriceString;
	}

	void Awake ()
	{
		buyButton.onClick.AddListener(()=>{Purchaser.instance.BuyProductID(unityIAPId);});
	}
}
