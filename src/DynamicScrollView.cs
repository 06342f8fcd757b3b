using UnityEngine;

/// <summary>
/// A scroll list: elements are put under the content, which is sized to hold them all.
/// </summary>
public class DynamicScrollView : MonoBehaviour
{
    public Transform content;
    public int noOfItems;

    public void AddNewElement(GameObject go)
    {
        go.transform.parent = content;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        SetContentWidthAndHeight();
    }

    public void ClearOldElements()
    {
        for (int i = content.childCount - 1; i >= 0; i--)
        {
            Destroy(content.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Width of the widest child, height of all children together.
    /// </summary>
    public void SetContentWidthAndHeight()
    {
        float width = 0;
        float height = 0;
        for (int i = 0; i < content.childCount; i++)
        {
            RectTransform child = content.GetChild(i).GetComponent<RectTransform>();
            if (child == null)
            {
                continue;
            }
            width = Mathf.Max(width, child.rect.width);
            height += child.rect.height;
        }
        content.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
    }
}
