/*
 * Checks whether the card play at the root of the game event hierarchy belongs to this sequence's
 * trigger card and is a spell. The root CardToBePlayedEvent must exist and its Card must equal the
 * trigger's RelatedCardInstance; only then is the trading card looked up and its type compared.
 * IsTrue, default true, chooses which outcome passes.
 */
using System;
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Is Executing Spell")]
public class ConditionIsExecutingSpell : BaseScriptCondition
{
    protected bool m_isTrue = true;

    public bool IsTrue { get { return m_isTrue; } set { m_isTrue = value; } }

    public override bool IsValid(ScriptSequenceInstance sequence)
    {
        var ctxt = Assets.Code.Game.Events.GameEventLogicExecutor.Hierarchy.GetRootEvent<CardToBePlayedEvent>();

        // Is there a card play event playing
        // And is it related to the instanced card
        if ((ctxt == null) || (ctxt.Card != RelatedCardInstance(sequence)))
        {
            // A missing or unrelated card play counts as not a spell, so this passes only when
            // IsTrue is false.
            return m_isTrue == false;
        }

        var tradingCard = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)ctxt.TradingCardId);

        return (tradingCard.CardType == com.pelnerix.omg.data.CardType.Spell) == m_isTrue;
    }

    private static int? RelatedCardInstance(ScriptSequenceInstance sequence)
    {
        // Any exception while reading the trigger's related card is logged and reported as null.
        try 
        {
            return sequence.context.trigger.RelatedCardInstance;
        }
        catch(Exception e) 
        {
            UnityEngine.Debug.LogError(e);
            return null;
        }
    }
}
