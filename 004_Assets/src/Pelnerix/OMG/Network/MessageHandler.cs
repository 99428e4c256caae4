/*
 * Routes protocol messages to per-frame handlers and adds tutorial variants of the turn frames.
 * MessageFrame is the base class: WhenReceiveEnqueue wraps a coroutine through the shared
 * sequencer into a MessageHandler<T>, registers it with the connection and keeps it in a
 * MessageHandlerList so Dispose can unregister each one. MessageHandler<T> casts the incoming
 * object to T before calling its action. TutoMyTurnFrame asks TutoManager before each player
 * action and then blocks it, replaces the error feedback, or defers to MyTurnFrame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Google.ProtocolBuffers;
using com.pelnerix.omg.data;



namespace Pelnerix.OMG.Network
{
	#region Handler
	
	public class TutoMyTurnFrame : MyTurnFrame
    {
        public TutoMyTurnFrame(IOmgConnection connection)
            : base(connection)
        {
        }

		/// <summary>
		/// End-of-turn availability comes from the tutorial script instead of the normal turn
		/// rules.
		/// </summary>
		protected override bool ActiveEndOfTurn
		{
			get {return TutoManager.Instance.ActiveEndTurnButton; }
		}

        protected override void EndOfTurnClick()
        {
            // The normal end-of-turn runs only when the tutorial's handler returns true.
            if (TutoManager.Instance.OnEndTurnClick.SafeInvoke())
                base.EndOfTurnClick();
        }

        protected override void OnCardDragEnd(CardView cardView, UnityEngine.Vector3 position, CardPlayingState playingState)
        {
            // A locked drag clears IsBeingPlayed and skips the base handling, so the card is not
            // played.
            if (TutoManager.Instance.LockOnCardDragEnd.SafeInvoke(cardView))
                cardView.IsBeingPlayed = false;
            else
                base.OnCardDragEnd(cardView, position, playingState);
        }

        protected override void OnCardDragError(CardView cardView, bool dragEnable)
        {
            // Drag errors are not shown while a tutorial dialog is open.
            if (TutoManager.Instance.IsInDialog)
                return;

            base.OnCardDragError(cardView, dragEnable);
        }

        protected override void PlayCardError(
            CardView cardView, Assets.Code.Game.Main.Fighter fighter,
            Assets.Code.Game.Main.CardTargetLocation location, Assets.Code.Game.Main.CardTargetLocation secondaryLocation)
        {
            // Dropping a summon on an allied spawn cell that already holds a summoning shows a
            // tooltip at that summoning instead of the normal error; every other case falls
            // through to the base error.
            if (cardView.TradingCard.CardType == CardType.Summon)
            {
                var forbiddenTargets = OmgMain.BoardSynchronizedState.GetEmptyAlliedSpawnCellLocations(false);
                if (location.IsPlayable && forbiddenTargets.Contains((Assets.Code.Game.Main.CardTargetLocationPlayable)location))
                {
                    // The cast to a cell is needed to read Coords; it holds for a location found
                    // in the spawn cell list.
                    var t = OmgMain.Playground.Board.GetSummoningAt(((Assets.Code.Game.Main.CardTargetCell)location).Coords);
                    if (t.HasValue)
                    {
                        // TUTO busy spawn
                        StartCoroutine(new TooltipRoutine().Execute(
                            GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TUTO_BUSY_SPAWN),
                            t.Value,
                            TooltipFactory.TooltipUISide.Top,
                            8.0f,
                            true));
                        return;
                    }
                }
            }
            base.PlayCardError(cardView, fighter, location, secondaryLocation);
        }

		/// <summary>
		/// Easy way to force secondary cards datas
		/// </summary>
		/// <param name="cardData">Card data.</param>
		/// <returns>Tells if the cardData secondary target is optionnal</returns>
        protected override bool IsSecondaryTargetOptionnal(com.pelnerix.omg.data.CardData cardData)
		{
			// The target is optional only when the base rule allows it and the tutorial does not
			// force a secondary target.
			return base.IsSecondaryTargetOptionnal(cardData) && !TutoManager.Instance.ForceSecondaryTarget;
		}
	}
	#endregion

	/// <summary>
	/// Tutorial variant of the opponent's turn. The tutorial opponent is the AI, so the base frame
	/// already does all it needs (no simulated activity); it stays apart for the tutorial machine.
	/// </summary>
	public class TutoOpponentTurnFrame : OpponentTurnFrame
    {
        public TutoOpponentTurnFrame(IOmgConnection connection)
            : base(connection)
        {
        }
    }

    /// <summary>
    /// Each change replaces m_handlers rather than editing it in place, so a loop already
    /// enumerating the old sequence is not affected by Add, Remove or Clear.
    /// </summary>
    public class MessageHandlerList : IEnumerable<IMessageHandler>
    {
        #region Private methods

        private IEnumerable<IMessageHandler> m_handlers = Enumerable.Empty<IMessageHandler>();

        #endregion

        #region Construction

        public MessageHandlerList()
        { }

        #endregion

        #region Public methods

        /// <summary>
        /// Return an enumerator that iterates through the collection.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        public IEnumerator<IMessageHandler> GetEnumerator()
        {
            return m_handlers.GetEnumerator();
        }

        /// <summary>
        /// Adds a handler to the list.
        /// </summary>
        /// <param name="handler">Handler to add to list.</param>
        public void Add(IMessageHandler handler)
        {
            // Copies the current sequence and appends the handler; duplicates are kept.
            m_handlers = new List<IMessageHandler>(m_handlers) { handler };
        }

        /// <summary>
        /// Removes a handler from the list.
        /// </summary>
        /// <param name="handler">Handler to remove from list.</param>
        public void Remove(IMessageHandler handler)
        {
            // Lazy filter by reference: every copy of the handler is dropped, and the filter runs
            // again on each enumeration.
            m_handlers = from h in m_handlers where h != handler select h;
        }

        /// <summary>
        /// Clears the list.
        /// </summary>
        public void Clear()
        {
            m_handlers = Enumerable.Empty<IMessageHandler>();
        }

        #endregion
    }

    /// <summary>
    /// T is limited to protobuf message classes; MessageType exposes typeof(T) to the connection
    /// that the handler is registered with.
    /// </summary>
    public class MessageHandler<T> : IMessageHandler
        where T : class, IMessageLite
    {
        #region Private methods

        private readonly Type m_messageType;
        private readonly Action<T> m_action;

        #endregion

        #region Construction

        public MessageHandler(Action<T> action)
        {
            m_messageType = typeof(T);
            m_action = action;
        }

        #endregion

        #region IMessageHandler members

        /// <summary>
        /// Message type.
        /// </summary>
        public Type MessageType { get { return m_messageType; } }

        /// <summary>
        /// Executes the message handler.
        /// </summary>
        /// <param name="data">Message instance.</param>
        public void Execute(object data)
        {
            // The as cast gives null when data is not a T, so the action receives null and no
            // exception is thrown.
            m_action(data as T);
        }

        #endregion
    }

    public abstract class MessageFrame: IDisposable
    {
        #region Private methods

        protected readonly IConnection m_connection;
        private Assets.Code.Core.Sequencer m_sequencer;

        private readonly MessageHandlerList m_handlers = new MessageHandlerList();

        #endregion

        #region Protected methods

        protected MessageFrame(IConnection connection)
        {
            m_connection = connection;
            // The sequencer is read from GameSingleton once, at construction, so
            // GameSingleton.Instance must exist before any frame is built.
            m_sequencer = GameSingleton.Instance.Sequencer;
        }

        #endregion

        public void WhenReceiveEnqueue<T>(Func<T, IEnumerator> coroutine)
            where T : class, IMessageLite
        {
            // The sequencer's Enqueue turns the coroutine into the Action<T> that runs for each
            // received message.
            var handler = new MessageHandler<T>(m_sequencer.Enqueue(coroutine));
            m_handlers.Add(handler);
            m_connection.Register(handler);
        }

        public virtual void Dispose()
        {
            // Unregisters exactly the handlers this frame registered, then forgets them.
            foreach (var handler in m_handlers)
            {
                m_connection.Unregister(handler);
            }
            m_handlers.Clear();
        }
        
        /// <summary>
        /// Delegates to the shared sequencer, because MessageFrame derives only from IDisposable
        /// and has no coroutine host of its own.
        /// </summary>
        protected UnityEngine.Coroutine StartCoroutine(IEnumerator coroutine)
        {
            return m_sequencer.StartCoroutine(coroutine);
        }
        protected void StopCoroutine(UnityEngine.Coroutine coroutine)
        {
            m_sequencer.StopCoroutine(coroutine);
        }
    }
}
