/*
 * Scene-wide spawner for drop effects, reached through the static instance. It spawns money text
 * with a coin sphere, random hit and death effects, and gem particle bursts. The money text, coin
 * sphere and effect objects are parented under this object.
 */
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI.Extensions;

public class DropOutManager : MonoBehaviour {

    public GameObject coinPrefub;
    public static DropOutManager instance;
    public int defaultCoinsAmount = 15;
    public Collider2D coinsTarget;
    public PopUpText coinTextPrefab;
    public PopUpText demageTextPrefab;
    public GameObject hitEffect;
    public List<GameObject> hitEffects = new List<GameObject>();
    public List<GameObject> deathEffects = new List<GameObject>();
    public TextPic hitText3;
    public Transform hitText4;
    public DemageText dmgText;
    public DemageText moneyText;
    public Transform instatiationPoint;
    public GameObject coinBox;
    public GameObject coinSphere;
    public ParticleSystem particles;



    void Awake () {
        instance = this;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void CreateCoins(BigInteger moneyAmount, Vector3 pos)
    {
        BigInteger temp = moneyAmount / defaultCoinsAmount;
        DemageText textInstance = Instantiate(moneyText,
        pos,
        Quaternion.identity , transform);
        // The shown amount is scaled by the user's money multiplier, so 500 with a scale of 2
        // shows +1,000.
        textInstance.ShowMoneyText("+" + (moneyAmount * User.instance.MagicDoubleMoneyScale).ToStringWithCommas());

        Instantiate(coinSphere, textInstance.transform.position, Quaternion.identity, transform);

    }

    public void ShowRandomGroundHitEffect(Vector3 pos)
    {
        // The int overload of Random.Range excludes the maximum, so any valid list index can be
        // picked. An empty list throws.
        Instantiate(hitEffects[Random.Range(0, hitEffects.Count)], pos, Quaternion.identity, transform);
    }

    public void ShowRandomDeathEffect(Vector3 pos)
    {
        Instantiate(deathEffects[Random.Range(0, deathEffects.Count)], pos, Quaternion.identity, transform);
    }

    public void ShowGemParticle(Vector3 pos,int amount)
    {
        ParticleSystem gems = Instantiate(particles ,pos,Quaternion.identity);
        ParticleSystem.EmissionModule emission = gems.emission;
        // The emission rate is set to amount, so the burst emits amount particles per second.
        emission.rateOverTime = amount;
    }
}
