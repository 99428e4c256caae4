/*
 * Reveals the DofusView carried by the sequence's first iso-object context. Live play runs the
 * "revealed" animation and waits until it returns to idle. Reconnection only sets the Revealed
 * flag, so a restored match reaches the same state without any animation.
 */
using System.Collections;
using UnityEngine;
using Assets.Code.Core.Graphics;

[EditionName("Reveal Dofus")]
public class InstructionDofusRevealed : BaseInstruction
{
    #region Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // Fetching context matching the requested condition
        IScriptContextWithIsoObject isoObjectContext = sequence.GetFirstContext<IScriptContextWithIsoObject>();
        if (isoObjectContext == null)
        {
            Debug.LogWarning("InstructionDofusRevealed: Could not find any ScriptContextIsoObject in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofus = isoObjectContext.isoObject as DofusView;
        if (null == dofus)
        {
            Debug.LogWarning("InstructionDofusRevealed: Context target is not a Dofus in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // An object that is already revealed skips the animation, so running this instruction
        // again does not replay it.
        if (!dofus.Revealed)
        {
            yield return AnimatedObjectUtility.PlayAnimAndGotoIdle(dofus, "revealed");
        }
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        // Fetching context matching the requested condition
        IScriptContextWithIsoObject isoObjectContext = sequence.GetFirstContext<IScriptContextWithIsoObject>();
        if (isoObjectContext == null)
        {
            Debug.LogWarning("InstructionDofusRevealed: Could not find any ScriptContextIsoObject in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofus = isoObjectContext.isoObject as DofusView;
        if (null == dofus)
        {
            Debug.LogWarning("InstructionDofusRevealed: Context target is not a Dofus in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Only the flag is set here; no animation is played and nothing is waited on.
        dofus.Revealed = true;
    }

    #endregion
}
