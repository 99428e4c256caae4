/*
 * Flags that choose which card-target highlights to show, and location interfaces in which only
 * the playable subtype converts to a protocol Location.
 */
using System;
using static Pelnerix.OMG.Games.Common;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    [Flags]
    public enum CardTargetHighlightType
    {
        Target = 1 << 0,
        Affected = 1 << 1,
        Movement = 1 << 2,
        /// <summary>
        /// All combines the three bits into 7. Combinations such as Target | Movement (5) have no
        /// name, so test them with a mask.
        /// </summary>
        All = Target | Affected | Movement
    }

    public interface CardTargetLocation : IEquatable<CardTargetLocation>
    {
        bool IsCell { get; }
        bool IsRow { get; }
        bool IsColumn { get; }
        bool IsGod { get; }
        bool IsDeck { get; }
        bool IsPlayable { get; }
    }

    public interface CardTargetLocationPlayable : CardTargetLocation
    {
        Location ToProto();
    }
}
