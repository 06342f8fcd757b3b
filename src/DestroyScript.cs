/*
 * Destroys its object once DestroyAfterSeconds has armed it and the given seconds have run out.
 * sec keeps decreasing every frame either way.
 */
using UnityEngine;

public class DestroyScript : MonoBehaviour
{

    public bool destroyGameObject;
    public float sec = -1;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        sec -= Time.deltaTime;
        if (destroyGameObject && sec < 0)
        {
            Destroy(gameObject);
        }
    }

    public void DestroyAfterSeconds(float seconds)
    {
        destroyGameObject = true;
        sec = seconds;
    }
}
