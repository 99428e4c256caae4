/*
 * Holds a title Text and a description Text, which setInfo fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class CapacityFeedback : MonoBehaviour
{
	[SerializeField]
	private Text m_title;

	[SerializeField]
	private Text m_description;

	public void Start()
	{
	}

	public void setInfo(string title, string description)
	{
		m_title.text = title;
		m_description.text = description;
	}
}
