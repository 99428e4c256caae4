/*
 * Targets one fixed cell given by x and y. GetTarget and GetLocation mirror the cell with
 * GetReversedCoords when IsoWorld.reversed is set, and GetCellLocation follows GetLocation.
 */
using UnityEngine;

public class TargetSpecificCell : BaseTarget, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithLocation
{
    protected int m_x;
    protected int m_y;

    public int x { get { return m_x; } set { m_x = value; } }
    public int y { get { return m_y; } set { m_y = value; } }

    #region IBaseTargetWithTarget method
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        Coords targetCoords = new Coords(m_x, m_y);
        if(IsoWorld.reversed)
        {
            targetCoords = IsoWorld.GetReversedCoords(targetCoords);
        }

        return OmgMain.Playground.Board.GetFightObjectAt(targetCoords).Value;
    }
    #endregion

    #region IBaseTargetWithLocation method
    public Vector3? GetLocation(IScriptContext context)
    {
        Coords targetCoords = new Coords(m_x, m_y);
        if (IsoWorld.reversed)
        {
            targetCoords = IsoWorld.GetReversedCoords(targetCoords);
        }

        // z is always 0, and this method never returns null.
        return new Vector3(targetCoords.x, targetCoords.y, 0.0f);
    }

    public virtual Vector2? GetCellLocation(IScriptContext context)
    {
        Vector3? targetLocation = GetLocation(context);
        return targetLocation.HasValue ? (Vector2)targetLocation.Value : new Vector2?();
    }

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        // The world position uses x and y as set, with no reversal step, converted by
        // StaticIsoToWorld.
        Vector3 targetCoords = new Vector3(m_x, m_y, 0.0f);
        return IsoWorld.StaticIsoToWorld(targetCoords);
    }
    #endregion
}
