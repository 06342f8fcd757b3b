/*
 * Empty MonoBehaviour: its lifecycle methods and CreateMagic have no bodies.
 */
using UnityEngine;

public class MagicFasad : MonoBehaviour {
	
	void Awake () {
		
	}
	
	void Start () {
		
	}
	
	void Update () {
		
	}
    public void CreateMagic(ModelMagic model)
    {
    }
}
