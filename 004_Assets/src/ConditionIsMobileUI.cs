
/// <summary>
/// Passes when the player's mobile UI preference equals IsTrue, which defaults to true.
/// </summary>
[EditionName("Is Mobile UI")]
public class ConditionIsMobileUI : BaseScriptCondition
{
    protected bool m_isTrue = true;

    public bool IsTrue { get { return m_isTrue; } set { m_isTrue = value; } }

    public override bool IsValid(ScriptSequenceInstance sequence)
    {
        return PlayerPreferences.UseMobileUI == m_isTrue;
    }
}
