/*
 * Ends a tutorial fight: after the base end-fight termination, unloads the tutorial UIs, clears
 * the tutorial dialog flag and releases the tutorial fight state machine.
 */
using System.Collections;

using Assets.Code.Game.Main.TutoStates;


namespace Assets.Code.Game.Main.FightStates
{
    public class TutoEndFightState : EndFightState
    {
        public TutoEndFightState()
        {
        }

        protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState)
        {
            yield return base.Terminate(transition, nextState);
            UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.TutoUI);
            UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.TutoDialogUI);

            TutoManager.Instance.IsInDialog = false;

            // The cast throws unless the sub state machine is a TutoFightStateMachine, so this
            // state belongs only in one.
            var fightStateMachine = (TutoFightStateMachine)SubStateMachine;
            fightStateMachine.Release();
        }
    }
}
