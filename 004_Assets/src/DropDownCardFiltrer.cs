/*
 * Holds the active card filter predicate and raises OnFilterChange only when a newly assigned
 * value differs from the stored one by Equals.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

public class DropDownCardFiltrer : MonoBehaviour
{
	protected CardFilterPredicate m_predicate;

	public CardFilterPredicate Predicate{
		get { 
			return m_predicate;
		}
		set{ 
			if(!Equals(m_predicate, value)) {
				m_predicate = value;
				OnFilterChange.SafeInvoke(m_predicate);
			}
		}
	}

	public Action<CardFilterPredicate> OnFilterChange;
}
