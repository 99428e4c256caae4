/// <summary>
/// Groups events in blocks of ten. Members without a value count up from the one before: Charge to
/// Teleport are 0–3, SummonSpawn is 11, DiceRolled is 81 and PhorzerkerRecallPhorrer is 82.
/// </summary>
public enum FightObjectEventScript
{
    Charge,
    Move,
    Slide,
    Teleport,

    DofusSpawn = 10,
    SummonSpawn,
    AoeSpawn,

    DofusRevealed = 20,

    AoeActivated = 30,

    DofusHit = 40,
    SummonFightSingle,
    SummonFightSimultaneous,
    SummonHit,

    SummonRecalled = 51,
    AoeRecalled,

    DofusDestroyed = 60,
    DofusFakeDestroyed,
    SummonDestroyed,
    AoeDestroyed,
    
    SummonTransforming = 70,
    AoeTransforming,
    SummonTransformed,
    AoeTransformed,

    DiceThrown = 80,
    DiceRolled,

    PhorzerkerRecallPhorrer
}
