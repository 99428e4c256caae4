using System.Collections;
using Assets.Code.Core.Graphics;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

/// <summary>
/// Places a new summon from the sequence's target-cell context and its NewSummonEvent: created at
/// the cell, set up from the event's fight object, side and card, then added to the board.
/// </summary>
[EditionName("Spawn Summon")]
public class InstructionSpawnSummon : BaseInstruction
{
    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        yield return Run(sequence, true);
    }

    /// <summary>
    /// On reconnection the summon is placed idle, without its spawn animation.
    /// </summary>
    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        yield return Run(sequence, false);
    }

    protected IEnumerator Run(ScriptSequenceInstance sequence, bool animate)
    {
        IScriptContextWithTargetCell scriptContext = sequence.GetFirstContext<IScriptContextWithTargetCell>();
        NewSummonEvent evt = scriptContext == null ? null : scriptContext.trigger as NewSummonEvent;
        if (evt == null)
        {
            Debug.LogWarning("InstructionSpawnSummon: Could not find a ScriptContextTargetCell context of a NewSummonEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)evt.TradingCardId);
        // A resumed game or a card played by the other side may not have loaded the definition yet.
        if (null == tradingCard.SummonModelDefinition)
        {
            yield return tradingCard.CardDataAsset.LoadModelDefinition();
        }

        bool mine = OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine();
        SummonController summon = GameSingleton.Instance.CreateSummon(scriptContext.targetedCell);
        summon.Initialize(evt.ConcernedFightObject, mine, new CardInstance((CardInstanceId)evt.CardInstanceId, tradingCard));
        OmgMain.Playground.Board.AddSummon(summon);

        if (animate)
        {
            summon.PlayAnimAndGotoIdle("spawn");
        }
        else
        {
            summon.StartIdle();
        }
    }
}
