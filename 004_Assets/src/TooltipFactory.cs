/*
 * Maps each tooltip side to a serialized prefab path and loads the matching tooltip UI on request.
 * Both getTooltip and CardCapacityTooltip call LoadImmediate with the same bundle name.
 */
using com.pelnerix.omg.bundle;
using UnityEngine;

public class TooltipFactory : ScriptableObject
{
    public enum TooltipUISide
    {
        Top,
        Bottom,
        Left,
        Right
    }

    [SerializeField]
    CachedPrefabPath m_tooltipUIUp = null;
    [SerializeField]
    CachedPrefabPath m_tooltipUIBottom = null;
    [SerializeField]
    CachedPrefabPath m_tooltipUILeft = null;
    [SerializeField]
    CachedPrefabPath m_tooltipUIRight = null;
    [SerializeField]
    CachedPrefabPath m_cardCapacityTooltip = null;

    /// <summary>
    /// Each access goes through LoadImmediate on the card capacity prefab path.
    /// </summary>
    public CardCapacitiesTooltipUI CardCapacityTooltip { get { return m_cardCapacityTooltip.LoadImmediate<CardCapacitiesTooltipUI>("factories/prefab_factories"); } }

    public TooltipUI getTooltip(TooltipUISide side)
    {
        CachedPrefabPath path = null;
        switch (side)
        {
            case TooltipUISide.Top:
                {
                    path = m_tooltipUIUp;
                    break;
                }
            case TooltipUISide.Bottom:
                {
                    path = m_tooltipUIBottom;
                    break;
                }
            case TooltipUISide.Left:
                {
                    path = m_tooltipUILeft;
                    break;
                }
            case TooltipUISide.Right:
                {
                    path = m_tooltipUIRight;
                    break;
                }
        }

        // A side value outside the four cases leaves path null, so the method returns null instead
        // of attempting a load.
        if (path == null)
        {
            return null;
        }
        return path.LoadImmediate<TooltipUI>("factories/prefab_factories");
    }

}
