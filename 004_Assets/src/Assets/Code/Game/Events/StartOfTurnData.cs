/*
 * Immutable value that holds the turn number, player index and action points taken from a
 * start-of-turn protocol message. The constructor takes the four values in field order.
 */
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public struct StartOfTurnData
    {
        private readonly int m_turn;
        private readonly int m_playerIndex;
        private readonly int m_actionPoints;
        private readonly int m_maxActionForTurnPoints;

        public StartOfTurnData(int turn, int playerIndex, int actionPoints, int maxActionPointsForTurn)
        {
            m_turn = turn;
            m_playerIndex = playerIndex;
            m_actionPoints = actionPoints;
            m_maxActionForTurnPoints = maxActionPointsForTurn;
        }

        public int Turn
        {
            get { return m_turn; }
        }

        public int PlayerIndex
        {
            get { return m_playerIndex; }
        }

        public int ActionPoints
        {
            get { return m_actionPoints; }
        }

        public int MaxActionForTurnPoints
        {
            get { return m_maxActionForTurnPoints; }
        }

        /// <summary>
        /// Maps the message's RealActionPoints to ActionPoints and its MaxActionPointsForTurn to
        /// MaxActionForTurnPoints.
        /// </summary>
        public static StartOfTurnData From(Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent msg)
        {
            return new StartOfTurnData(msg.Turn, msg.PlayerIndex, msg.RealActionPoints, msg.MaxActionPointsForTurn);
        }
    }
}
