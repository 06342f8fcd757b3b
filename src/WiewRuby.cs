/*
 * Ruby shop panel with five fixed slots. Start calls Init, which gives each slot a new
 * ShopItemModel built from a key, a ruby price, a purchase type and two localization keys. The
 * slot reads those keys to fill in its text.
 */
using UnityEngine;
using I2.Loc;

public class WiewRuby : WiewDownPanel
{
    public static WiewRuby instance;
    public RubySlotWiew doubleDps;
    public RubySlotWiew autoClicker;
    public RubySlotWiew doubleDpc;
    public RubySlotWiew doubleMoney;
    public RubySlotWiew unlockAllMagic;

    protected override void Awake()
    {
        base.Awake();
        // Unlike the other panels, the instance is set after base Awake has run.
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        Init();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Init()
    {
        // Ruby prices in the order shown are 500, 1000, 500, 1500 and 2500.
        doubleDps.Init(new ShopItemModel("shop_double_dps", BigInt.Create(500), RubyPurchase.DoubleDPS, "shop_double_dps_title", "shop_double_dps_title_description"));
        autoClicker.Init(new ShopItemModel("shop_auto_clicker", BigInt.Create(1000), RubyPurchase.AutoClicker, "shop_auto_clicker_title", "shop_auto_clicker_description"));
        doubleDpc.Init(new ShopItemModel("shop_double_dpc", BigInt.Create(500), RubyPurchase.DoubleDPC, "shop_double_dpc_title", "shop_double_dpc_description"));
        doubleMoney.Init(new ShopItemModel("shop_double_money", BigInt.Create(1500), RubyPurchase.DoubleMoney, "shop_double_money_title", "shop_double_money_description"));
        unlockAllMagic.Init(new ShopItemModel("shop_unlock_magic", BigInt.Create(2500), RubyPurchase.AllMagicUnlock, "shop_unlock_magic_title", "shop_unlock_magic_description"));
    }
}
