/*
 * Shows one click-upgrade item: on Start it moves itself into a fixed scroll list, and every frame
 * it rewrites its text from the model's name, price, level and power.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClickUpgrader : MonoBehaviour
{
    public Text itemInfo;
    private Slider _slider;
    public ModelWeaponUnitClick clickUpgraderModel;

    void Start()
    {
        transform.parent = GameObject.Find("/Canvas/itemMenu_GPC/Scroll").transform;
        // Reparenting through transform.parent keeps world scale, so local scale is reset to one
        // under the new parent.
        transform.localScale = Vector3.one;
        _slider = GetComponentInChildren<Slider>();
    }

    void Update()
    {
        itemInfo.text = clickUpgraderModel.Name + 
            "\nЦена: "    + clickUpgraderModel.Cost + 
            "\nУровень: "  + clickUpgraderModel.Lvl +
            "\nСила: "     + clickUpgraderModel.Power;
    }
}
