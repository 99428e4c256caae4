/*
 * On Start, when the mobile UI preference is on, sets a fixed local scale and optionally a new
 * position. With OnlyFor4_3 set, it also requires PlayerPreferences.Is4_3.
 */
using UnityEngine;

public class MobileTransformModifier : MonoBehaviour
{

	[SerializeField]
	private bool OnlyFor4_3 = false;

	[SerializeField]
	private bool m_changePosition = false;

	[SerializeField]
	private Vector3 m_newPosition;

	[SerializeField]
	private Vector3 NewSize = Vector3.one;

	private void Start()
	{
		if (OnlyFor4_3  && !PlayerPreferences.Is4_3)
		{
			return;
		}

		if (PlayerPreferences.UseMobileUI)
		{
			transform.localScale = NewSize;
			if (m_changePosition)
			{
				// UI elements take the value as anchoredPosition, and other transforms take it as
				// localPosition.
				RectTransform r = transform as RectTransform;
				if (r != null)
				{
					r.anchoredPosition = m_newPosition;
				}
				else
				{
					transform.localPosition = m_newPosition;
				}
			}
		}
	}


}
