/*
 * Discards cards by sending every one to the same EndTransform through the shared card tween.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Code.Game.UI.Mulligan
{
	public class CardDisplayDiscarding : CardDisplayTween
	{

		public Coroutine StartDiscard(List<CardView> cards)
		{
			List<Transform> endTransforms = cards.Select(c => EndTransform).ToList();
			return StartTweenCards(cards, endTransforms);
		}
	}
}
