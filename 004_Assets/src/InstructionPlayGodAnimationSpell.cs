/*
 * Plays the spell-casting animation of the god playing a card, taken from the sequence's first
 * ScriptContextCardToBePlayed. It does nothing on mobile UI. GodView.PlaySpellAnimation receives
 * the card view and the wait mode and is yielded, so its own waiting applies. In WaitTime mode
 * this instruction then also waits the evaluated number of seconds.
 */
using Pelnerix.OMG.Audio;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[EditionName("Play God Spell Animation")]
public class InstructionPlayGodAnimationSpell : BaseInstruction
{
    /// <summary>
    /// The mode is passed to GodView.PlaySpellAnimation; this class acts on WaitTime only.
    /// </summary>
    public enum WaitMode {
        DontWait,
        WaitEnd,
        WaitLabel,
        WaitTime
    }
    protected WaitMode m_wait = WaitMode.WaitLabel;
    [EditionHide("Wait", EditionHideComparator.NOTEQUAL, (int)WaitMode.WaitTime)]
    protected DynamicFloat m_waitTime = new DynamicFloatValue();

    #region Accessors

    public WaitMode Wait
    {
        get
        {
            return m_wait;
        }
        set
        {
            m_wait = value;
        }
    }

    public DynamicFloat WaitTime
    {
        get
        {
            return m_waitTime;
        }
        set
        {
            m_waitTime = value;
        }
    }

    #endregion Accessors

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (PlayerPreferences.UseMobileUI)
        {
            yield break;
        }

        ScriptContextCardToBePlayed context = sequence.GetFirstContext<ScriptContextCardToBePlayed>();
        if(context == null)
        {
            Debug.LogWarning("InstructionPlayGodAnimationSpell: Could not find any ScriptContextCardToBePlayed context in sequence named '" + sequence.data.name + ".");
            yield break;
        }

        // The 'as' cast turns a godView of another type into null, which is reported below.
        GodView godView = context.godView as GodView;
        if(null == godView)
        {
            Debug.LogWarning("InstructionPlayGodAnimationSpell: could not find a target GodView in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        CardView cardView = context.cardView;
        if(null == cardView)
        {
            Debug.LogWarning("InstructionPlayGodAnimationSpell: could not find a target CardView in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        yield return godView.PlaySpellAnimation(cardView, m_wait);

        // The extra delay starts only after the animation enumerator has finished.
        if(m_wait == WaitMode.WaitTime)
        {
            float waitTime = m_waitTime.GetValue(sequence);
            // Zero or negative values skip the extra wait; 1.5 yields a 1.5 second WaitForSeconds.
            if (waitTime > 0)
            {
                yield return new WaitForSeconds(waitTime);
            }
        }
    }
}
