/*
 * Shows one hero item: on Awake it moves itself under the per-second item scroll list, and every
 * frame it rewrites its text from the hero model's name, price, level and per-second output.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hero : MonoBehaviour
{
    public Text itemInfo;
    public Color standard;
    public Color affordable;
    private Slider _slider;
    public ModelWeaponUnitHero heroModel;

	void Awake ()
    {
        // Runs in Awake, so the item is reparented before any Start runs.
        transform.parent = GameObject.Find("/Canvas/itemMenu_GPS/Scroll").transform;
    }

    void Start()
    {
        _slider = GetComponentInChildren<Slider>();
    }

    void Update ()
    {
        itemInfo.text = heroModel.Name + 
            "\nЦена: "     + heroModel.Cost + 
            "\nLevel: "    + heroModel.Lvl +
            "\nДает: "     + heroModel.Power+"/s";
    }
}
