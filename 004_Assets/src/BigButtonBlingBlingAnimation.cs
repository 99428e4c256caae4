/*
 * Plays a one-shot shader effect on a button's overlay image when the pointer enters an
 * interactable button, by tweening the material float "_Anim" from 0 to 1 with a curve easing. The
 * material is copied on first access so only this image is affected. OnEnable resets the value to
 * 0, and OnDestroy destroys the copy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Button))]
public class BigButtonBlingBlingAnimation : MonoBehaviour , IPointerEnterHandler {

	[SerializeField]	protected RawImage m_blingBlingImage;
	[SerializeField]	protected AnimationCurve m_blingAnimationCurve;
	[SerializeField]	protected float m_blingBlingDuration;

	protected Button m_button;
	protected int m_blingTweenId = -1;

	private Material m_material;

	Material Material
	{
		get
		{
			if (m_material == null)
			{
				m_material = new Material(m_blingBlingImage.material);
				m_blingBlingImage.material = m_material;
			}
			return m_material;
		}
	}

	#region Mono Behaviour


	private void OnEnable ()
	{
		setMatAnim(0);
	}

	private void Start () {
		m_button = GetComponent<Button>();
	}

	private void OnDestroy () {
		if (m_material != null)
		{
			Destroy(m_material);
		}
	}

	#endregion

	#region IPointerEnterHandler

	public void OnPointerEnter (PointerEventData eventData)
	{
		if(!m_button.interactable){return;}
		playBlingBling();
	}
	
	#endregion

	public void playBlingBling ()
	{
		// A tween that is still running is left to finish, so repeated hovers during it do not
		// restart the effect.
		if(LeanTween.isTweening(m_blingTweenId)){ return; }

		LeanTween.cancel(gameObject, m_blingTweenId);
		m_blingTweenId = 
			LeanTween.value(gameObject, setMatAnim, 0 ,1 , m_blingBlingDuration)
			.setEase(m_blingAnimationCurve).id;
	}

	private void setMatAnim (float value)
	{
		Material.SetFloat("_Anim", value);
	}
}
