/*
 * On enable, turns off emission on every child particle system, then after one frame turns
 * emission back on and replays them.
 */
using System.Collections;
using UnityEngine;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	private ParticleSystem[] systems;

	private void OnEnable()
	{
		systems = GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem particleSystem in systems)
		{
			particleSystem.enableEmission = false;
		}
		// Started by name, so renaming WaitFrame breaks it.
		StartCoroutine("WaitFrame");
	}

	private IEnumerator WaitFrame()
	{
		yield return null;
		foreach (ParticleSystem particleSystem in systems)
		{
			particleSystem.enableEmission = true;
			particleSystem.Play(true);
		}
	}
}
