/*
 * Brings a bonus card into the mulligan display. The hand row slides to a target X while its
 * spacing tweens, then, after a delay, the card is drawn into a separate bonus slot. It uses the
 * sibling layout and drawing components.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Mulligan
{
	public class BonusCardDisplayLayout : MonoBehaviour
	{
		private CardDisplayLayout m_layout;
		private CardDisplayDrawing m_drawing;

		[SerializeField]
		private Transform m_cardsPosition;
		[SerializeField]
		private Transform m_bonusPosition;

		[SerializeField]
		private float m_bonusMoveLayoutDuration = 0.2f;
		[SerializeField]
		private AnimationCurve m_bonusMoveLayoutCurve = AnimationCurve.Linear(0,0,1,1);

		[SerializeField]
		private float m_layoutCardSpacing = -300f;

		[SerializeField]
		private float m_bonusApparitionDelay = 0.2f;

		private void Awake()
		{
			m_layout = GetComponent<CardDisplayLayout>();
			m_drawing = GetComponent<CardDisplayDrawing>();
		}

		public IEnumerator DrawBonusCard(CardView card)
		{
			m_drawing.SetCardToBegin(card);
			LeanTween.moveX(m_layout.CardsParent.gameObject, m_cardsPosition.position.x, m_bonusMoveLayoutDuration).setEase(m_bonusMoveLayoutCurve);
			// The tween starts from the serialized CardSpacing each time, because
			// RefreshCardSpacing moves the children without storing the value.
			LeanTween.value(m_layout.CardsParent.gameObject, (spacing) => m_layout.RefreshCardSpacing(spacing), m_layout.CardSpacing, m_layoutCardSpacing, m_bonusMoveLayoutDuration)
						.setEase(m_bonusMoveLayoutCurve);

			// With the defaults this waits 0.2 + 0.2 = 0.4 s, so drawing begins only after both
			// tweens have finished.
			yield return new WaitForSeconds(m_bonusMoveLayoutDuration + m_bonusApparitionDelay);
			yield return m_drawing.StartDrawing(card.Single(), m_bonusPosition.Single());
		}

		public void Reset()
		{
			m_bonusPosition.DestroyAllChildren();
		}

	}
}
