/*
 * Points script effects at a god view and works out where and how to place them there. GetContext
 * picks the first context that carries a god view. GetTarget then resolves either a fixed board
 * god view or one taken from that context. The position, scale and sorting layer methods all go
 * through GetTarget, and they return null, Vector3.one or 0 when it yields no GodViewBase.
 */
using UnityEngine;

public class TargetGodView : BaseTarget, IBaseTargetWithContext, IBaseTargetWithTarget, IBaseTargetWithWorldPosition, IBaseTargetWithPrefabAffector
{
    public enum GodTarget
    {
        PlayerGod,
        OpponentGod,
        ContextValue,
        OppositeContextValue,
    }

    protected GodTarget m_godTarget;
    protected bool m_useGodSortingLayer = true;
    /// <summary>
    /// Defaults to Vector3.one, so opponent gods keep their scale until this is set.
    /// </summary>
    protected Vector3 m_opponentScaleModifier = Vector3.one;

    public GodTarget godTarget { get { return m_godTarget; } set { m_godTarget = value; } }
    public bool useGodSortingLayer { get { return m_useGodSortingLayer; } set { m_useGodSortingLayer = value; } }
    public Vector3 opponentScaleModifier { get { return m_opponentScaleModifier; } set { m_opponentScaleModifier = value; } }

    #region IBaseTargetWithContext methods
    public ScriptContext GetContext(ScriptSequenceInstance sequence)
    {
        // The as-cast yields null when that context is not a ScriptContext.
        return sequence.GetFirstContext<IScriptContextWithGodView>() as ScriptContext;
    }
    #endregion

    #region IBaseTargetWithTarget method
    public MonoBehaviour GetTarget(IScriptContext context)
    {
        switch (m_godTarget)
        {
        case GodTarget.PlayerGod:
            return OmgMain.Playground.Board.AllyGodView;

        case GodTarget.OpponentGod:
            return OmgMain.Playground.Board.OpponentGodView;

        case GodTarget.ContextValue:
            var contextWithGodViewValue = context as IScriptContextWithGodView;
            return (contextWithGodViewValue != null) ? contextWithGodViewValue.godView : null;

        // Picks the god facing the context's god: the opponent's god when the context god IsMine,
        // and the player's god otherwise. With the mobile UI, the HUD god views are returned
        // instead of the board ones.
        case GodTarget.OppositeContextValue:
            var contextWithGodViewOppositeValue = context as IScriptContextWithGodView;
            if (contextWithGodViewOppositeValue == null)
            {
                return null;
            }
            if(PlayerPreferences.UseMobileUI)
            {
                return contextWithGodViewOppositeValue.godView.IsMine
                    ? OmgMain.FrontGameUI.OpponentHud.GodViewMobile
                    : OmgMain.FrontGameUI.PlayerHud.GodViewMobile;
            }
            return contextWithGodViewOppositeValue.godView.IsMine
                ? OmgMain.Playground.Board.OpponentGodView
                : OmgMain.Playground.Board.AllyGodView;
        default:
            return null;
        }
    }
    #endregion

    #region IBaseTargetWithWorldPosition methods
    public Vector3? GetWorldPosition(IScriptContext context)
    {
        var godView = GetTarget(context) as GodViewBase;
        // The effect sits at the god view's transform plus its OffsetFX; with no GodViewBase there
        // is no position.
        return null != godView ? godView.transform.position + godView.OffsetFX : new Vector3?();
    }
    #endregion

    #region IBaseTargetWithPrefabAffector methods
    public Vector3 GetScale(IScriptContext context)
    {
        var godView = GetTarget(context) as GodViewBase;
        // Only a found god that is not mine gets the opponent modifier; with no target the scale
        // stays Vector3.one.
        if ((null != godView) && !godView.IsMine)
        {
            return m_opponentScaleModifier;
        }
        return Vector3.one;
    }

    public int GetSortingLayerId(IScriptContext context)
    {
        var godView = GetTarget(context) as GodViewBase;
        // With useGodSortingLayer false, or with no god found, this returns 0.
        if (m_useGodSortingLayer && (null != godView))
        {
            return godView.IsMine ? OmgMain.MatchPrefabsFactory.PlayerSortingLayerId : OmgMain.MatchPrefabsFactory.OpponentSortingLayerId;
        }
        return 0;
    }
    #endregion
}
