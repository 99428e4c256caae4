/*
 * Sets up the tutorial version of fight preparation. The base loading runs first. Then it creates
 * the tutorial UI and the tutorial dialog UI, and runs the tutorial state machine's Initialize,
 * which picks the executor for the player's current tutorial step.
 */
using System.Collections;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Network;
using UnityEngine;

namespace Assets.Code.Game.Main.FightStates
{
    public class TutoPrepareFightState : PrepareFightState
    {
        public TutoPrepareFightState()
        {
        }

        protected override IEnumerator LoadFight()
        {
            yield return base.LoadFight();

            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<TutoUI>(ResourcesLoader.UIMenu.TutoUI, UICreator.CanvasLevel.Standard, null, false);
            yield return uiCreator.CreateUIAsync<DialogUI>(ResourcesLoader.UIMenu.TutoDialogUI, UICreator.CanvasLevel.Standard, null, false);

            // The cast assumes this state runs under a TutoFightStateMachine; any other machine
            // type makes the cast throw.
            FightStateMachine fightStateMachine = (FightStateMachine)SubStateMachine;
            yield return ((TutoStates.TutoFightStateMachine)fightStateMachine).Initialize();
        }
    }
}
