/*
 * Shows an on-screen feedback menu when an opponent's Dofus is removed from the fight. Execute
 * finds the context whose trigger is a FightObjectRemovedEvent, resolves the removed object to a
 * DofusView, and does nothing further if the Dofus belongs to the local player. It loads one menu
 * for the Fake type and another, given a type-specific sprite, for every other type. The menu
 * closes itself once opened and unloads once closed, and WaitMode decides whether the sequence
 * continues at once, after opening, or after closing.
 */
using System;
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

[EditionName("Show UI Dofus Break Feedback")]
public class InstructionShowDofusBreakFeedback : BaseInstruction
{
    #region Enums

    /// <summary>
    /// Controls how long Execute holds the sequence after opening the feedback menu.
    /// </summary>
    public enum WaitMode
    {
        DontWait,
        WaitOpened,
        WaitClosed
    }

    #endregion Enums

    #region Protected Fields

    protected WaitMode m_wait;

    #endregion Protected Fields

    #region Public Properties

    public WaitMode Wait
    {
        get { return m_wait; }
        set { m_wait = value; }
    }

    #endregion Public Properties

    #region Public Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        ScriptContext context = sequence.GetFirstContextWithEvent<FightObjectRemovedEvent>();
        if (context == null)
        {
            Debug.LogWarning("InstructionShowDofusBreakFeedback: Could not find a context matching FightObjectRemovedEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        FightObjectRemovedEvent evt = (FightObjectRemovedEvent)context.trigger;

        Pelnerix.Core.Option<DofusView> dofusOpt = OmgMain.GetFightObject<DofusView>(evt.ConcernedFightObject);
        if (!dofusOpt.HasValue)
        {
            Debug.LogWarning("InstructionShowDofusBreakFeedback: Could not retrieve DofusView in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofus = dofusOpt.Value;

        // Feedback is shown only for a Dofus not owned by the local player.
        bool isMine = dofus.IsMine;
        if (!isMine)
        {
            AnimatedMenu menu;

            if (dofus.Type == com.pelnerix.omg.data.DofusType.Fake)
            {
                // The async creation is awaited before GetUI so the menu exists when fetched.
                yield return UICreator.Instance.CreateUIAsync<AnimatedMenu>(ResourcesLoader.UIMenu.FightFeedback_DofusDestroyedFakeUI);
                menu = UICreator.Instance.GetUI<AnimatedMenu>(ResourcesLoader.UIMenu.FightFeedback_DofusDestroyedFakeUI);
            }
            else
            {
                yield return UICreator.Instance.CreateUIAsync<DofusDestroyUIMenu>(ResourcesLoader.UIMenu.FightFeedback_DofusDestroyedUI);
                DofusDestroyUIMenu dofusDestroyUIMenu = UICreator.Instance.GetUI<DofusDestroyUIMenu>(ResourcesLoader.UIMenu.FightFeedback_DofusDestroyedUI);
                dofusDestroyUIMenu.SetSprite(dofus.Type);
                menu = dofusDestroyUIMenu;
            }

            // Subscribed before Open so the chain fires: opening completes, the menu closes
            // itself, and closing then unloads it.
            menu.OnOpenComplete += () =>
            {
                menu.Close();
            };

            menu.OnCloseComplete += () =>
            {
                UICreator.Instance.UnloadUI(menu);
            };

            menu.Open();

            switch (m_wait)
            {
                case WaitMode.DontWait:
                    yield break;
                case WaitMode.WaitOpened:
                    // Waits only while the menu is in its opening state; the close and unload
                    // carry on without the sequence.
                    while (menu.CurrentState == AnimatedMenu.State.OPENING)
                    {
                        yield return null;
                    }
                    yield break;
                case WaitMode.WaitClosed:
                    // Falls through to the loop below, which waits until the menu reaches CLOSED.
                    break;
                default:
                    yield break;
            }

            while (menu.CurrentState != AnimatedMenu.State.CLOSED)
            {
                yield return null;
            }
        }
    }

    #endregion Public Methods
}
