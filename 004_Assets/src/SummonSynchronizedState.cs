/*
 * Holds one summon's synchronized combat stats and families, built from a new-summon event.
 * Attack, life and movement come from the card instance's dynamic modification when one exists,
 * otherwise from base card data, and starting life is kept to detect wounds.
 */
using Pelnerix.Core;
using Pelnerix.OMG.Games.Summons;
using Assets.Code.Game.Cards;
using com.pelnerix.omg.data;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;

public class SummonSynchronizedState : FightObjectSynchronizedState, WithProtectable
{
	public readonly int cardInstanceId;
	public int attack;
	public int life;
	public int movement;
	public int armor;
	public int resistance;
	public Option<RangeValue> range;

	public Option<int> FightObjectProtecting { get; set; }
	public Option<int> FightObjectProtected;

	public bool isWounded
	{
		get
		{
			// True whenever life differs from its starting value, so life raised above it also
			// counts.
			return m_initialLife != life;
		}
	}


	public SummonSynchronizedState(NewSummonEvent evt) : base(evt.TradingCardId, evt.ConcernedFightObject, OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine(), evt.Where)
	{
		TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)evt.TradingCardId);

		SummonCardData cardData = (SummonCardData)tradingCard.CardData;
			 
		this.cardInstanceId = evt.CardInstanceId;
		// A non-null modification replaces all three base stats; armor and resistance start at
		// zero either way.
		CardCharac cardCharac = OmgMain.DynamicCardValuesDictionary.GetModification((CardInstanceId)cardInstanceId);
		if (cardCharac != null)
		{
			this.attack = cardCharac.Attack;
			this.life = cardCharac.Life;
			this.movement = cardCharac.MovementPoint;
		}
		else
		{
			this.attack = cardData.Attack;
			this.life = cardData.Life;
			this.movement = cardData.MovementPoint;
		}
		
		this.armor = 0;
		this.resistance = 0;

		this.range = Option.None<RangeValue>();

		// Copied, so adding or removing families leaves the card data's list untouched.
		m_families = new List<SummonFamily>(cardData.Families);

		m_initialLife = life;
	}

	public bool HasFamily(SummonFamily family)
	{
		if (family == SummonFamily.None)
		{
			// None matches every summon, even one with no families.
			return true;
		}
		
		int length = m_families.Count;

		for( int i = 0; i < length; i++)
		{
			if( m_families[i] == family)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// True if any given family is held; an empty sequence gives false.
	/// </summary>
	public bool HasFamily(IEnumerable<SummonFamily> families)
	{
		int count = m_families.Count;
		foreach (SummonFamily id in families)
		{
			for (var i = 0; i < count; i++)
			{
				if (m_families[i] == id)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void AddFamily(SummonFamily family)
	{
		m_families.Add(family);
	}

	public void RemoveFamily(SummonFamily family)
	{
		// Removes only the first match, so a family added twice stays once.
		m_families.Remove(family);
	}

	protected readonly List<SummonFamily> m_families;
	protected readonly int m_initialLife;
}
