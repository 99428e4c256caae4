/// <summary>
/// Passes when FightInfo's IsMyTurn equals IsTrue, so the default true means during the local
/// player's turn.
/// </summary>
[EditionName("Is Player's Turn")]
public class ConditionIsPlayersTurn : BaseScriptCondition
{
    protected bool m_isTrue = true;

    public bool IsTrue { get { return m_isTrue; } set { m_isTrue = value; } }

    public override bool IsValid(ScriptSequenceInstance sequence)
    {
        return OmgMain.FightInfo.IsMyTurn == m_isTrue;
    }
}
