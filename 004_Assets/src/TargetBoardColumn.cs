/*
 * Targets the board column under the mouse-picked cell, moved to the center row, and derives world
 * position, scale and sorting layer from it for script effects. Contexts without a target cell
 * give null for every position.
 */
using UnityEngine;

public class TargetBoardColumn : BaseTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation, IBaseTargetWithPrefabAffector
{
    //centerOffset is used to share the global center line by weighting each side with this offset:
    //see BoardHelper.GetCenterRow
    protected int m_centerOffset = 0;
    protected Vector3 m_opponentScaleModifier = Vector3.one;
    #region Properties
    public int centerOffset
    {
        get { return m_centerOffset; }
        set { m_centerOffset = value; }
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
            // With no offset the shared center row is used; otherwise the center row depends on
            // whose turn it is, weighted by the offset.
            if (m_centerOffset == 0)
            {
                cell.y = BoardHelper.GetCenterRow();
            }
            else
            {
                FightSide current = OmgMain.FightInfo.IsMyTurn == true ? FightSide.Allied : FightSide.Opponent;
                cell.y = BoardHelper.GetCenterRow(current, m_centerOffset);
            }
            // x and z come from the picked cell unchanged; only y is replaced.
            return cell;
        }
        return null;
    }

    public virtual Vector2? GetCellLocation(IScriptContext context)
    {
        Vector3? fightObjectLocation = GetLocation(context);

        if (fightObjectLocation != null)
        {
            // The cast drops z and keeps the cell's x and y.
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
            // Converts the iso cell position to world space.
            return IsoWorld.IsoToWorld(fightObjectLocation.Value);
        }

        return null;
    }

    public Vector3 GetScale(IScriptContext context)
    {
        // Effects use the opponent modifier during the opponent's turn and unit scale on the
        // player's turn.
        return OmgMain.FightInfo.IsMyTurn ? Vector3.one : m_opponentScaleModifier;
    }

    public int GetSortingLayerId(IScriptContext context)
    {
        // Always the default sorting layer.
        return 0;
    }
    #endregion
}
