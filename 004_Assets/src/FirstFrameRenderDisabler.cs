/*
 * Hides every Renderer and Graphic under the object when it is enabled and shows them again one
 * frame later. This keeps the first frame after activation from being drawn.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FirstFrameRenderDisabler : MonoBehaviour {

	protected Renderer[] m_renderers;
	protected Graphic[] m_canvasRenderers;

	void OnEnable (){
		updateRenderers ();
		StartCoroutine (enableRendererDelay ());
	}

	public void updateRenderers () {
		m_renderers = GetComponentsInChildren<Renderer> ();
		m_canvasRenderers = GetComponentsInChildren<Graphic> ();
		foreach (var go in m_renderers) {
			go.enabled = false;
		}
		foreach (var go in m_canvasRenderers) {
			go.enabled = false;
		}
	}

	IEnumerator enableRendererDelay ()
	{
		// Waits one frame. The null checks skip components that were destroyed during that frame.
		yield return null;
		foreach (var go in m_renderers) {
			if (go != null) {
				go.enabled = true;
			}
		}
		foreach (var go in m_canvasRenderers) {
			if (go != null) {
				go.enabled = true;
			}
		}
	}
}
