/*
 * Magic panel with a static instance. CreateSlot clones the slot template, initialises it with a
 * magic model and adds it to the scroll view.
 */
using UnityEngine;
using UnityEngine.UI;

public class WiewMagic : WiewDownPanel
{
    public static WiewMagic instance;
    public WiewMagicSlot slot;

    protected override void Awake()
    {
        // Set before base Awake wires the hide button.
        instance = this;
        base.Awake();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void CreateSlot( ModelMagic modelMagic)
    {
        GameObject newObj = Instantiate(slot.gameObject);
        WiewMagicSlot wiev = newObj.GetComponent<WiewMagicSlot>();
        wiev.Init(modelMagic);
        dynamicScroll.AddNewElement(newObj);
    }
}
