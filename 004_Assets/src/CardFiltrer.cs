/*
 * Holds the current card filter predicate and raises OnFilterChange only when the newly set
 * predicate is not equal to the current one.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class CardFiltrer : MonoBehaviour
{
	protected CardFilterPredicate m_predicate;
	public CardFilterPredicate Predicate
	{
		get { return m_predicate; }
		set
		{
			if (!Equals(m_predicate, value))
			{
				m_predicate = value;
				OnFilterChange.SafeInvoke(m_predicate);
			}
		}
	}

	public System.Action<CardFilterPredicate> OnFilterChange;
}
