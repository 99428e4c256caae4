/*
 * Shows the local time in 24-hour HH:mm format. The text refreshes every 30 seconds in a coroutine
 * started on each enable.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;

public class ClockUI : MonoBehaviour {

	[SerializeField]	protected Text m_text;

	private void OnEnable () {
		StartCoroutine(UpdateTime());
	}

	private IEnumerator UpdateTime () {
		while (true) {
			DateTime today = DateTime.Now;
			m_text.text = today.ToString("HH:mm");
			yield return new WaitForSeconds(30);
		}
	}
}
