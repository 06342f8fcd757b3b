/*
 * MonoBehaviour that stores itself as the static instance in Awake and passes pointer-down calls
 * on to the static OnPointerDown subscribers.
 */
using UnityEngine;

public class UserInput : MonoBehaviour
{
    public static event MyDel OnPointerDown;
    public static UserInput instance;

    private void Awake()
    {
        instance = this;
    }

    public void OnNewPointerDown()
    {
        if (OnPointerDown != null)
        {
            OnPointerDown();
        }
    }

    public delegate void MyDel();
}
