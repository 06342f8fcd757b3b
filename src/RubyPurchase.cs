/// <summary>
/// Enumerates five purchase kinds, from DoubleDPS through AllMagicUnlock.
/// </summary>
public enum RubyPurchase
{
    DoubleDPS,
    AutoClicker,
    DoubleDPC,
    DoubleMoney,
    AllMagicUnlock
}
