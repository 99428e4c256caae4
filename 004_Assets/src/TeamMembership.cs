/// <summary>
/// Exposes, read-only, the FightSide that the implementing object belongs to.
/// </summary>
public interface TeamMembership {
    FightSide FightSide {
        get;
    }

}
