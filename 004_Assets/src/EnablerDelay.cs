/*
 * Hides every direct child when the object starts, then shows them all again after m_delay
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class EnablerDelay : MonoBehaviour 
{
	[SerializeField]
	protected float m_delay;

	void Start()
	{
		SetChildrenActive(false);
		StartCoroutine(delay());
	}

	IEnumerator delay()
	{
		yield return new WaitForSeconds(m_delay);
		SetChildrenActive(true);
	}

	protected void SetChildrenActive(bool state)
	{
		// Enumerating a Transform yields only its direct children.
		foreach(Transform child in transform)
		{
			child.gameObject.SetActive(state);
		}
	}

}
