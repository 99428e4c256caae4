using System.Collections.Generic;
using UnityEngine;

[EditionName("Move Fight Object")]
public class InstructionMove : BaseInstruction
{
    #region Members

    /// <summary>
    /// Multiplier on movement speed; 1.0 keeps the normal speed.
    /// </summary>
    protected DynamicFloat m_speedModifier = new DynamicFloatValue(1.0f);
    /// <summary>
    /// Instructions to run each time the moving object enters a new cell.
    /// </summary>
    protected List<BaseInstruction> m_onCellChanged = new List<BaseInstruction>();

    #endregion

    #region Properties

    public DynamicFloat SpeedModifier
    {
        get { return m_speedModifier; }
        set { m_speedModifier = value; }
    }

    public List<BaseInstruction> OnCellChanged
    {
        get { return m_onCellChanged; }
        set { m_onCellChanged = value; }
    }

    #endregion
}
