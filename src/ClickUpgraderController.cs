/*
 * Forwards a purchase to the assigned click upgrade model; a null model makes PurchasedUpdate
 * throw.
 */
using UnityEngine;


public class ClickUpgraderController : MonoBehaviour
{
    [SerializeField]
    public ModelWeaponUnitClick clickUpgradeModel = null;

    private void Start()
    {

    }

    public void PurchasedUpdate()
    {
        clickUpgradeModel.Purchase();
    }
}
