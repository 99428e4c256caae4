/*
 * Shows one of two sprites on the inherited m_picto, close combat or range combat, either at once
 * or by fading alpha out, swapping the sprite and fading back in. LeanTween drives m_alphaValue
 * through SetAlphaValue, and the Switch coroutine copies that value into the picto color each
 * frame. Starting a new switch stops the running coroutine. An immediate set after an interrupted
 * fade restores full alpha.
 */
using System.Collections;
using UnityEngine;

namespace Pelnerix.OMG.Games.Summons
{
	public class AttackCaracValue:CaracValue
	{
		[SerializeField]protected Sprite m_closeCombatPicto;
		[SerializeField]protected Sprite m_rangeCombatPicto;
		protected Coroutine m_switchAnimation;
		[SerializeField]protected float m_switchAnimationDuration=0.2f;
		/// <summary>
		/// Written only by the tween callback and read by Switch; starting at 1 makes the first
		/// fade begin opaque.
		/// </summary>
		protected float m_alphaValue=1f;

		public void SetCloseCombat(bool animate)
		{
			// A live handle means a fade stopped partway, which may have left the picto
			// translucent.
			bool interrupted=null!=m_switchAnimation;
			if(interrupted)
			{
				StopCoroutine(m_switchAnimation);
				m_switchAnimation=null;
			}

			if(animate)
			{
				m_switchAnimation=StartCoroutine(Switch(m_closeCombatPicto));
			}
			else
			{
				m_picto.sprite=m_closeCombatPicto;
				if(interrupted)
				{
					ShowOpaque();
				}
			}
		}

		public void SetRangeCombat(bool animate)
		{
			bool interrupted=null!=m_switchAnimation;
			if(interrupted)
			{
				StopCoroutine(m_switchAnimation);
				m_switchAnimation=null;
			}

			if(animate)
			{
				m_switchAnimation=StartCoroutine(Switch(m_rangeCombatPicto));
			}
			else
			{
				m_picto.sprite=m_rangeCombatPicto;
				if(interrupted)
				{
					ShowOpaque();
				}
			}
		}

		protected IEnumerator Switch(Sprite sprite)
		{
			Color c=m_picto.color;
			// The fade-out starts from the current m_alphaValue, so an interrupted switch
			// continues from its partial alpha instead of jumping back to 1.
			int id=LeanTween.value(gameObject,SetAlphaValue,m_alphaValue,0f,m_switchAnimationDuration).id;

			do
			{
				yield return null;
				// If the picto was destroyed mid-fade, the handle is cleared so later calls don't
				// try to stop a finished coroutine.
				if(null==m_picto)
				{
					m_switchAnimation=null;
					yield break;
				}
				c=m_picto.color;
				c.a=m_alphaValue;
				m_picto.color=c;
			}while(LeanTween.isTweening(id));

			// The sprite changes only once alpha has reached 0, so the swap itself is never
			// visible.
			m_picto.sprite=sprite;
			id=LeanTween.value(gameObject,SetAlphaValue,0f,1f,m_switchAnimationDuration).id;

			do
			{
				yield return null;
				if(null==m_picto)
				{
					m_switchAnimation=null;
					yield break;
				}
				c=m_picto.color;
				c.a=m_alphaValue;
				m_picto.color=c;
			}while(LeanTween.isTweening(id));

			m_switchAnimation=null;
		}

		protected void SetAlphaValue(float value)
		{
			m_alphaValue=value;
		}

		/// <summary>
		/// Restores the full alpha that an interrupted switch left partly faded.
		/// </summary>
		private void ShowOpaque()
		{
			m_alphaValue=1f;
			Color c=m_picto.color;
			c.a=1f;
			m_picto.color=c;
		}
	}
}
