/*
 * Targets the board row of the mouse-picked cell at a column counted from the side whose turn it
 * is, and exposes its world position, scale and sorting layer for script effects.
 */
using UnityEngine;

public class TargetBoardLine : BaseTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation, IBaseTargetWithPrefabAffector
{
    /// <summary>
    /// Column index relative to the current side, passed to BoardHelper.GetColumn; defaults to 1.
    /// </summary>
    protected int m_column = 1;
    protected Vector3 m_opponentScaleModifier = Vector3.one;
    #region Properties
    public int column
    {
        get { return m_column; }
        set { m_column = value; }
    }

    public Vector3 opponentScaleModifier
    {
        get { return m_opponentScaleModifier; }
        set { m_opponentScaleModifier = value; }
    }
    #endregion

    #region Virtual members
    public virtual Vector3? GetLocation(IScriptContext context)
    {
        IScriptContextWithTargetCell mousePickingContext = context as IScriptContextWithTargetCell;
        if (null != mousePickingContext)
        {
            //Target the same cell as the mouse picking target:
            Vector3 cell = mousePickingContext.targetedCell;
            FightSide current = OmgMain.FightInfo.IsMyTurn == true ? FightSide.Allied : FightSide.Opponent;
            // Only x is replaced, so the effect stays on the picked cell's row; on the opponent's
            // turn the column is counted for the opponent's side.
            cell.x = BoardHelper.GetColumn(current, m_column);
            return cell;
        }
        return null;
    }

    public virtual Vector2? GetCellLocation(IScriptContext context)
    {
        Vector3? fightObjectLocation = GetLocation(context);

        if (fightObjectLocation != null)
        {
            // The cast drops z and keeps x and y.
            return (Vector2)fightObjectLocation.Value;
        }

        return null;
    }
    #endregion

    #region Interface members
    public Vector3? GetWorldPosition(IScriptContext context)
    {
        Vector3? fightObjectLocation = GetLocation(context);

        if (fightObjectLocation != null)
        {
            return IsoWorld.IsoToWorld(fightObjectLocation.Value);
        }

        return null;
    }

    public Vector3 GetScale(IScriptContext context)
    {
        // The opponent modifier applies on the opponent's turn, unit scale otherwise.
        return OmgMain.FightInfo.IsMyTurn ? Vector3.one : m_opponentScaleModifier;
    }

    public int GetSortingLayerId(IScriptContext context)
    {
        return 0;
    }
    #endregion
}
