using System;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Key of a card movement: where the card comes from, where it goes, and an optional card id
/// (animation suffix) for a movement specific to one card; an empty card id is the generic one.
/// </summary>
[Serializable]
public struct CardMovementIdentifier : IEquatable<CardMovementIdentifier>
{
	[SerializeField] private CardLocation m_from;
	[SerializeField] private CardLocation m_to;
	[SerializeField] private string m_cardId;

	public CardMovementIdentifier(CardLocation from, CardLocation to, string cardId)
	{
		m_from = from;
		m_to = to;
		m_cardId = cardId ?? string.Empty;
	}

	public CardLocation From { get { return m_from; } }
	public CardLocation To { get { return m_to; } }
	public string CardId { get { return m_cardId ?? string.Empty; } }

	public CardMovementIdentifier WithCardId(string cardId)
	{
		return new CardMovementIdentifier(m_from, m_to, cardId);
	}

	public bool Equals(CardMovementIdentifier other)
	{
		return m_from == other.m_from && m_to == other.m_to && CardId == other.CardId;
	}

	public override bool Equals(object obj)
	{
		return (obj is CardMovementIdentifier) && Equals((CardMovementIdentifier)obj);
	}

	public override int GetHashCode()
	{
		return ((int)m_from * 397 ^ (int)m_to) * 397 ^ CardId.GetHashCode();
	}

	public override string ToString()
	{
		return m_from + " -> " + m_to + (CardId.Length > 0 ? " (" + CardId + ")" : string.Empty);
	}
}
