/*
 * Mirrors the user's click force, auto force, money and gems into shared text elements. Awake
 * binds to User.instance, which must already exist, and each OnValUpdate on the user runs
 * UpdateValues again.
 */
using UnityEngine;
using UnityEngine.UI;

public class WiewUser : MonoBehaviour {
    public static WiewUser instance;
    public User userModel;

	void Awake () {
        instance = this;
        Init(User.instance);
	}

    public void Init( User userModel)
    {
        this.userModel = userModel;
        // Subscribing and then updating at once fills the texts before the first change arrives.
        userModel.OnValUpdate += UpdateValues;
        UpdateValues();
        WievElements.inst.money.text = userModel.Money.Amount.ToStringWithCommas();
    }

    public void UpdateValues()
    {
        WievElements.inst.hitForce.text = userModel.Dpc.ToStringWithCommas();
        WievElements.inst.autoForce.text = userModel.Dps.ToStringWithCommas();
        WievElements.inst.money.text = userModel.Money.Amount.ToStringWithCommas();
        WievElements.inst.heroSouls.text = userModel.Gems.Amount.ToStringWithCommas();
    }

    public void AddMoney( BigInteger moneyToAdd)
    {
        // Adds to the number currently displayed rather than to the model, reading it back through
        // BigInt.Create.
        WievElements.inst.money.text = ( BigInt.Create( WievElements.inst.money.text) + moneyToAdd).ToString();
    }

    public void UpdateMoney()
    {

        // Plain ToString, without the comma formatting that UpdateValues uses.
        WievElements.inst.money.text = userModel.Money.Amount.ToString();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


}
