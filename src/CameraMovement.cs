/*
 * Moves the camera between viewing positions with iTween and, every frame, aims it at a separate
 * pointer object plus an offset. Setting LookFromPoint tweens the camera and clears isMoving after
 * the move time. Setting LookAtPoint tweens the pointer, so the aim glides instead of snapping.
 * LookLower and LookHigher tween position, aim offset and field of view together through
 * callbacks.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour {

    public bool isMoving;
    private Vector3 lookFromPoint;
    private Vector3 lookAtPoint;
    public static CameraMovement instance;
    public GameObject pointer;
    public float moveTime = 1.6f;
    public Vector3 offset = Vector3.zero;


    void Awake()
    {
        instance = this;
    }

    void Start () {

	}
	
	// Update is called once per frame
	void Update () {

        transform.LookAt(pointer.transform.position + offset);
    }

    public Vector3 LookFromPoint
    {
        set
        {
            // When the user's Dps is above two thirds of the current zone's monster HP, the move
            // is instant. For example, HP 300 gives a threshold of 200, so Dps 250 sets moveTime
            // to 0.
            if (User.instance.Dps > ((ZonesList.instance.GetCurrentZone().monstorsHp/3)*2))
            {
                moveTime = 0;

            }
            else
            {
                moveTime = 1.6f;

            }

            lookFromPoint = value;
            iTween.MoveTo(gameObject, iTween.Hash("position", value, "time", moveTime, "easetype", "easeInOutCirc"));
            // Both callbacks use the same moveTime, so they fire when the camera tween ends.
            Invoke("VisabilityCheck", moveTime);
            Invoke("SetStopMovingFlag", moveTime);
            isMoving = true;
            
        }
        
    }

    public Vector3 LookAtPoint
    {
        get
        {
            return lookAtPoint;
        }

        set
        {

            if(value != lookAtPoint)
            iTween.MoveTo(pointer, iTween.Hash("position", value , "time",moveTime*0.8f, "easetype", "easeInOutCirc"));
            lookAtPoint = value;
        }
    }

    private bool MonstorIsVisisble()
    {

        RaycastHit hit;
        if (Physics.Raycast(lookFromPoint, LookAtPoint, out hit,10))
        {
            
            if (hit.collider.GetComponent<Monstor>()!=null)
            {
                 return true;
            }


        }else
        {
             return false;
        }
        return false;
    }

    public void SetStopMovingFlag()
    {
        isMoving = false;

    }

    public void LookLower()
    {
        iTween.MoveTo(gameObject, lookFromPoint + Vector3.down * 1, 0.5f);
        // Offset and field of view are not transform values, so they are tweened through named
        // callbacks that iTween calls on each step.
        iTween.ValueTo(gameObject, iTween.Hash("from",offset,"to",Vector3.down * 1.5f,"time",0.5f, "onupdatetarget", gameObject, "onupdate", "TweenOnUpdateCallBack" , "easetype" , iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 84.4f, "to", 106f, "time", 0.5f, "onupdatetarget", gameObject, "onupdate", "TweenCameraFielOfWiew", "easetype", iTween.EaseType.easeOutQuad));


    }

    public void LookHigher()
    {
        iTween.MoveTo(gameObject, lookFromPoint, 0.5f);
        iTween.ValueTo(gameObject, iTween.Hash("from", offset, "to", Vector3.zero, "time", 0.5f, "onupdatetarget", gameObject, "onupdate", "TweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 106f, "to", 84.4f, "time", 0.5f, "onupdatetarget", gameObject, "onupdate", "TweenCameraFielOfWiew", "easetype", iTween.EaseType.easeOutQuad));
    }

    void TweenCameraFielOfWiew(float field)
    {
        GetComponent<Camera>().fieldOfView = field;
    }

    void TweenOnUpdateCallBack(Vector3 newValue)
    {
        
        offset = newValue;
    }


}
