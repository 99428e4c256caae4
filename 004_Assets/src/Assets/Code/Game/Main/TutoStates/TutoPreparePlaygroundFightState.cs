/*
 * Prepares the tutorial playground: the playground intro animation plays first, then the optional
 * tutorial hook from TutoManager runs once the playground is ready.
 */
using System.Collections;
using Pelnerix.OMG.Network;
using UnityEngine;

namespace Assets.Code.Game.Main.TutoStates
{
    public class TutoPreparePlaygroundFightState : FightStates.PreparePlaygroundFightState
    {
        public TutoPreparePlaygroundFightState()
        {
        }

        public override IEnumerator Enter()
        {
            yield return OmgMain.Playground.PlayIntroAnimation();

            // The hook may be unset for a step; in that case Enter ends right after the intro
            // animation.
            if (TutoManager.Instance.OnAfterPreparePlayground != null)
            {
                yield return TutoManager.Instance.OnAfterPreparePlayground();
            }
        }
    }
}
