/*
 * Moves this UI element between a fixed bottom parent and other panels, scaling it down when it
 * leaves the bottom parent and back to full size when it returns. A static instance set in Awake
 * lets other code reach it.
 */
using UnityEngine;

public class MonstorHealthMover : MonoBehaviour
{
    public Transform donwnParent;
    public static MonstorHealthMover instance;

    private void Awake()
    {
        instance = this;
    }

    public void MoveDown()
    {
        Move(donwnParent);
    }

    public void Move( WiewDownPanel panel)
    {
        // A null panel means the element should go back to the bottom parent.
        if (panel == null)
        {
            MoveDown();
        }
        else
        {
            Move(panel.transform);
        }
    }

    private void Move( Transform newPerent)
    {
        // Scale effects play only when the element crosses between the bottom parent and somewhere
        // else; moving from one panel to another keeps the current scale.
        if (transform.parent == donwnParent && newPerent != donwnParent)
        {
            ShowEffects(true);
        }
        else if (transform.parent != donwnParent && newPerent == donwnParent)
        {
            ShowEffects(false);
        }
        transform.parent = newPerent;
        // At the bottom parent the element sits on its anchor; under a panel it is shifted 45
        // units down.
        if (newPerent == donwnParent)
        {
            GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }
        if (newPerent != donwnParent)
        {
            GetComponent<RectTransform>().anchoredPosition = -Vector2.up * 45f;
        }
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void ShowEffects( bool up)
    {

        if (up)
        {
            iTween.ScaleTo(gameObject, Vector3.one * 0.75f, 0.75f);
        }
        else
        {
            iTween.ScaleTo(gameObject, Vector3.one, 0.5f);
        }
    }
}
