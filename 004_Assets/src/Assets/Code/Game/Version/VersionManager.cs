/*
 * Tracks which game version is running and until when, which version the player last acknowledged,
 * and how many copies of each card have already been recycled. It uses these to decide whether a
 * card can still be recycled. SetCurrentVersion loads the version's modifications, sets the end
 * date and marks the manager initialized. SetCards fills the recycled-copy counts. MarkAsSeen
 * records the current version locally and notifies the player service. Recycling queries first
 * check that the end date has not passed, so they return false or 0 until SetCurrentVersion has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using Pelnerix.OMG.Player;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Cards;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Version
{
    public class VersionManager
    {
        private bool m_init;

        private VersionId m_currentVersion;
        /// <summary>
        /// Null until SetLastSeenVersion or MarkAsSeen runs; while null, IsUpToDate is false.
        /// </summary>
        private VersionId? m_lastSeenVersion;
        private VersionModifications m_versionModifications;
        private DateTime m_endDate;
        /// <summary>
        /// Copies already recycled, per card id; an id with no entry counts as 0 through
        /// RecycledCardCount.
        /// </summary>
        private readonly IDictionary<TradingCardId, int> m_recycledCards = new Dictionary<TradingCardId, int>();

        public VersionId CurrentVersion
        {
            get { return m_currentVersion; }
        }

        public VersionId? LastSeenVersion
        {
            get { return m_lastSeenVersion; }
        }

        public bool IsUpToDate
        {
            get
            {
                return m_lastSeenVersion.HasValue && m_lastSeenVersion.Value == CurrentVersion;
            }
        }

        public bool Initialized
        {
            get
            {
                return m_init;
            }
        }

        /// <summary>
        /// A card needs three things: the version is still running, its id is in the version's
        /// recyclable set, and fewer copies are recycled than its maximum. With a maximum of 3, 2
        /// recycled gives true and 3 gives false. IsStillRunning is checked first, so
        /// m_versionModifications is never read before SetCurrentVersion: the default end date
        /// gives a negative remaining time.
        /// </summary>
        public bool IsRecyclable(TradingCardAsset card)
        {
            return IsStillRunning && m_versionModifications.RecyclableCards.Contains(card.Id) && RecycledCardCount(card.Id) < card.MaxCardOccurence();
        }

        /// <summary>
        /// Counts cards rather than copies: each listed card adds 1 when the player owns at least
        /// one copy and at least one recyclable copy remains. With a maximum of 3, 1 recycled and 2
        /// owned, the card adds 1.
        /// </summary>
        public int RecyclableCardCount
        {
            get
            {
                if(!IsStillRunning)
                {
                    return 0;
                }
                return m_versionModifications.RecyclableCards.Sum((id) =>
                {
                    var tradingCard = GameSingleton.Instance.GetTradingCard(id);
                    var remainingCoupy = tradingCard.MaxCardOccurence() - RecycledCardCount(id);
                    var playerCount = OmgMain.PlayerProfile.GetCardCount(id);
                    var deltaCount = playerCount > 0 && remainingCoupy > 0 ? 1 : 0;
                    return deltaCount;
                });
            }
        }

        public int RecycledCardCount(TradingCardId id)
        {
            return m_recycledCards.GetIfExists(id, 0);
        }

        public bool IsStillRunning
        {
            get
            {
                return RemainingTime > 0;
            }
        }

        /// <summary>
        /// Whole seconds until the end date, truncated toward zero and negative once it has passed;
        /// 0.5 s left gives 0, so IsStillRunning is already false.
        /// </summary>
        public long RemainingTime
        {
            get
            {
                return (long) (m_endDate - DateTime.UtcNow).TotalSeconds;
            }
        }

        public void SetCurrentVersion(VersionId currentVersion, DateTime endDate)
        {
            m_currentVersion = currentVersion;
            m_versionModifications = GameSingleton.Instance.GetVersionModifications(m_currentVersion);
            m_endDate = endDate;
            m_init = true;
        }
        public void SetLastSeenVersion(VersionId lastSeenVersion)
        {
            m_lastSeenVersion = lastSeenVersion;
        }
        /// <summary>
        /// The local value is updated before the server is told, so IsUpToDate becomes true at
        /// once.
        /// </summary>
        public void MarkAsSeen()
        {
            m_lastSeenVersion = m_currentVersion;
            OmgMain.Connection.Send(
                PlayerPublicProtocol.MarkVersionAsSeen.DefaultInstance, 
                OmgServerConnection.PLAYER_SERVICE_ID);
        }

        /// <summary>
        /// Each id takes the quantity of the list it appears in; an id in several lists keeps the
        /// later list's value (3 over 2 over 1). A non-incremental call rebuilds the whole map,
        /// while an incremental one only overwrites the listed ids.
        /// </summary>
        public void SetCards(IEnumerable<TradingCardId> cardsWith1Qty, IEnumerable<TradingCardId> cardsWith2Qty, IEnumerable<TradingCardId> cardsWith3Qty, bool incremental)
        {
            if(!incremental)
            {
                m_recycledCards.Clear();
            }
            foreach(var id in cardsWith1Qty)
            {
                m_recycledCards[id] = 1;
            }
            foreach (var id in cardsWith2Qty)
            {
                m_recycledCards[id] = 2;
            }
            foreach (var id in cardsWith3Qty)
            {
                m_recycledCards[id] = 3;
            }
        }

        /// <summary>
        /// Sets the same flag as SetCurrentVersion and logs the resulting state.
        /// </summary>
        public void EndInit()
        {
            m_init = true;
            Debug.Log("Version= " + m_currentVersion + ", lastSeenVersion=" + m_lastSeenVersion + ", endDate=" + m_endDate.ToShortDateString());
        }
    }
}
