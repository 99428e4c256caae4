/*
 * Targets the card view carried by a script context, giving scripts its component and world
 * position.
 */
using UnityEngine;

public class TargetCardView : BaseTarget, IBaseTargetWithContext, IBaseTargetWithTarget, IBaseTargetWithWorldPosition
{
    #region Constructors
    public TargetCardView()
    {
    }
    #endregion

    #region Interface members
    public ScriptContext GetContext(ScriptSequenceInstance sequence)
    {
        // Picks the first context in the sequence that implements IScriptContextWithCardView; one
        // that is not also a ScriptContext comes back null.
        return sequence.GetFirstContext<IScriptContextWithCardView>() as ScriptContext;
    }

    public MonoBehaviour GetTarget(IScriptContext context)
    {
        // Only ScriptContextCardView contexts are accepted; any other context gives null.
        ScriptContextCardView cardViewContext = context as ScriptContextCardView;
        if (null != cardViewContext)
        {
            return cardViewContext.cardView;
        }
        return null;
    }

    public Vector3? GetWorldPosition(IScriptContext context)
    {
        ScriptContextCardView cardViewContext = context as ScriptContextCardView;
        if (cardViewContext != null)
        {
            CardView cardView = cardViewContext.cardView;
            if (null != cardView)
            {
                return cardView.transform.position;
            }
        }
        return null;
    }
    #endregion
}
