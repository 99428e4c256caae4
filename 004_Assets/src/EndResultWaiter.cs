/*
 * Tracks which end-of-game results have arrived before the end screens may run. Each expected
 * result type becomes a Barrier that starts locked, and Update unlocks one locked barrier of that
 * type per call, so a type listed twice needs two updates. GameFinished records the outcome and
 * the termination callback. Ready is true only once the outcome is set and every barrier is
 * unlocked. ExecuteEndOfFight creates the EndResultExecutor that polls Ready and reads Gains.
 */
using System;
using System.Collections;
using System.Linq;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using UnityEngine;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using Assets.Code.Game.Quests;
using Assets.Code.Game.UI.Reward;

public class EndResultWaiter
{
    private class Barrier
    {
        private readonly GameFinishedEvent.Types.ResultHandlerType m_resultType;
        private bool m_locked = true;

        public Barrier(GameFinishedEvent.Types.ResultHandlerType resultType)
        {
            m_resultType = resultType;
        }

        public bool Locked
        {
            get { return m_locked; }
        }

        public void SetUnlocked()
        {
            m_locked = false;
        }

        public GameFinishedEvent.Types.ResultHandlerType BarrierType
        {
            get { return m_resultType; }
        }

        public override string ToString()
        {
            return string.Format("ResultType: {0}, Locked: {1}", m_resultType, m_locked);
        }
    }

    private readonly Barrier[] m_barriers;
    private EndOfGameGains m_gains = new EndOfGameGains();

    public EndResultWaiter(params GameFinishedEvent.Types.ResultHandlerType[] barriersType)
    {
        m_barriers = barriersType.Select(t => new Barrier(t)).ToArray();
    }

    public EndFight? EndFightResult
    {
        get;
        private set;
    }

    public Action OnTerminated
    {
        get;
        private set;
    }

    public void Update(GameFinishedEvent.Types.ResultHandlerType result)
    {
        // Result types that were never expected are logged and ignored.
        if (m_barriers.All(b => b.BarrierType != result))
        {
            Debug.LogWarning("Unexpected result received " + result);
            return;
        }

        // A repeat arrival after every barrier of its type is unlocked only logs a warning and
        // leaves the state unchanged.
        Barrier barrier = m_barriers.FirstOrDefault(b => b.Locked && b.BarrierType == result);
        if (barrier == null)
        {
            Debug.LogWarning("all barriers already unlocked for " + result + "\n\nremaing barriers: " + string.Join(",", LockedBarriers.Select(b => b.ToString()).ToArray()));
        }
        else
        {
            barrier.SetUnlocked();
        }
    }

    public System.Collections.Generic.IEnumerable<GameFinishedEvent.Types.ResultHandlerType> LockedBarriers
    {
        get { return m_barriers.Where(b => b.Locked).Select(b => b.BarrierType); }
    }

    public bool Ready
    {
        get { return EndFightResult.HasValue && m_barriers.All(b => b.Locked == false); }
    }

    public EndOfGameGains Gains
    {
        get { return m_gains; }
    }

    public void GameFinished(EndFight endState, Action onTerminate)
    {
        EndFightResult = endState;
        OnTerminated = onTerminate;

        // For any outcome but a win, the FINISH_MESSAGE barrier is unlocked here; on a win it
        // still has to arrive through Update.
        if (endState != EndFight.Win)
        {
            // If we already receive the finish message, mark it as processed
            if (m_barriers.Any(b => b.BarrierType == GameFinishedEvent.Types.ResultHandlerType.FINISH_MESSAGE))
            {
                Update(GameFinishedEvent.Types.ResultHandlerType.FINISH_MESSAGE);
            }
        }
    }

    public void ExecuteEndOfFight()
    {
        OmgMain.FrontGameUI.SetEndOfGame();
        // The executor lives on a new GameObject under FrontGameUI and destroys that object when
        // it finishes.
        EndResultExecutor behaviorInstance = new GameObject().AddComponent<EndResultExecutor>();
        behaviorInstance.transform.SetParent(OmgMain.FrontGameUI.transform);
        behaviorInstance.name = "EndResultExecutor";
        behaviorInstance.Execute(this);
    }
}
