using UnityEngine;

/// <summary>
/// Has no behaviour. Unity creates MonoBehaviours itself, so the empty constructor adds nothing.
/// </summary>
public class RubyShopController : MonoBehaviour
{
    public RubyShopController()
    {
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
