/*
 * Lays out card slots as empty RectTransform children of one parent, centred on the parent's
 * origin along X with a set spacing. Slots can be rebuilt, respaced in place, or fetched by child
 * index.
 */
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.UI.Mulligan
{
	public class CardDisplayLayout : MonoBehaviour
	{
		[SerializeField]
		private Transform m_cardsParent;
		[SerializeField]
		private float m_cardSpacing = 50;

		public Transform CardsParent
		{
			get
			{
				return m_cardsParent;
			}
			set
			{
				m_cardsParent = value;
			}
		}

		public float CardSpacing
		{
			get
			{
				return m_cardSpacing;
			}
		}

		public static IEnumerable<Vector3> SpacingEndPositions(Vector3 center, float cardSpacing, int childCount)
		{
			// Centres the row on center.x: spacing 50 with 3 cards gives startX -50 and positions
			// -50, 0, 50. A negative spacing runs right to left, and a count of 0 yields nothing.
			var startX = -cardSpacing * (childCount - 1) * 0.5f + center.x;
			for (var i = 0; i < childCount; i++)
			{
				var x = startX + i * cardSpacing;
				yield return new Vector3(x, center.y, center.z);
			}
		}

		public List<Transform> CreateTransform(int count)
		{
			// Old slots are cleared first, so the returned list is the whole new layout.
			m_cardsParent.DestroyAllChildren();
			List<Transform> transforms = new List<Transform>();
			foreach (var position in SpacingEndPositions(Vector3.zero, m_cardSpacing, count))
			{
				GameObject emptyGameObject = new GameObject("_card_pos");
				emptyGameObject.AddComponent<RectTransform>();
				emptyGameObject.transform.SetParent(m_cardsParent, false);
				emptyGameObject.transform.localPosition = position;
				emptyGameObject.transform.rotation = Quaternion.identity;
				emptyGameObject.transform.localScale = Vector3.one;
				emptyGameObject.layer = m_cardsParent.gameObject.layer;
				transforms.Add(emptyGameObject.transform);
			}
			return transforms;
		}

		public void RefreshCardSpacing(float cardSpacing)
		{
			int childCount = m_cardsParent.transform.childCount;
			// Positions are recomputed for the current child count, so child i always lands at the
			// i-th spacing position.
			var endPositions = SpacingEndPositions(Vector3.zero, cardSpacing, childCount).ToArray();
			for (var i = 0; i < childCount; i++)
			{
				var pos = m_cardsParent.transform.GetChild(i);
				pos.transform.localPosition = endPositions[i];
			}
		}

		public List<Transform> GetTransforms(List<int> indexes)
		{
			int count = indexes.Count;
			var result = new List<Transform>(count);
			for (var i = 0; i < count; i++)
			{
				// Each index must be below the parent's child count, which CreateTransform sets.
				result.Add(m_cardsParent.transform.GetChild(indexes[i]));
			}
			return result;
		}
	}
}
