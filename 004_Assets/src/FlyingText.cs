/*
 * Sets sprite text and destroys its own GameObject when an animation event reports the end.
 */
using UnityEngine;

public class FlyingText : MonoBehaviour
{
	[SerializeField]
	protected SpriteTextRenderer m_text;

	public void SetText(string text)
	{
		m_text.text = text;
	}

	protected void AnimationTrigger_AnimationEnded()
	{
		Object.Destroy(base.gameObject);
	}
}
