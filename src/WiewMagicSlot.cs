/*
 * Row for one magic ability. Init links the row and the model both ways, sets the icon and title
 * and wires the run button to the model's controller. Each frame, Update rebuilds the localized
 * description and appends the time left to run or charge as a clock string. It also shows the lock
 * icon only in the Locked state and, for DoubleMoney, lets the button work only while waiting. The
 * Show*State methods only toggle the lock icon.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class WiewMagicSlot : MonoBehaviour
{
    [HideInInspector]
    public string id;
    public Image icon;
    public Image lockIcon;
    public TextPic title;
    public TextPic description;
    public TextPic timer;
    public Button runButton;

    private ModelMagic model;
    private string nextPossibleUseTime;
    private string timeOutputString;

    public void Init( ModelMagic model)
    {
        this.model = model;
        // The back-reference lets the model reach this row.
        model.wiew = this;
        runButton.onClick.AddListener(OnButtonClick);
        icon.sprite = ImageFactory.instance.GetMagicImage(model.magicType);
        title.text = I2.Loc.ScriptLocalization.Get("r/" + model.title);
        // The timer object is hidden here, and the time left is appended to the description
        // instead.
        timer.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        ShowWaitState();
    }

    // Update is called once per frame
    void Update()
    {
        if (model != null)
        {
            // The state key is built from the enum name in lower case; for example, Run gives
            // r/m_state_run.
            var stateName = "m_state_"+model.CurrentState.ToString().ToLower();
            string state = I2.Loc.ScriptLocalization.Get("r/" + stateName);
            description.text = I2.Loc.ScriptLocalization.Get("r/" + model.description);

            // Seconds left come from the server clock, counting to RunTill here and to ChargeTill
            // on the next line.
            if (model.CurrentState == ModelMagic.States.Run) description.text += "\n" + state+" "+FormatSeconds( ServerTime.instance.GetRamaningTimeInSeconds( model.RunTill));

            if(model.CurrentState == ModelMagic.States.Charge) description.text += "\n"+state + " " + FormatSeconds(ServerTime.instance.GetRamaningTimeInSeconds(model.ChargeTill));

            lockIcon.enabled = model.CurrentState == ModelMagic.States.Locked;
            // This code changes the button's enabled state only for DoubleMoney.
            if (model.magicType == MagicType.DoubleMoney) runButton.enabled = model.CurrentState == ModelMagic.States.Wait;
        }
    }

    public void ShowLockState()
    {
        lockIcon.enabled = true;
    }

    public void ShowRunState()
    {
        lockIcon.enabled = false;
    }

    public void ShowChargeState()
    {
        lockIcon.enabled = false;
    }

    public void ShowWaitState()
    {
        lockIcon.enabled = false;
    }

    public void ShowState( ModelMagic.States state)
    {
        // Any state not listed leaves the lock icon unchanged.
        switch (state)
        {
            case ModelMagic.States.Charge:
                ShowChargeState();
                break;

            case ModelMagic.States.Locked:
                ShowLockState();
                break;

            case ModelMagic.States.Run:
                ShowRunState();
                break;

            case ModelMagic.States.Wait:
                ShowWaitState();
                break;
        }
    }

    private void OnButtonClick()
    {
        model.controller.Run();
    }

    private string FormatSeconds(int seconds)
    {
        // Hours are shown from 3600 seconds on. For example, 3725 gives "01:02:05" and 125
        // gives "02:05".
        if (seconds >= 3600) return String.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, (seconds / 60) % 60, seconds % 60);
        // Below an hour the modulo 60 on minutes changes nothing, since seconds divided by 60 is
        // under 60.
        return String.Format("{0:00}:{1:00}", (seconds / 60) % 60, seconds % 60);
    }
}
