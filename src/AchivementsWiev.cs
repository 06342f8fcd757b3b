/*
 * Builds and toggles the achievements window. Awake registers the singleton, wires the close
 * button and zeroes the scroll item count. Start hides the template slot, sets the count to the
 * user's block count and clones one slot per achievement block into the scroll. Showing
 * reactivates the direct children and scales the window up from zero over half a second, while
 * hiding deactivates them and scales it down.
 */
using UnityEngine;

public class AchivementsWiev : MonoBehaviour {

    public static AchivementsWiev instance;
    public DynamicScrollView dynamicScroll;
    public UnityEngine.UI.Button closeButton;
    public AchivementSlot exampleSlot;
    public AchivementSlot [] slots;
    // Use this for initialization
    void Awake ()	
    {
        instance=this;
        closeButton.onClick.AddListener(() =>
        {
            HideAchivementWiew();
        }
         );

        dynamicScroll.noOfItems=0;
        
	}

    [ContextMenu("reinit")]
    public void Start()
    {
        exampleSlot.gameObject.SetActive(false);
        dynamicScroll.noOfItems=User.instance.achivementBlocks.Count;
        foreach (AchivementBlock block in User.instance.achivementBlocks)
        {
            CreateSlot(block);
        }

    }
	
	// Update is called once per frame
    void Update()
    {

    }
    public void  ShowAchivementWiew()
    {
        ShowChildObjects(true);
        // Scale is reset to one first because hiding leaves it at zero, and ScaleFrom animates
        // from zero back to the current scale.
        transform.localScale=Vector3.one;
        iTween.ScaleFrom(gameObject, Vector3.zero,0.5f);
    }

    void ShowChildObjects(bool show)
    {

        for (var i=0; i<transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(show);
        }
    }

    public void CreateSlot(AchivementBlock achivementBlock)
    {
        GameObject go = GameObject.Instantiate(exampleSlot.gameObject);
        go.GetComponent<AchivementSlot>().Init(achivementBlock.GetCurrentAchivenet());
        dynamicScroll.AddNewElement(go);
    }

    public void  HideAchivementWiew()
    {
        ShowChildObjects(false);
        iTween.ScaleTo(gameObject, Vector3.zero,0.5f);
    }
}
