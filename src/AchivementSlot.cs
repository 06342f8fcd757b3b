/*
 * Shows one achievement in the UI. Init binds the slot to an achievement, fills in the localized
 * title and description, and registers the slot as the achievement's view. Update then recomputes
 * progress every frame. Once the achievement is done, Update shows the claim button with the gem
 * reward and plays the completion sound once. RewardPayOut pays the reward and, unless the
 * achievement is the last in its block's list, asks the block to rebind this same slot to the next
 * one.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using UnityEngine.UI.Extensions;

public class AchivementSlot : MonoBehaviour {

    public TextPic title;
    public TextPic description;
    public TextPic currentAndRequestedAmount;
    public TextPic rewardTextOnButton;
    public Image acivementImage;
    public Button claimRevard;
    public AchivementSimple curentAchivement;
    public Slider progressBar;
    public AchivementBlock block;
    public bool achivementCompliedSoundPlayed;
    private bool payOutDone;

    public void Init(AchivementSimple ach)
    {
        payOutDone = false;
        curentAchivement = ach;
        curentAchivement.Wiev = this;
        title.text = ScriptLocalization.Get("r/" + curentAchivement.title);
        string tempDescriptionString = ScriptLocalization.Get("r/" + curentAchivement.description);
        // The longer placeholder znachenieNagradi is replaced before znachenie, because replacing
        // znachenie first would also match the start of znachenieNagradi and leave Nagradi behind.
        tempDescriptionString=tempDescriptionString.Replace("znachenieNagradi",ach.reward.Gems.ToStringWithCommas());
        tempDescriptionString = tempDescriptionString.Replace("znachenie",ach.seekingAmount.ToStringWithCommas());
        // Turns literal backslash-n sequences in the localized text into real line breaks.
        tempDescriptionString = tempDescriptionString.Replace("\\n", "\n");
        description.text = tempDescriptionString;
        acivementImage.gameObject.SetActive(true);
        acivementImage.sprite = ImageFactory.instance.GetAchivemntImage(curentAchivement.type);
        acivementImage.enabled = true;
        achivementCompliedSoundPlayed = false;
        // The block is taken only from the first achievement bound, and the click listener is
        // added only then, so rebinding the slot does not stack handlers. Marking the sound as
        // played here keeps the first achievement silent.
        if (block == null)
        {
            // first achivement in list
            block = curentAchivement.block;
            claimRevard.onClick.AddListener(RewardPayOut);
            achivementCompliedSoundPlayed = true;
        }
        if (curentAchivement.rewardRecived)
        {
            claimRevard.gameObject.SetActive(false);
            payOutDone = true;
        }

    }
    
    public void Update()
    {
        if (curentAchivement != null) {

            // The result is used as a fraction, both for the text and for the slider, so 0.375 is
            // shown as 37.5%.
            float percentage = BigInt.GetPersnet(curentAchivement.seekingAmount, curentAchivement.CurrentAmount);
            currentAndRequestedAmount.text = (percentage * 100).ToString("F1") + "%";

            // payOutDone stops the claim button from reappearing every frame once the reward was
            // taken, before or after the slot is re-initialised.
            if (curentAchivement.isDone && !payOutDone)
            {
                progressBar.value = 1;
                progressBar.gameObject.SetActive(false);
                claimRevard.gameObject.SetActive(true);
                rewardTextOnButton.text = ScriptLocalization.Get("r/button_ach_grab_reward").Replace("znachenieNagradi",curentAchivement.reward.Gems.ToStringWithCommas());
                if (!achivementCompliedSoundPlayed)
                {
                    SoundManger.inst.OnAchivementComplite();
                    achivementCompliedSoundPlayed = true;
                }
            }
            else
            {
                progressBar.value = percentage;
            }

        }
    }

    public void RewardPayOut()
    {
        if (!curentAchivement.rewardRecived)
        {
            curentAchivement.PayReward();
            claimRevard.gameObject.SetActive(false);
            progressBar.gameObject.SetActive(true);
            payOutDone = true;
            SoundManger.inst.OnGrabReward();

            // The slot moves on only when this achievement is not the final entry in the block's
            // list. For the last one, the slot stays on it with the button hidden.
            if (block.achivements.IndexOf(curentAchivement) != block.achivements.Count - 1)
            {
                block.InitNextAchivent(this);
            }
            else
            {
                claimRevard.gameObject.SetActive(false);
            }

        }

    }

    public void HideAchivement()
    {
        claimRevard.GetComponent<Image>().enabled = false;

        for (int i = 0; i < claimRevard.transform.childCount; i++)
        {
            claimRevard.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

}
