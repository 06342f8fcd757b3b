/*
 * Holds an inspector name filter; Start and Disable run no code.
 */
using UnityEngine;

public class Optimizator : MonoBehaviour
{
	public string filterByName;

	private void Start()
	{
	}

	public void Disable()
	{
	}
}
