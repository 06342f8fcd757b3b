/*
 * Manages the bottom panels as one-at-a-time tabs. Each show button opens its panel, and pressing
 * it again or any hide button closes all of them. Switching fades the old panel out and the new
 * one in. The camera lowers on the first open and rises on closing, and the monster health display
 * moves with the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelShower : MonoBehaviour {
    public WiewDownPanel currentShowingPanel;
    public static PanelShower instance;
    public List<WiewDownPanel> panels=new List<WiewDownPanel>();

    private void Awake()
    {
        WievElements ve= WievElements.inst;
        InitButton(ve.heroesShowButton,ve.heros);
        InitButton(ve.magicShowButton,ve.magic);
        InitButton(ve.rubyShowButton,ve.ruby);
        // Must follow the InitButton calls, since it wires only the hide buttons of panels already
        // in the list.
        InitHideButton();
        instance=this;
        // Starts with every panel hidden and no current panel.
        HidePannels();
    }
    public void InitButton(Button b ,WiewDownPanel p)
    {
        panels.Add(p);
        b.onClick.AddListener(()=> {ShowPan(p);});
    }

    public void InitHideButton()
    {
        foreach (WiewDownPanel pan in panels)
        {
            pan.hideButton.onClick.AddListener(()=>{HidePannels();});
        }
    }

    public void ShowPan(WiewDownPanel p)
    {
        if (p == currentShowingPanel)
        {
            HidePannels();
            return;
        }
        
        // The camera lowers only when coming from no open panel, so switching tabs keeps it down.
        if (currentShowingPanel==null)
        {
            CameraMovement.instance.LookLower();
        }
        else
        {
        currentShowingPanel.ShowViaTweenAlpha(false);
        }
        p.Show();
        p.transform.localScale= Vector3.one;
        p.ShowViaTweenAlpha(true);
        currentShowingPanel=p;
        MonstorHealthMover.instance.Move(p);
    }
    public void HidePannels()
    {
        MonstorHealthMover.instance.MoveDown();
        if (currentShowingPanel!=null)
        {
            currentShowingPanel.ShowViaTweenAlpha(false);
            CameraMovement.instance.LookHigher();
            currentShowingPanel.Hide();
        }
        foreach (WiewDownPanel w in panels)
        {
            w.Hide();
        }
        
        currentShowingPanel=null;
    }
    


}
