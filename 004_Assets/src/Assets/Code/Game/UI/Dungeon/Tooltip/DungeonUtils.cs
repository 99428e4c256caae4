/*
 * Moods a dungeon tooltip can show and the two situations that produce a tooltip.
 */
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.UI.Dungeon.Tooltip
{
	public enum DungeonTooltipMood
	{
		Happy,
		Angry
	}

	public enum DungeonTooltipType
	{
		DungeonCardBuy,
		MatchResult
	}
}
