/*
 * Removes its own object and asks the owning scroll view to recompute its content size.
 */
using UnityEngine;

public class ScrollItem : MonoBehaviour
{
	public DynamicScrollView dynamicScrollView;

	private void OnEnable()
	{
	}

	public void OnRemoveMe()
	{
		// Destroyed at once rather than at frame end, before the resize runs.
		Object.DestroyImmediate(gameObject);
		dynamicScrollView.SetContentWidthAndHeight();
	}
}
