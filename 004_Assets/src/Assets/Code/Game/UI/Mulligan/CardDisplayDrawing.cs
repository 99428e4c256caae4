/*
 * Draws cards: a card is first parented under the begin transform, then tweened to slots the
 * caller chooses.
 */
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Mulligan
{
	public class CardDisplayDrawing : CardDisplayTween
	{
		public Coroutine StartDrawing(IList<CardView> cards, IList<Transform> endTransforms)
		{
			return StartTweenCards(cards, endTransforms);
		}

		public void SetCardToBegin(CardView card)
		{
			Transform bt = BeginTransform;
			// With no begin transform the card keeps its current parent and transform.
			if (bt == null)
			{
				return;
			}

			card.transform.SetParent(bt, false);
			card.gameObject.layer = bt.gameObject.layer;
			card.transform.Reset();
		}
	}
}
