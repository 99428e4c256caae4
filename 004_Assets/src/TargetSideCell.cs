/*
 * Targets a fixed cell given relative to a side, either Player or Opponent. GetTarget and
 * GetLocation share GetTargetCoords, which reverses the x, y pair depending on whose turn it is,
 * the chosen side, and whether IsoWorld is reversed. GetWorldPosition applies its own turn-based
 * reversal.
 */
using UnityEngine;

public class TargetSideCell : BaseTarget, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation
{
    public enum Side
    {
        Player,
        Opponent,
    }

    protected Side m_side;
    protected int m_x;
    protected int m_y;

    public Side side { get { return m_side; } set { m_side = value; } }
    public int x { get { return m_x; } set { m_x = value; } }
    public int y { get { return m_y; } set { m_y = value; } }
    
    #region IBaseTargetWithTarget method
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        var targetCoords = GetTargetCoords();
        return OmgMain.Playground.Board.GetFightObjectAt(targetCoords).Value;
    }
    #endregion

    #region IBaseTargetWithLocation method
    public Vector3? GetLocation(IScriptContext context)
    {
        Coords targetCoords = GetTargetCoords();
        // z is always 0, so GetCellLocation returns the same x and y.
        return new Vector3(targetCoords.x, targetCoords.y, 0.0f);
    }

    public virtual Vector2? GetCellLocation(IScriptContext context)
    {
        Vector3? targetLocation = GetLocation(context);
        return (targetLocation.HasValue) ? (Vector2)targetLocation.Value : new Vector2?();
    }

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        Vector3 targetCoords;
        // Here reversal depends only on turn and side. When they disagree, for example side Player
        // on the opponent's turn, the cell is mirrored before StaticIsoToWorld.
        if(OmgMain.FightInfo.IsMyTurn == (side == Side.Player))
        {
            targetCoords = new Vector3(m_x, m_y, 0.0f);
        }
        else
        {
            Coords invertedCoords = new Coords(m_x, m_y);
            invertedCoords = IsoWorld.GetReversedCoords(invertedCoords);
            targetCoords = new Vector3(invertedCoords.x, invertedCoords.y, 0.0f);
        }
        return IsoWorld.StaticIsoToWorld(targetCoords);
    }
    #endregion

    protected Coords GetTargetCoords()
    {
        Coords targetCoords = new Coords(m_x, m_y);

        // The cell is reversed exactly when the turn-and-side match equals IsoWorld.reversed. On
        // my turn with side Player, it reverses only on a reversed world; on the opponent's turn
        // with side Player, it reverses only on an unreversed world.
        if(OmgMain.FightInfo.IsMyTurn == (m_side == Side.Player))
        {
            if(IsoWorld.reversed)
            {
                targetCoords = IsoWorld.GetReversedCoords(targetCoords);
            }
        }
        else
        {
            if (false == IsoWorld.reversed)
            {
                targetCoords = IsoWorld.GetReversedCoords(targetCoords);
            }
        }
        return targetCoords;
    }
}
