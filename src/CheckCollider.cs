using UnityEngine;

public class CheckCollider : MonoBehaviour {

	public static CheckCollider inst;

	/// <summary>
	/// Keeps the most recently woken instance as the static reference.
	/// </summary>
	void Awake () {

		inst = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
