/*
 * Three enums set card-effect parameters: where a card goes within a card set, which player
 * receives a returned card, and which action-point quantity is meant.
 */
using System;
using System.Reflection;

namespace com.pelnerix.omg.data
{
	public enum PosInCardSet
	{
		[EditionName("Top")]
		Top = 0,
		
		[EditionName("Bottom")]
		Bottom = 1,
		
		[EditionName("Random")]
		Random = 2
	}

	public enum ReturnCardDestEnum
	{
		[EditionName("TargetOwner")]
		TargetOwner = 0,
		
		[EditionName("OpponentOfTargetOwner")]
		OpponentOfTargetOwner = 1,
		
		[EditionName("EffectOwner")]
		EffectOwner = 2,
		
		[EditionName("OpponentOfEffectOwner")]
		OpponentOfEffectOwner = 3
	}

	/// <summary>
	/// Remaining is 0, so an unset field means remaining AP. Used, Max, Lost and Missing follow it
	/// from 1 to 4.
	/// </summary>
	public enum NumberOfAPQuantity
	{
		[EditionName("Remaining")]
		Remaining = 0,
		
		[EditionName("Used")]
		Used = 1, 

		[EditionName("Max")]
		Max = 2, 

		[EditionName("Lost")]
		Lost = 3, 

		[EditionName("Missing")]
		Missing = 4
	}
}
