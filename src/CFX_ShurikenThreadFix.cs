using System.Collections;
using UnityEngine;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	private ParticleSystem[] systems;

	/// <summary>
	/// Emission stays off for the enabling frame; WaitFrame re-enables it and restarts every child
	/// system one frame later.
	/// </summary>
	private void OnEnable()
	{
		systems = GetComponentsInChildren<ParticleSystem>();
		ParticleSystem[] array = systems;
		foreach (ParticleSystem particleSystem in array)
		{
			particleSystem.enableEmission = false;
		}
		StartCoroutine("WaitFrame");
	}

	private IEnumerator WaitFrame()
	{
		yield return null;
		ParticleSystem[] array = systems;
		foreach (ParticleSystem particleSystem in array)
		{
			particleSystem.enableEmission = true;
			particleSystem.Play(true);
		}
	}
}
