/*
 * Places an animated arrow next to a UI button. InitButton parents this object to the button,
 * offsets and rotates it toward the ShowFrom side, then starts a looping iTween move along that
 * side's direction. Hide turns off its image, and Update keeps the scale from staying at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialStep : MonoBehaviour
{
    private Button buttonStowAt;
    private ShowFrom side;

    /// <summary>
    /// Both arrays are indexed by ShowFrom. Top uses up and 270 degrees about z; Left uses left and
    /// 0 degrees.
    /// </summary>
    private Vector3[] offsets = new Vector3[]
        {
                Vector3.up,
              Vector3.right,
              Vector3.down,
              Vector3.left
      };

    private float[] rotations = new float[]
        {
                  270,
              180,
              90,
              0
      };

    public Button ButtonStowAt
    {
        get
        {
            return buttonStowAt;
        }
    }

    public void InitButton(Button buttonStowAt, ShowFrom side)
    {
        this.side = side;
        this.buttonStowAt = buttonStowAt;
        transform.parent = buttonStowAt.transform;
        RectTransform rt = transform.parent.GetComponent<RectTransform>();

        // Even values (Top, Down) take the button's width, and odd ones (Right, Left) its height.
        float size = (int)side % 2 == 0 ? rt.rect.width : rt.rect.height;

        Vector3 center = new Vector3(rt.rect.center.x,
          rt.rect.center.y,
          transform.parent.position.z);

        // Example: a button 100 wide shown from Top starts the arrow 300 above the rect center
        // (100 × 1.5 × 2). The tween below then ping-pongs it toward a local offset of 60 (100 ×
        // 0.6).
        transform.localPosition = center + offsets[(int)side] * size * 1.5f * 2;

        transform.eulerAngles = Vector3.forward * rotations[(int)side];

        GetComponent<Image>().enabled = true;
        iTween.MoveTo(gameObject, iTween.Hash(
          "position",
          offsets[(int)side] * size * 0.6f,
          "looptype", iTween.LoopType.pingPong,
          "time", 0.5f, 
          "islocal", true,
          "easeType", iTween.EaseType.easeOutSine));

        transform.localScale = Vector3.one * 2;
    }

    // Update is called once per frame
    void Update()
    {
        // Restores the doubled scale whenever it reads exactly zero.
        if (transform.localScale == Vector3.zero)
        {
            transform.localScale = Vector3.one * 2;
        }
    }

    public void Show()
    {
    }

    public void Hide()
    {
        GetComponent<Image>().enabled = false;
    }

    public void EndShowing()
    {
    }

    public enum ShowFrom
    {
        Top,
        Right,
        Down,
        Left
    }
}
