/*
 * Holds every spell model. For each one it builds a MagicController from a prefab and asks
 * WiewMagic to create a slot. Awake publishes the static instance and touches User.instance. Start
 * then fills the list and wires each model.
 */
using System.Collections.Generic;
using UnityEngine;

public class MagicList : MonoBehaviour {

    public List<ModelMagic> magics = new List<ModelMagic>();
	
	public MagicController controller;

    public static MagicList instance;
	
	void Awake () {
        instance = this;
        User.instance.ToString();
    }
    void Start ()
    {
        magics.Add(new ModelMagic(MagicType.DoubleMoney, 0d, 21600d, 0, 0, string.Empty));
        magics.Add(new ModelMagic(MagicType.Clickstorm, 10d, 30d, 450, 350, "hero_dpc_first"));
        magics.Add(new ModelMagic(MagicType.Powersurge, 10d, 30d, 450, 350, "green_slime"));
        magics.Add(new ModelMagic(MagicType.GoldenClicks, 60d, 30d, 450, 350, "purple_hair_slime"));
        magics.Add(new ModelMagic(MagicType.TheDarkRitual, 28800d, 30d, 450, 350, "blue_rabbit_slime"));
        magics.Add(new ModelMagic(MagicType.SuperClicks, 3600d, 30d, 450, 350, "rose_hair_slime"));
        magics.Add(new ModelMagic(MagicType.Energize, 3600d, 0d, 450, 350, "red_rabbit_slime"));
        magics.Add(new ModelMagic(MagicType.Reload, 3600d, 0d, 450, 350, "green_hair_slime"));

        // Each model gets its controller before WiewMagic creates its slot.
        foreach (ModelMagic m in magics)
        {
            m.controller = GetNewController(m);
            WiewMagic.instance.CreateSlot(m);
        }
	}

    public MagicController GetNewController(ModelMagic model)
    {
        // Clones the controller prefab as a child of this object. Init then renames the clone and
        // binds the model, which also unlocks DoubleMoney.
        MagicController magicController = GameObject.Instantiate(controller, transform);
        magicController.Init(model);
        return magicController;
    }
	
	void Update () {
		
	}
}
