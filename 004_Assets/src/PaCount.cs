/*
 * Action-point display that shows the current count in one label and the available total, prefixed
 * with a slash, in another. It also swaps the icon between enabled and disabled sprites.
 */
using UnityEngine;
using UnityEngine.UI;


public class PaCount : MonoBehaviour
{
	[SerializeField]
	private Text	m_currentActionPointText;

	[SerializeField]
	private Text	m_availableActionPointText;

	[SerializeField]
	private Image	m_paImage;

	[SerializeField]
	[Header("Resources")]
	private Sprite	m_paDisableSprite;

	[SerializeField]
	private Sprite	m_paEnableSprite;

	public Transform TextPosition
	{
		get
		{
			return m_currentActionPointText.transform;
		}
	}

	public void setActionPoints(int ap)
	{
		m_currentActionPointText.text = ap.ToString();
	}

	public void setAvailableActionPoints(int ap)
	{
		// With ap 5 this label reads "/5", so beside a current count of 3 the pair reads like
		// "3/5".
		m_availableActionPointText.text = "/" + ap.ToString();
	}

	public void setEnable(bool value)
	{
		m_paImage.sprite = value ? m_paEnableSprite : m_paDisableSprite;
	}
}
