/*
 * Plays one-shot sound effects: Awake stores the component in inst for other scripts, and each
 * public method sends its assigned clip to the one shared AudioSource with PlayOneShot, so effects
 * can overlap instead of cutting each other off.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects; each On… method plays its own clip through one AudioSource.
/// </summary>
public class SoundManger : MonoBehaviour
{
    /// <summary>
    /// Holds the SoundManger that woke last; it is null before any Awake.
    /// </summary>
    public static SoundManger inst;

    public AudioSource audioSource;
    public AudioClip achivementComplite;
    public AudioClip boses;
    public AudioClip buyOrUpgrade;
    public AudioClip die;
    public AudioClip grabReward;
    public AudioClip hit;
    public AudioClip punch;

    void Awake()
    {
        inst = this;
    }

    public void OnAchivementComplite()
    {
        audioSource.PlayOneShot(achivementComplite);
    }

    public void OnBoses()
    {
        audioSource.PlayOneShot(boses);
    }

    public void OnBuyOrUpgrade()
    {
        audioSource.PlayOneShot(buyOrUpgrade);
    }

    public void OnDie()
    {
        audioSource.PlayOneShot(die);
    }

    public void OnGrabReward()
    {
        audioSource.PlayOneShot(grabReward);
    }

    public void OnHit()
    {
        audioSource.PlayOneShot(hit);
    }

    public void OnPunch()
    {
        audioSource.PlayOneShot(punch);
    }
}
