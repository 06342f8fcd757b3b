/*
 * World-space floating text that appears at the camera's current aim point, turns to face the
 * camera every frame, drifts with iTween, and then fades out and destroys itself. Damage text
 * jumps to a random nearby point. Money text is yellow and moves a fixed step left and down in its
 * own local space.
 */
using UnityEngine;

public class DemageText : MonoBehaviour
{
    private TextMesh text;
    public Vector3 moveOffset = Vector3.right * 1;
    public float moveTime = 0.5f;
    public float fadeOutStartDelay = 1;
    public float fadingOutTime = 1.5f;
    private bool fadeOut;
    private bool shown;

    void Awake()
    {
        text = GetComponent<TextMesh>();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(CameraMovement.instance.transform);
    }

    public void ShowDemageText(string text)
    {
        Show(text);


        // Random.Range with int arguments excludes the upper bound, so each offset is a whole
        // number from -3 to 2 units.
        iTween.MoveTo(gameObject,
            transform.TransformPoint(Vector3.right * Random.Range(-3, 3)) + Vector3.up * Random.Range(-3, 3),
            moveTime);

    }

    public void ShowMoneyText(string text)
    {


        Show(text);

        GetComponent<TextMesh>().color = Color.yellow;

        iTween.MoveTo(gameObject,
            transform.TransformPoint(
                (Vector3.right * -0.5f)
                +
                (Vector3.up * -1))
            ,
            moveTime);



    }


    private void Show(string text)
    {

        transform.position = CameraMovement.instance.LookAtPoint;
        this.text.text = text;
        Invoke("FadeOut", fadeOutStartDelay);
        shown = true;

        transform.LookAt(CameraMovement.instance.transform);
    }

    private void FadeOut()
    {
        fadeOut = true;
        iTween.FadeTo(gameObject, 0, 0.5f);
        // Destruction waits one second, which is after the half-second fade has finished.
        Invoke("DestroyGameObject", 1);
    }

    private void DestroyGameObject()
    {
        Destroy(gameObject);
    }

}
