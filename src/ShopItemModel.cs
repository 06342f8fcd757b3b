/*
 * Represents one item bought with rubies. Purchase checks the gem balance, applies the effect
 * chosen by itemType to User.instance, then spends the price and saves the user.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;

public class ShopItemModel : Model {

    public BigInteger priceRuby;
    public RubyPurchase itemType;
    public string title;
    public string desc;

    public ShopItemModel (string id, BigInteger priceRuby, RubyPurchase itemType, string title, string desc)
    {
        this.id = id;
        this.priceRuby = priceRuby;
        this.itemType = itemType;
        this.title = title;
        this.desc = desc;
        AddId ();
    }

    /// <summary>
    /// Extends the base id text with the title and the description, one per line, after whatever
    /// the base method writes.
    /// </summary>
    protected override void AddId ()
    {
        base.AddId ();
        allIds += title + System.Environment.NewLine;
        allIds += desc + System.Environment.NewLine;
    }

    public void Purchase () {
        // With too few gems, a popup offers buying more or watching rewarded ads, and the method
        // returns before any effect or charge.
        if (User.instance.Gems.Amount < priceRuby) {
            Debug.LogError ("Skill bought error: not enought ruby");
            PopUpManager.instance.CreateNewPopUp (false,
                ScriptLocalization.Get ("r/skill_error_not_enouth_money", true, 0, true, false, null, null).Replace ("kartinka=1", "kartinka=0"),
                ScriptLocalization.r.shop_button_get_more, InAppWiew.instance.ShowInAppPanel,
                ScriptLocalization.r.shop_button_free_rubies, InAppWiew.instance.ShowRevardedAds, false,
                ImageFactory.instance.GetRubyShopImage(itemType));
            return;
        }

        switch (itemType)
        {
            case RubyPurchase.DoubleDPS:
                // Adds the current Dps; the property setter recomputes Dps from it.
                User.instance.DoubleDPSAmount += User.instance.Dps;
                Debug.LogError (User.instance.DoubleDPSAmount + " " + User.instance.Dps);
                break;
            case RubyPurchase.AutoClicker:
                User.instance.AutoClickersAmount++;
                break;
            // The DoubleDPCAmount setter recomputes Dpc as click power plus this amount. With
            // click power 40, the first purchase stores 40 and Dpc becomes 80; a second stores 120
            // and gives 160.
            case RubyPurchase.DoubleDPC:
                User.instance.DoubleDPCAmount += User.instance.Dpc;
                break;
            // Adds the current balance to itself, so 300 gold becomes 600.
            case RubyPurchase.DoubleMoney:
                User.instance.Money.Add (User.instance.Money.Amount);
                break;
            case RubyPurchase.AllMagicUnlock:
                foreach (var item in MagicList.instance.magics) {
                    item.controller.Unlock ();
                    item.Reset ();
                }
                break;
        }
        User.instance.Gems.Spend (priceRuby);
        User.instance.Save ();
    }
}
