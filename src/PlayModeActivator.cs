/*
 * Activates every listed object on Awake, so they are active once play starts.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayModeActivator : MonoBehaviour
{
	public List<GameObject> goMustBeActive;

	private void Awake()
	{
		// A null list or entry throws here.
		foreach (GameObject item in goMustBeActive)
		{
			item.SetActive(true);
		}
	}

	private void Update()
	{
	}
}
