/*
 * Turns pointer presses and auto-clickers into hits on the current zone's monster, plus
 * golden-click coin payouts. Start subscribes Click to UserInput.OnPointerDown, and Update drives
 * AutoClick each frame.
 */
using UnityEngine;

public class MonsterController : MonoBehaviour
{
    // Use this for initialization

    void Start()
    {
        UserInput.OnPointerDown += Click;
    }

    void Update()
    {
        AutoClick();
    }

    /// <summary>
    /// Static, so the delay is shared by every MonsterController instance.
    /// </summary>
    static float delayAutoClicks = -1;

    private void Click()
    {
        // Each press repeats SuperClicsScale times. The golden-click payout still happens when the
        // monster's Hp is 0 or below.
        for (int i = 0; i < User.instance.SuperClicsScale; i++)
        {
            if (ZonesList.instance.GetCurrentZone().currentMonstor.Hp > 0)
                User.instance.Clciked();



            if (User.instance.MagicGoldenClicks > 0)
            {
                BigInteger money = ZonesList.instance.GetCurrentZone().currentMonstor.Reward.Money;


                BigInteger goldenClickReward = BigInt.Create(User.instance.MagicGoldenClicks);

                // For rewards above 100, goldenClickReward is multiplied by the reward / 100 using
                // integer division, e.g. a reward of 250 doubles it.
                if (money > 100)
                    goldenClickReward *= money / 100;

                new Reward(goldenClickReward).Payout();
                DropOutManager.instance.CreateCoins(goldenClickReward, ZonesList.instance.GetCurrentZone().currentMonstor.View.transform.position);
            }
        }
    }

    private void AutoClick()
    {
        int autoClickersCount = User.instance.AutoClickersAmount + User.instance.AutoClickersAmountMagic;
        if (autoClickersCount > 0)
        {
            if (delayAutoClicks < 0)
            {
                Click();
                // For example, 4 auto-clickers give a delay of 0.25 seconds between clicks. At
                // most one Click fires per frame, however short the delay is.
                delayAutoClicks = 1f / autoClickersCount;
            }
            delayAutoClicks -= Time.deltaTime;
        }
    }
}
