/*
 * Shows an integer in a Text and caps it as "max+" once it passes the maximum. It hides its
 * container while the value equals an optional hide value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Art.UI.NewUI.Code.Common
{
	public class Counter: MonoBehaviour
	{
		[SerializeField] private GameObject m_container;
		[SerializeField] private bool m_hideOnValue;
		[SerializeField] private Text m_text;
		[SerializeField] private int m_valueToHide;
		[SerializeField] private int m_maxValue;
		[SerializeField] private int m_value;

		private void OnValidate()
		{
			// Re-applies the value whenever it is edited in the Inspector.
			SetValue(m_value);
		}

		public void Initialize(int maxValue, int? valueToHide = null)
		{
			m_maxValue = maxValue;
			// Passing no hide value turns hiding off, so the stored 0 then has no effect.
			m_hideOnValue = valueToHide.HasValue;
			m_valueToHide = valueToHide ?? default(int);
		}

		public void SetValue(int value)
		{
			m_value = value;

			bool show = !m_hideOnValue || m_value != m_valueToHide;
			m_container.SetActive(show);

			if (show)
			{
				// With m_maxValue 99, a value of 120 shows "99+" and a value of 99 shows "99".
				m_text.text = m_value > m_maxValue ? m_maxValue + "+" : m_value.ToString();
			}
		}
	}
}
