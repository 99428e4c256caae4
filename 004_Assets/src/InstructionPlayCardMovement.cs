/*
 * Moves a card view from one card location to another by building a CardAnimationParameter and
 * handing it to the front UI's CardAnimationController. Execute takes the first card-view context
 * of the sequence and stops with a log message if that context or the controller is missing.
 * Otherwise it yields the controller's move enumerator, so whoever runs this instruction can wait
 * for the movement.
 */
using System.Collections;
using UnityEngine;

[EditionName("Play Card Movement")]
public class InstructionPlayCardMovement : BaseInstruction
{
    private string m_suffix = null;
    private com.pelnerix.omg.data.CardLocation m_start;
    private com.pelnerix.omg.data.CardLocation m_end;

    public string Suffix
    {
        get
        {
            return m_suffix;
        }
        set
        {
            m_suffix = value;
        }
    }

    public com.pelnerix.omg.data.CardLocation Start
    {
        get
        {
            return m_start;
        }
        set
        {
            m_start = value;
        }
    }

    public com.pelnerix.omg.data.CardLocation End
    {
        get
        {
            return m_end;
        }
        set
        {
            m_end = value;
        }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        IScriptContextWithCardView cardViewContext = sequence.GetFirstContext<IScriptContextWithCardView>();
        if(cardViewContext == null)
        {
            Debug.LogWarning("InstructionPlayCardMovement: Could not find any ScriptContextCardView in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        var cardController = OmgMain.FrontGameUI.CardAnimationController;

        if (cardController == null)
        {
            Debug.LogError("Should exists a CardAnimationController");
            yield break;
        }

        // Start and End are passed as set, with no check.
        var param = new CardAnimationParameter(cardViewContext.cardView, Start, End);
        // Suffix may be null and is passed through unchanged.
        param.AnimSuffix = Suffix;
        // Compute runs, with a null argument, before the parameter is handed to ExecuteMoveCard.
        param.Compute(null);
        // Yielding the returned enumerator lets the caller wait on the move instead of returning
        // at once.
        yield return cardController.ExecuteMoveCard(param);
    }
}
