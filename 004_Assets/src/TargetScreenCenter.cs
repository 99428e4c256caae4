/*
 * A target that needs no context: it reports m_offset as the world position, m_scale as the scale,
 * and the sorting layer chosen by m_layer. Scripts can therefore place effects without any iso
 * object. All three are plain settable fields; scale defaults to Vector3.one and layer defaults to
 * Default.
 */
using UnityEngine;

public class TargetScreenCenter : BaseTarget, IBaseTargetWithWorldPosition, IBaseTargetWithPrefabAffector
{
    public enum Layer
    {
        Background,
        OpponentDofus,
        Opponent,
        Default,
        PlayerDofus,
        Player,
        UI,
    }

    protected Vector3 m_offset;
    protected Vector3 m_scale = Vector3.one;
    protected Layer m_layer = Layer.Default;

    public Vector3 offset { get { return m_offset; } set { m_offset = value; } }
    public Vector3 scale { get { return m_scale; } set { m_scale = value; } }
    public Layer layer { get { return m_layer; } set { m_layer = value; } }

    #region IBaseTargetWithWorldPosition methods
    public Vector3? GetWorldPosition(IScriptContext context)
    {
        // The context is ignored and the result is never null; with the default zero offset, the
        // effect sits at the world origin.
        return m_offset;
    }
    #endregion

    #region IBaseTargetWithPrefabAffector methods
    public Vector3 GetScale(IScriptContext context)
    {
        return m_scale;
    }

    public int GetSortingLayerId(IScriptContext context)
    {
        // Each Layer maps to the matching sorting layer id from MatchPrefabsFactory; a value
        // outside the enum returns 0.
        switch(m_layer)
        {
        case Layer.Default:
            return OmgMain.MatchPrefabsFactory.DefaultSortingLayerId;
        case Layer.Background:
            return OmgMain.MatchPrefabsFactory.BackgroundSortingLayerId;
        case Layer.OpponentDofus:
            return OmgMain.MatchPrefabsFactory.OpponentDofusSortingLayerId;
        case Layer.Opponent:
            return OmgMain.MatchPrefabsFactory.OpponentSortingLayerId;
        case Layer.PlayerDofus:
            return OmgMain.MatchPrefabsFactory.PlayerDofusSortingLayerId;
        case Layer.Player:
            return OmgMain.MatchPrefabsFactory.PlayerSortingLayerId;
        case Layer.UI:
            return OmgMain.MatchPrefabsFactory.UISortingLayerId;
        default:
            return 0;
        }
    }
    #endregion
}
