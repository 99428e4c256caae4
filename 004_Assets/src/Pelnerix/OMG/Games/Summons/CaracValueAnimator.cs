/*
 * Pulses a text and an icon while applying a value change partway through. Animate starts two
 * coroutines: one scales both objects along their curves over m_duration, the other runs the
 * callback after m_timeApplyValue. Animate then yields until both have cleared their handles.
 * Calling it again stops the running pair first.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Pelnerix.OMG.Games.Summons
{
	public class CaracValueAnimator:MonoBehaviour
	{
		[SerializeField]private AnimationCurve m_curveScaleText;
		[SerializeField]private GameObject m_text;
		[SerializeField]private AnimationCurve m_curveScaleIcon;
		[SerializeField]private GameObject m_icon;
		[SerializeField]private float m_duration;
		[SerializeField]private float m_timeApplyValue;
		protected Coroutine m_valueCoroutine;
		protected Coroutine m_scaleCoroutine;

		public IEnumerator Animate(Action applyValue)
		{
			if(null!=m_valueCoroutine)
			{
				StopCoroutine(m_valueCoroutine);
			}

			if(null!=m_scaleCoroutine)
			{
				StopCoroutine(m_scaleCoroutine);
			}

			m_valueCoroutine=StartCoroutine(ApplyValue(applyValue));
			m_scaleCoroutine=StartCoroutine(Scale());

			while(null!=m_valueCoroutine||null!=m_scaleCoroutine)
			{
				yield return null;
			}
		}

		private IEnumerator Scale()
		{
			float start=Time.realtimeSinceStartup;
			while(true)
			{
				// Uses real time, so delta is 0 at the start and 1 after m_duration regardless of
				// time scale. The last frame samples the curves just past 1 before breaking.
				float delta=(Time.realtimeSinceStartup-start)/m_duration;

				if(null!=m_text)
				{
					ApplyScale(m_text,m_curveScaleText.Evaluate(delta));
				}

				if(null!=m_icon)
				{
					ApplyScale(m_icon,m_curveScaleIcon.Evaluate(delta));
				}

				if(delta>1)
				{
					break;
				}

				yield return null;
			}
			m_scaleCoroutine=null;
		}

		private void ApplyScale(GameObject go,float scale)
		{
			go.transform.localScale=new Vector3(scale,scale,scale);
		}

		private IEnumerator ApplyValue(Action applyValue)
		{
			// WaitForSeconds runs on scaled time, unlike Scale, so a changed time scale shifts
			// when the value appears relative to the pulse.
			yield return new WaitForSeconds(m_timeApplyValue);
			applyValue();
			m_valueCoroutine=null;
		}
	}
}
