/*
 * Drives the on-screen monster. It assigns a skin texture and reacts to tap damage with floating
 * text, sounds and a hit animation. On death it plays the die trigger, drops coins and an effect,
 * and tells the model after one second. Damage and death only set flags, which FixedUpdate
 * consumes. The flags and skin index are static, so every Monstor shares them, and each Awake
 * resets the flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Monstor : MonoBehaviour {
	public ModelId modelId;
	public ModelMonstor model;
    private Animator anim;
	private static bool needToPlayHitAnimation;
    private static bool isDead;
    private bool isDeadAnimationPlayed;
    public Texture[] skins;
    public SkinnedMeshRenderer meshRend;
    /// <summary>
    /// -1 means pick a random skin; because the field is static, a chosen skin carries over to the
    /// next spawned monster.
    /// </summary>
    private static int skinIndex=-1;
    public bool defaultModel=true;
    private string[] animationsNamesArray = new string[]
    {
        "Rest1",
        "Rest2",
        "Attack1",
        "Attack2",
        "Attack3",
        "HurtFront",
        "Move",
        "Emotion",
        "StandUp",
        "StrikeDamage2",
        "StrikeDemage1",
        "HurtFront",
        "HurtBack"

    };

    public int SkinIndex
    {
        get
        {
            return skinIndex;
        }

        set
        {
            skinIndex = value;
        }
    }

    public enum ModelId
	{
        model_name_hamster_slime,
        model_name_slime,
        model_name_rabbit_slime
	}
	private void Awake()
	{
        isDead = false;
        needToPlayHitAnimation = false;
        anim = GetComponent<Animator>();
    }

    void Start ()
    {
        SetTextureByIndex(skinIndex);
    }

    public void SetTextureByIndex(int indexOfSkins)
    {
        // A negative index picks a random skin: with three skins the result is 0, 1 or 2, since
        // integer Random.Range excludes the upper bound.
        if (indexOfSkins<0 )
        {
            indexOfSkins=Random.Range(0,skins.Length);
        }
        // Writes to sharedMaterial, so every renderer using that material shows the same texture.
        meshRend.GetComponent<Renderer>().sharedMaterial.mainTexture=skins[indexOfSkins];
        gameObject.name= skins[indexOfSkins].name;
        skinIndex=indexOfSkins;
    }

    public virtual void SetDamage(BigInteger demage, Demage demageType)
	{
		// Only positive tap damage triggers the hit animation, floating text and sounds.
		if (demage>0 && demageType==Demage.PC)
		{
			needToPlayHitAnimation=true;
            DemageText newText= Instantiate(DropOutManager.instance.dmgText);
            newText.ShowDemageText("-"+demage.ToStringWithCommas());
            SoundManger.inst.OnPunch();
            SoundManger.inst.OnHit();
        }

	}
	
	public virtual void  OnDeath()
	{
        SoundManger.inst.OnDie();
        isDead=true;
	}
	
	void FixedUpdate ()
	{
        // Die runs once per instance; isDeadAnimationPlayed also blocks any later hit animations.
        if (isDead & !isDeadAnimationPlayed)
        {
            anim.SetTrigger("Die");
            isDead = false;
            isDeadAnimationPlayed = true;
            StartCoroutine(DeathDelay(1));
            DropOutManager.instance.CreateCoins(model.Reward.Money, transform.position); 
            DropOutManager.instance.ShowRandomDeathEffect(transform.position);
        }
        if (needToPlayHitAnimation &!isDeadAnimationPlayed)
        {
           string animName= animationsNamesArray[Random.Range(0, animationsNamesArray.Length)];
            // Non-default models play HurtFront in place of attack clips.
            if (animName.Contains("Attack")&!defaultModel)
            {
                animName = "HurtFront";
            }
            anim.SetTrigger(animName);
            needToPlayHitAnimation = false;
            DropOutManager.instance.ShowRandomGroundHitEffect(transform.position);
        }
    }

    private IEnumerator DeathDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        model.OnWiewDeathDelayEnd();
    }
}
