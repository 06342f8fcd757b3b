/*
 * Shows a text alert that scales in, waits fadeOutDelay seconds, fades its CanvasGroup alpha to
 * zero over fadeOutTime, then destroys itself.
 */
using UnityEngine;

public class PopUpAlert : PopUp
{
	public float fadeOutTime = 1.5f;
	public float fadeOutDelay = 1f;

	public void InitPopUp(string text)
	{
		message.text = text;
		Appear();
		Invoke("TweenAndDestroy", fadeOutDelay);
		// Fires as the fade ends: with the defaults, 1 + 1.5 = 2.5 seconds after init.
		Invoke("Destroy", fadeOutTime + fadeOutDelay);
	}

	public void InitPopUp(string text, float fadeOutTime, float fadeOutDelay)
	{
		// Stored before delegating, so both Invoke calls use the new timings.
		this.fadeOutTime = fadeOutTime;
		this.fadeOutDelay = fadeOutDelay;
		InitPopUp(text);
	}

	public void TweenAndDestroy()
	{
		iTween.ValueTo(gameObject, iTween.Hash("from", GetComponent<CanvasGroup>().alpha, "to", 0f, "time", fadeOutTime, "onupdatetarget", gameObject, "onupdate", "TweenAlphaCallback", "easetype", iTween.EaseType.easeOutQuad));
	}

	public void Appear()
	{
		// Animates from 1.5 times its scale back to its current scale over 0.5 seconds.
		iTween.ScaleFrom(gameObject, Vector3.one * 1.5f, 0.5f);
	}

	private void TweenAlphaCallback(float alpha)
	{
		GetComponent<CanvasGroup>().alpha = alpha;
	}

	private void Destroy()
	{
		Object.Destroy(gameObject);
	}
}
