/*
 * Moves one spell model through the Locked, Wait, Run and Charge states. Init binds the model. Run
 * either starts the spell or offers a gem purchase to unlock or recharge it through popups. Update
 * ends a run or a charge once ServerTime reports that the RunTill or ChargeTill deadline has
 * passed. The timer fields count down in parallel with those deadlines.
 */
using UnityEngine;
using UnityEngine.Events;

public class MagicController : MonoBehaviour
{
    public ModelMagic model;
    /// <summary>
    /// Counts down in seconds. It is set to runTimeSeconds when a run starts and to
    /// chargeTimeMinents times 60 when a charge starts.
    /// </summary>
    private double timer = -1;
    public bool timerIsRunning;

    public void Init(ModelMagic m) {
        model = m;
		// Unity names instantiated copies with "(Clone)", so a prefab named "Magic" becomes
		// "Magic(DoubleMoney)" here.
		gameObject.name = gameObject.name.Replace("Clone", m.magicType.ToString());
        // DoubleMoney needs no purchase: it is moved out of Locked as soon as it is bound.
        if (model.magicType == MagicType.DoubleMoney)
        {
            if (model.CurrentState == ModelMagic.States.Locked)
            {
                Unlock();
            }
        }
    }

    [ContextMenu("Unlock")]
    public void Unlock()
    {
        model.CurrentState = ModelMagic.States.Wait;
    }

    public void Run()
    {
        // A spell starts only from Wait. RunTill is then measured from server time, not local
        // time.
        if (model.CurrentState == ModelMagic.States.Wait)
        {
            model.CurrentState = ModelMagic.States.Run;
            model.Run();
            model.RunTill = ServerTime.instance.Time.AddSeconds(model.runTimeSeconds);
            timer = model.runTimeSeconds;
            timerIsRunning = true;
        }

        // DoubleMoney never shows the unlock or charge popups, whatever its state.
        if (model.magicType == MagicType.DoubleMoney) {
            return;
        }

        // A spell that has just started is already in Run, so neither popup below opens. In the
        // unlock text, the placeholder "costvalue" is replaced with the unlock price followed by
        // the literal "kartinka=0". Choosing no opens ShowFreeUnlockInfo.
        if (model.CurrentState == ModelMagic.States.Locked)
            {
                string text = I2.Loc.ScriptLocalization.r.m_popup_unlock;
                text = text.Replace("costvalue", model.unlockPrice + "kartinka=0");
                text += "\n" + I2.Loc.ScriptLocalization.Get("r/" + model.title);
                PopUpManager.instance.CreateNewPopUp(false, text, I2.Loc.ScriptLocalization.r.text_yes, OnBuyUnlock, I2.Loc.ScriptLocalization.r.text_no, ShowFreeUnlockInfo, false, HeroImageFactory.instance.GetMagicImage(model.magicType));
            }
        // Declining the charge popup does nothing.
        if (model.CurrentState == ModelMagic.States.Charge)
            {
                string text = I2.Loc.ScriptLocalization.r.m_popup_charge;
                text = text.Replace("costvalue", model.chargePrice + "kartinka=0");
                PopUpManager.instance.CreateNewPopUp(false, text, I2.Loc.ScriptLocalization.r.text_yes, OnBuyCharge, I2.Loc.ScriptLocalization.r.text_no, ()=>{}, false, HeroImageFactory.instance.GetMagicImage(model.magicType));
            }
    }

    /// <summary>
    /// The state is checked again because the popup answer can arrive after the state has changed.
    /// Gems are spent only when the balance covers the price.
    /// </summary>
    public void OnBuyUnlock()
    {
        if (model.CurrentState == ModelMagic.States.Locked)
        {
            if (User.instance.Gems.Amount >= model.unlockPrice) {
                User.instance.Gems.Spend(model.unlockPrice);
                model.CurrentState = ModelMagic.States.Wait;
            } else {
                PopUpManager.instance.CreateNonEnoughRubiesPopUp();
            }
        }
    }
    /// <summary>
    /// Like OnBuyUnlock, this only acts while the spell is still in Charge. It spends chargePrice
    /// and then calls model.Reset.
    /// </summary>
    public void OnBuyCharge()
    {
        if (model.CurrentState == ModelMagic.States.Charge)
        {
            if (User.instance.Gems.Amount >= model.chargePrice) {
                User.instance.Gems.Spend(model.chargePrice);
                model.Reset();
            } else {
                PopUpManager.instance.CreateNonEnoughRubiesPopUp();
            }
        }
    }

    public void ShowFreeUnlockInfo()
    {
        string text = I2.Loc.ScriptLocalization.r.m_popup_hero;
        // Looks up the localized name of the unlocking hero under the key "r/" plus
        // heroIdThatUnlocks plus "_title".
        text = text.Replace("heroname", I2.Loc.ScriptLocalization.Get("r/" + model.heroIdThatUnlocks + "_title"));
        Debug.LogError("r/" + model.heroIdThatUnlocks);
        PopUpManager.instance.CreateNewPopUp(false, text, I2.Loc.ScriptLocalization.r.text_ok, () => { }, string.Empty, null, false, HeroImageFactory.instance.GetSprite(model.heroIdThatUnlocks));
    }

    public void EndRun()
    {
        model.CurrentState = ModelMagic.States.Charge;
        model.EndRun();
        // The charge length is given in minutes. For example, chargeTimeMinents = 30 sets
        // ChargeTill 30 minutes ahead and timer to 1800 seconds.
        model.ChargeTill = ServerTime.instance.Time.AddMinutes(model.chargeTimeMinents);
        timer = model.chargeTimeMinents * 60;
        timerIsRunning = true;
    }

    /// <summary>
    /// Returning to Wait lets Run start the spell again.
    /// </summary>
    public void EndCharge()
    {
        model.CurrentState = ModelMagic.States.Wait;
        timerIsRunning = false;
    }

    private void RunTimer()
    {
        timer -= Time.unscaledDeltaTime;
        if (timer < 0)
        {
            timerIsRunning = false;
            if (model.CurrentState == ModelMagic.States.Run)
                EndRun();
            if (model.CurrentState == ModelMagic.States.Charge)
                EndCharge();
        }
    }

    void Update()
    {
        // EndRun moves the state to Charge and sets a new ChargeTill, and only then does the
        // Charge check below run.
        if (model.CurrentState == ModelMagic.States.Run)
        {
            if (ServerTime.instance.CheckIfPassed(model.RunTill))
            {
                EndRun();
            }
        }
        if (model.CurrentState == ModelMagic.States.Charge)
        {
            if (ServerTime.instance.CheckIfPassed(model.ChargeTill))
            {
                EndCharge();
            }
        }
    }
}
