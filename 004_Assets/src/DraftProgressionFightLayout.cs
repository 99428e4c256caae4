/*
 * Whenever its children change, this resizes its own RectTransform to the summed child heights
 * plus spacing, in edit mode as well, so the container fits its content and the scroll bar can
 * hide.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class DraftProgressionFightLayout : MonoBehaviour
{
	#region Serializable Fields
	[SerializeField] protected VerticalLayoutGroup m_verticalLayoutGroup;
	#endregion
	
	#region Unity Callbacks
	void OnTransformChildrenChanged()
	{
		// The layout is rebuilt first so that each child's rect height is current before it is
		// summed.
		LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)transform);

        float height = 0.0f;

		int count = transform.childCount;
		if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                RectTransform child = transform.GetChild(i) as RectTransform;
                if (null != child)
                {
                    height += child.rect.height;
                }
            }
            // Spacing falls only between children, so three children add two gaps. With no
            // children the height stays 0.
            height += (count - 1) * m_verticalLayoutGroup.spacing;
        }
		
		height = Mathf.Ceil(height);

		//update container size to properly hide the scroll bar
		((RectTransform)transform).SetHeight(height);
	}
	#endregion
}
