/*
 * Stores the state of a fight object as plain fields: card id, id, owner, coords, removal and
 * silence flags, plus summon properties. Only id and the property list cannot be reassigned after
 * construction. Rarity is looked up from the trading card asset on every call.
 */
using System;
using System.Collections.Generic;
using com.pelnerix.omg.data;

public abstract class FightObjectSynchronizedState : WithProperty
{
	public uint tradingCardId;
	public readonly int id;
	public bool isMine;
	public Coords coords;
	public bool isRemoved;
	public bool isSilenced;
		

	/// <summary>
	/// As in FightObject, this list allows duplicates, and UnsetProperty removes all copies.
	/// </summary>
	protected readonly List<SummonProperty> m_properties = new List<SummonProperty>();
		
	protected FightObjectSynchronizedState(uint pTradingCardId, int pId, bool pIsMine, Coords pCoords)
	{
		this.tradingCardId = pTradingCardId;
		this.id = pId;
		this.isMine = pIsMine;
		this.coords = pCoords;
	}
		
	public CardRarity GetRarity()
	{
		// The stored uint is cast to TradingCardId for the lookup.
		var asset = GameSingleton.Instance.GetTradingCard((TradingCardId)this.tradingCardId);
		var cardData = asset.CardData;
		return cardData.Rarity;
	}

	public void SetProperty(SummonProperty property) 		{ this.m_properties.Add(property); }
	public bool HasProperty(SummonProperty property)
	{
		return this.m_properties.Contains(property);
	}
	public void UnsetProperty(SummonProperty property)		{ this.m_properties.RemoveAll(p => p == property); }

	/// <summary>
	/// Charging is blocked by Stunned or Statue (as the AnySummonThatCanCharge cast target
	/// describes it).
	/// </summary>
	public bool CanCharge()
	{
		return
			!this.HasProperty(SummonProperty.Stunned) &&
			!this.HasProperty(SummonProperty.Statue);
	}

	
}
