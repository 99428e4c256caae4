/*
 * Flags where Allied is 1 and Opponent is 2; AlliedOrOpponent is 3, with both bits set.
 */
using System;

[Flags]
public enum FightSide
{
    Allied = 1 << 0,
	Opponent = 1 << 1,
	AlliedOrOpponent = Allied | Opponent,
	
}
