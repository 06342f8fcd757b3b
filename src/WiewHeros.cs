/*
 * Hero panel with a static instance that adds one cloned slot per weapon model to its scroll view.
 */
using UnityEngine;
using UnityEngine.UI;

public class WiewHeros : WiewDownPanel
{
    public static WiewHeros instance;
    public Button buyScaller;

    public HeroSlotWiev slot;

    protected override void Awake()
    {
        // The instance is set before base Awake wires the hide button and clears the alpha.
        instance = this;
        base.Awake();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void CreateSlot( ModelWeapon modelWeapon)
    {
        // Clones the template slot, initialises it with the model, then hands it to the scroll
        // view.
        GameObject newObj = Instantiate(slot.gameObject);
        HeroSlotWiev wiev = newObj.GetComponent<HeroSlotWiev>();
        wiev.Init(modelWeapon);
        dynamicScroll.AddNewElement( newObj);
    }
}
