/*
 * Base type shared by every state that the fight state machine runs.
 */
using Assets.Code.Core.FSM;

namespace Assets.Code.Game.Main.FightStates
{
    public abstract class FightStateBehaviour : SubStateBehaviour<FightStateBehaviour>
    {
    }
}
