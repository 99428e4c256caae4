/*
 * Plays a god's reaction when a Dofus is removed from the fight. It picks defeat or victory for
 * the last Dofus, and dofusLost or dofusBreak otherwise. GetAnimatedObject reads the
 * FightObjectRemovedEvent, finds the destroyed DofusView, records in m_isLastDofus whether a
 * LastDofusDestroyedEvent was also triggered, and returns the avatar of the owner's side or the
 * opposite side. GetAnimation and GetEndAction read m_isLastDofus, so GetAnimatedObject must run
 * first for the same sequence. Nothing plays on mobile UI.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Core.Graphics;
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

[EditionName("Play God Dofus Destroyed Animation")]
public class InstructionPlayGodAnimationDofusDestroyed : InstructionBaseAnimation
{
    /// <summary>
    /// True animates the god whose Dofus was destroyed; false animates the opponent.
    /// </summary>
    protected bool m_affectedGod = true;
    /// <summary>
    /// This is runtime state written by GetAnimatedObject and read by GetAnimation and
    /// GetEndAction.
    /// </summary>
    [EditionHide("m_isLastDofus", EditionHideComparator.ALWAYS, 0)]
    protected bool m_isLastDofus = false;

    #region Accessors

    public bool AffectedGod
    {
        get
        {
            return m_affectedGod;
        }
        set
        {
            m_affectedGod = value;
        }
    }

    #endregion Accessors

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (PlayerPreferences.UseMobileUI)
        {
            yield break;
        }

        yield return base.Execute(sequence);
    }

    protected override AnimatedObject GetAnimatedObject(ScriptSequenceInstance sequence)
    {
        if (PlayerPreferences.UseMobileUI)
        {
            return null;
        }

        ScriptContext context = sequence.GetFirstContextWithEvent<FightObjectRemovedEvent>();
        if (context == null)
        {
            Debug.LogWarning("InstructionPlayGodAnimationDofusDestroyed: Could not find a context matching FightObjectRemovedEvent in sequence named '" + sequence.data.name + "'.");
            return null;
        }

        // The cast relies on the context's trigger being the event type the lookup matched on.
        FightObjectRemovedEvent fightObjectRemovedEvent = (FightObjectRemovedEvent)context.trigger;

        var fightObjectOption = OmgMain.GetFightObject<DofusView>(fightObjectRemovedEvent.ConcernedFightObject);
        if(!fightObjectOption.HasValue)
        {
            Debug.LogWarning("InstructionPlayGodAnimationDofusDestroyed: could not retrieve DofusView in sequence named '" + sequence.data.name + "'.");
            return null;
        }

        var deadDofus = fightObjectOption.Value;
        var mySide = deadDofus.IsMine;
        // This is set on each call, so a value from an earlier sequence does not carry over.
        m_isLastDofus = fightObjectRemovedEvent.TriggeredEvents.Any(e => e is LastDofusDestroyedEvent);

        // If the destroyed Dofus is mine and m_affectedGod is true, GetAvatar(true) returns my
        // god. With m_affectedGod false, GetAvatar(false) returns the opponent.
        return m_affectedGod ? (AnimatedObject)OmgMain.Playground.GetAvatar(mySide) : (AnimatedObject)OmgMain.Playground.GetAvatar(!mySide);
    }

    protected override string GetAnimation(ScriptSequenceInstance sequence, AnimatedObject animatedObject, out bool loop, out bool returnToIdle)
    {
        loop = false;
        // After the last Dofus the god does not return to idle, because GetEndAction then chains a
        // loop or stops the animation.
        returnToIdle = !m_isLastDofus;

        if(m_affectedGod)
        {
            return m_isLastDofus ? "defeat" : "dofusLost";
        }
        else
        {
            return m_isLastDofus ? "victory" : "dofusBreak";
        }
    }

    protected override Func<bool> GetEndAction(AnimatedObject animatedObject)
    {
        if(m_isLastDofus)
        {
            // The cast assumes the object came from GetAvatar as a GodView; any other type throws
            // InvalidCastException.
            GodView godView = (GodView)animatedObject;

            bool loops = m_affectedGod ? godView.DefeatAnimationLoops : godView.VictoryAnimationLoops;
            if (loops)
            {
                string loopingAnimation = m_affectedGod ? "defeatLoop" : "victoryLoop";
                return () => { return animatedObject.StartAnim(loopingAnimation, true); };
            }
            else
            {
                return godView.StopAnim;
            }
        }

        // For an ordinary Dofus loss the base end action applies.
        return base.GetEndAction(animatedObject);
    }
}
