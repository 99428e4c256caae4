/*
 * Shows the opponent's chat dialog when a run-dialog event executes, looking the dialog up by id
 * in the customisation dictionary.
 */
using System.Collections;
using Assets.Code.Game.Datas.Customisation;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class RunDialogExecutor : EventExecutor<RunDialogEvent>
    {
        private static readonly RunDialogExecutor m_instance = new RunDialogExecutor();

        public static RunDialogExecutor Instance
        {
            get { return m_instance; }
        }

        protected override IEnumerator Execute(RunDialogEvent evt, GameEvent parent)
        {
            // With no fast chat present the event is ignored. A dialog is shown only when the
            // concerned fighter is the opponent; for any other fighter a warning is logged.
            if (OmgMain.FastChat != null)
            {
                if (OmgMain.FightInfo.Opponent.Index == evt.ConcernedFighter)
                {
                    ChatDialogCustomisation dialog = OmgMain.CustomisationDictionary.GetChatDialog((uint)evt.DialogId);
                    if (dialog != null)
                    {
                        OmgMain.FastChat.DisplayOpponentDialog(dialog);
                    }
                    else
                    {
                        Debug.LogError("CustomisationDictionary: no chatDialog " + evt.DialogId);
                    }
                }
                else
                {
                    Debug.LogWarning("Unable to display dialog on myself");
                }
            }
            // Execute is not an iterator and returns the base coroutine directly, so the dialog is
            // displayed when Execute is called, before the returned enumerator is first advanced.
            return base.Execute(evt, parent);
        }
    }
}
