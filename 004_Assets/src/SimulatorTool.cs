/// <summary>
/// Simulator editing tools numbered 0 to 5: add card, summon or particle, remove, attack, move.
/// </summary>
public enum SimulatorTool : int {
    ToolAddCard = 0,
    ToolAddSummon = 1,
    ToolAddParticle = 2,
    ToolRemove = 3,
    ToolAttack = 4,
    ToolMove = 5,
}
