/*
 * Displays the opponent's emote when a run-emote event executes. The event's emote id is cast
 * straight to a FastChatEntry, and events for any other fighter only log a warning.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class RunEmoteExecutor : EventExecutor<RunEmoteEvent>
    {
        private static readonly RunEmoteExecutor m_instance = new RunEmoteExecutor();

        public static RunEmoteExecutor Instance
        {
            get { return m_instance; }
        }

        protected override IEnumerator Execute(RunEmoteEvent evt, GameEvent parent)
        {
            if (OmgMain.FastChat != null)
            {
                if (OmgMain.FightInfo.Opponent.Index == evt.ConcernedFighter)
                {
                    FastChatEntry emote = (FastChatEntry)evt.EmoteId;
                    OmgMain.FastChat.DisplayOpponentEmote(emote);
                }
                else
                {
                    Debug.LogWarning("Unable to display emote on myself");
                }
            }
            // Returning the base coroutine directly makes the emote appear at call time, not when
            // the returned enumerator is stepped.
            return base.Execute(evt, parent);
        }
    }
}
