using UnityEngine;

public class CameraFactory : MonoBehaviour
{
    public static CameraFactory instance;
    public Camera main;
    public Camera ui;
    public Camera overlayParticles;

    /// <summary>
    /// Last instance to wake becomes the shared reference; no guard against a second copy.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
