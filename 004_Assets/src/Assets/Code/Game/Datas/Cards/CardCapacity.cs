/*
 * Card keyword capacities as an enum with implicit values counting up from zero, with a few
 * members annotated as numeric checkpoints. LinkedCardCapacity lists the ways one card can link to
 * another.
 */
using System;

namespace Assets.Code.Game.Datas.Cards
{
    public enum CardCapacity
    {
        /// <summary>
        /// Appearance is 0 and each following member adds one, so inserting or reordering members
        /// shifts every later value; the inline comments mark 10, 26, 29, 34, 37, 41 and 44.
        /// </summary>
        Appearance,
        Death,
        Chief,
        FirstStrike,
        Resist,
        Intargetable,
        Armor,
        Range,
        Counter,
        Charge,
        /// <summary>
        /// It is marked obsolete but still declared, which keeps _Fidelity at 10 and every later
        /// member at its current number.
        /// </summary>
        [Obsolete]
        _Fidelity, // 10
        Finish,
        HeadsOrTails,
        Silence,
        PierceArmor,
        Stunned,
        Attack,
        Trap,
        IsWounded,
        Teleport,
        BodyGuard,
        Shield,
        PM,
        Pull,
        LifeSteal,
        Statue,
        PV, // 26
        Seed,
        Bush,
        AP, // 29
        APReserve,
        Repulse,
        Resurrection,
        Dice6,
        FlipACoin, // 34
        Sinistro,
        Token,
        Phorzerker, // 37
        Loot,
        Rooted,
        CardTrap,
        Necrom, // 41
        Vulnerability,
        Invulnerable,
        OutNumbered, // 44
    }

    /// <summary>
    /// This is a separate enum numbered from zero (Summon 0, Draw 1, Transform 2), so casting
    /// between it and CardCapacity would map Summon onto Appearance.
    /// </summary>
    public enum LinkedCardCapacity
    {
        Summon,
        Draw,
        Transform,
    }
}
