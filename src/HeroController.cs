/*
 * Passes PurchaseItem calls on to the assigned hero model's Purchase.
 */
using UnityEngine;


public class HeroController : MonoBehaviour
{
    [SerializeField]
    public ModelWeaponUnitHero heroModel = null;
    public void PurchaseItem()
    {
        heroModel.Purchase();
    }

}
