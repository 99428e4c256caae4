/*
 * Drives the draft mode of the main menu. On Enter it opens a DraftFrame on the server connection,
 * registers handlers for draft state, opening times, purchase and game creation messages, and then
 * asks for the current draft state. Each DraftStateEvent maps its step to a DraftSubState, which
 * is either entered and initialized or, when the step is unchanged, updated in place. Sub-states
 * reach back through MainState and Frame to send commands or leave the draft. Opening windows
 * arrive as weekly UTC spans and are cached, both to decide whether the draft is open now and to
 * build the localized next-opening text.
 */
using Pelnerix.OMG.Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Main.MainStates.DraftSubStates;
using Assets.Code.Network;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;

namespace Assets.Code.Game.Main
{
  public class DraftState : MainStateBehaviour
  {
    public const int MaxDefeatCount = 3;
    /// <summary>
    /// The two-argument GetRewardPhase requires this many fights done for phase 4.
    /// </summary>
    public const int MaxFightCount = 12;
    public const int MaxAllInCount = 3;
    public Action<bool> OnDraftOpenedStateChanged;
    public Action OnDraftGameSearchingOpponent;
    public Action OnDraftGameCreated;
    public Action OnDraftGameCancelled;
    public Action<Guid, string> OnDraftGameError;

    /// <summary>
    /// Created in Enter as a component on a child object, and cleared once it has been terminated.
    /// </summary>
    private SubStateMachine<DraftSubState> m_subStateMachine;

    /// <summary>
    /// Together with m_step, this decides in OnDraftStateEvent whether to switch sub-state or only
    /// update the current one.
    /// </summary>
    private bool m_initialized;
    private DraftStep m_step;

    private DraftFrame m_frame;

    /// <summary>
    /// Holds the windows from the last non-empty opening list; the capacity of 7 leaves room for
    /// one per weekday, and the list grows if more arrive.
    /// </summary>
    private readonly List<OpeningTimeSpan> m_openingTimes = new List<OpeningTimeSpan>(7);

    /// <summary>
    /// Only recomputed when a state or opening-times message arrives, not as the clock moves.
    /// </summary>
    private bool m_opened;

    public bool Opened
    {
      get
      {
        return m_opened;
      }
    }

    public override IEnumerator Enter()
    {
      // The machine exists before any handler is registered, because every handler switches to or
      // reads a sub-state.
      CreateSubStateMachine();

      m_frame = new DraftFrame(OmgMain.Connection);
      m_frame.WhenReceiveEnqueue<DraftStateEvent>(OnDraftStateEvent);
      m_frame.WhenReceiveEnqueue<DraftOpeningTimesEvent>(OnDraftOpeningTimesEvent);
      m_frame.WhenReceiveEnqueue<DraftPurchasedEvent>(OnDraftPurchasedEvent);
      m_frame.WhenReceiveEnqueue<GameCreationStatusEvent>(OnGameCreationStatusEvent);

      // Sent only after the handlers are registered, so the reply reaches OnDraftStateEvent, which
      // picks the first sub-state.
      m_frame.GetDraftStateCmd();

      UICreator.Instance.TopUI.GameMenuInteractable = true;
      UICreator.Instance.TopUI.GameMenu.setState(GameMenuUI.State.Menu);
      yield break;
    }

    protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
    {
      // Sub-states finish terminating before the frame they reach through Frame is released.
      yield return StopSubStateMachine(transition);

      Dispose(ref m_frame);
    }

    private void CreateSubStateMachine()
    {
      var subStateMachineGo = new GameObject("SubStateMachine");
      // Passing false keeps the new object's local transform values as they are under this state's
      // transform.
      subStateMachineGo.transform.SetParent(transform, false);
      m_subStateMachine = subStateMachineGo.AddComponent<DraftSubStateMachine>();
    }

    private IEnumerator StopSubStateMachine(bool transition)
    {
      // Does nothing when the machine was never created; clearing the field turns a second call
      // into a no-op.
      if (m_subStateMachine != null)
      {
        yield return m_subStateMachine.Terminate();
        m_subStateMachine = null;
      }
    }

    /// <summary>
    /// Reuses the current sub-state when it is already an S, without re-entering it or setting
    /// MainState again. Otherwise it switches and gives the new sub-state this DraftState.
    /// </summary>
    private S GotoSubState<S>()
      where S : DraftSubState
    {
      if (m_subStateMachine.CurrentState is S)
      {
        return m_subStateMachine.CurrentState as S;
      }
      var state = m_subStateMachine.Goto<S>();
      state.MainState = this;
      return state;
    }

    /// <summary>
    /// Switches straight to matchmaking without calling Initialize. Recording MATCHMAKING as the
    /// step makes the next DraftStateEvent with any other step count as a change, so it replaces
    /// this sub-state.
    /// </summary>
    public void StartMatchMaking(God god, int phase, bool allIn)
    {
      var matchMakingState = m_subStateMachine.Goto<DraftMatchMakingState>();
      matchMakingState.MainState = this;
      matchMakingState.God = god;
      matchMakingState.Phase = phase;
      matchMakingState.AllIn = allIn;
      m_step = DraftStep.MATCHMAKING;
    }

    /// <summary>
    /// The server's answer goes through OnDraftStateEvent, where a step other than MATCHMAKING
    /// switches the sub-state back.
    /// </summary>
    public void ExitMatchMaking()
    {
      // reset with DraftState
      m_frame.GetDraftStateCmd();
    }

    public void StartFight()
    {
      // Skips the switch when the fight state is already current, so a repeated request does not
      // re-enter it.
      if (!(StateMachine.CurrentState is FightState))
      {
        Goto<FightState>();
      }
    }

    public void ExitDraft()
    {
      // Same guard, for leaving to the main menu.
      if (!(StateMachine.CurrentState is MainMenuState))
      {
        Goto<MainMenuState>();
      }
    }

    private IEnumerator OnDraftStateEvent(DraftStateEvent msg)
    {
      // Opening times are refreshed on every state message, but OnDraftOpenedStateChanged is not
      // raised from here.
      ComputeOpenState(msg.TimesCount, msg.TimesList);

      var step = msg.Step;
      // The first message always enters a sub-state; after that, only a change of step does. For
      // example, two DECK_BUILDING messages in a row enter DraftDeckBuildingState once and hand
      // the second message to UpdateState.
      if (!m_initialized || step != m_step)
      {
        DraftSubState state;
        switch (step)
        {
            case DraftStep.INTRODUCTION_VIDEO:
              state = GotoSubState<DraftIntroVideoState>();
            break;
            case DraftStep.ENTRANCE_PURCHASE:
            state = GotoSubState<DraftEntrancePurchaseState>();
            break;
          case DraftStep.GOD_CHOICE:
            state = GotoSubState<DraftGodChoiceState>();
            break;
          case DraftStep.DECK_BUILDING:
            var deckBuildingState = GotoSubState<DraftDeckBuildingState>();
            // The protocol god is converted to God by its integer value, and it is set before
            // Initialize runs.
            deckBuildingState.CurrentGod = (God)((int)msg.CurrentGod);
            state = deckBuildingState;
            break;
          case DraftStep.READY_TO_FIGHT:
            state = GotoSubState<DraftReadyToFightState>();
            break;
          case DraftStep.DRAFT_RESULT:
            state = GotoSubState<DraftResultState>();
            break;
          // An unknown step is logged and leaves m_step and m_initialized unchanged, so the next
          // message is compared against the old values again.
          default:
            UnityEngine.Debug.LogErrorFormat("[DraftState] Unhandled DraftStep {0}.", step);
            yield break;
        }
        yield return state.Initialize(msg);
        m_step = step;
        m_initialized = true;
      }
      else
      {
        // Same step: the current sub-state merges the new data itself.
        var state = m_subStateMachine.CurrentState;
        yield return state.UpdateState(msg);
      }
    }

    private IEnumerator OnDraftOpeningTimesEvent(DraftOpeningTimesEvent msg)
    {
      // The event below fires on every opening-times message, even when m_opened did not change or
      // the list was empty.
      ComputeOpenState(msg.TimesCount, msg.TimesList);
      OnDraftOpenedStateChanged.SafeInvoke(m_opened);
      yield break;
    }

    /// <summary>
    /// A successful purchase moves to god choice without waiting for a DraftStateEvent, so
    /// Initialize receives null. Recording GOD_CHOICE sends a later GOD_CHOICE state message to
    /// UpdateState instead of re-entering.
    /// </summary>
    private IEnumerator OnDraftPurchasedEvent(DraftPurchasedEvent msg)
    {
      if (msg.Success)
      {
        var state = GotoSubState<DraftGodChoiceState>();
        yield return state.Initialize(null);
        m_step = DraftStep.GOD_CHOICE;
        m_initialized = true;
      }
      else if (msg.HasError)
      {
        // Errors are shown only by the entrance sub-state; one arriving while another sub-state is
        // current is logged and dropped. A failure with no error set does nothing.
        var state = m_subStateMachine.CurrentState as DraftEntrancePurchaseState;
        if (null == state)
        {
          UnityEngine.Debug.LogError(
            "[DraftState] OnDraftPurchaseEvent received outside of DraftEntrancePurchaseState.");
          yield break;
        }
        state.OnDraftPurchaseError(msg.Error);
      }
    }

    private IEnumerator OnGameCreationStatusEvent(GameCreationStatusEvent evt)
    {
      // Relays the server's game-creation progress to the public events; any status not listed is
      // ignored.
      switch (evt.Status)
      {
        case GameCreationStatusEvent.Types.CreationStatus.SEARCHING_OPPONENT:
          OnDraftGameSearchingOpponent.SafeInvoke();
          break;
        case GameCreationStatusEvent.Types.CreationStatus.CREATED:
          OnDraftGameCreated.SafeInvoke();
          break;
        case GameCreationStatusEvent.Types.CreationStatus.CANCELLED:
          OnDraftGameCancelled.SafeInvoke();
          break;
        case GameCreationStatusEvent.Types.CreationStatus.ERROR:
          // The error id becomes a Guid used both for the logged message and for listeners. The
          // i18n key is passed only when the message carries one, otherwise null.
          var errorId = evt.ErrorId.ToGuid();
          UnityEngine.Debug.LogErrorFormat("[DraftState] Error creating game: {0}", AppErrors.GetMessage(errorId));
          OnDraftGameError.SafeInvoke(errorId, evt.HasErrorI18NKey ? evt.ErrorI18NKey : null);
          break;
      }
      yield break;
    }

    private void ComputeOpenState(int count, IList<OpeningTime> timesList)
    {
      // A count of zero keeps the previously cached windows and m_opened unchanged instead of
      // clearing them.
      if (count == 0)
      {
        return;
      }

      // A non-empty list replaces the whole cache.
      m_openingTimes.Clear();
      foreach (var times in timesList)
      {
        var ots = new OpeningTimeSpan(times);
        m_openingTimes.Add(ots);
      }

      var now = DateTime.UtcNow;
      var currentDayofWeek = now.DayOfWeek;
      // Seconds since UTC midnight, from 0 to 86399. For example, 13:05:30 gives 30 + 5*60 +
      // 13*3600 = 47130, which is compared against each window's second values.
      var currentSecond = (uint)(now.Second + now.Minute * 60 + now.Hour * 3600);

      var opened = false;
      foreach (var openingTimeSpan in m_openingTimes)
      {
        if (openingTimeSpan.Matches(currentDayofWeek, currentSecond))
        {
          opened = true;
          break;
        }
      }

      if (m_opened != opened)
      {
        m_opened = opened;
      }
    }

    /// <summary>
    /// Picks the window whose start comes soonest from now in UTC, comparing starts only. While the
    /// draft is open, the text therefore names an upcoming start, not the window that is currently
    /// running.
    /// </summary>
    public string GetNextOpeningText()
    {
      var now = DateTime.UtcNow;
      var currentDayofWeek = now.DayOfWeek;
      var currentSecond = (uint)(now.Second + now.Minute * 60 + now.Hour * 3600);

      // Each real result is at most one week (604800 s), so nextIndex stays -1 only when no
      // windows are cached, which yields the indefinitely-closed text.
      var secondsUntilNext = uint.MaxValue;
      var nextIndex = -1;
      for (int i = 0, count = m_openingTimes.Count; i < count; i++)
      {
        var openingTimeSpan = m_openingTimes[i];
        var seconds = openingTimeSpan.GetSecondsUntilNextOccurence(currentDayofWeek, currentSecond);
        if (seconds < secondsUntilNext)
        {
          secondsUntilNext = seconds;
          nextIndex = i;
        }
      }

      if (nextIndex != -1)
      {
        var occurenceTime = now + TimeSpan.FromSeconds(secondsUntilNext);
        var occurenceLocal = occurenceTime.ToLocalTime();
        var occurenceLocalDayOfWeek = occurenceLocal.DayOfWeek;
        string day;
        // The chosen moment is converted to local time: if it falls on today's local date it reads
        // as today, otherwise as its local weekday name.
        if (occurenceLocal.Date == now.ToLocalTime().Date)
        {
          day = GameSingleton.GetText(i18nTextKey.UI_DRAFT_TODAY);
        }
        else
        {
          switch (occurenceLocalDayOfWeek)
          {
            case DayOfWeek.Sunday:
              day = GameSingleton.GetText(i18nTextKey.UI_DRAFT_SUNDAY);
              break;
            case DayOfWeek.Monday:
              day = GameSingleton.GetText(i18nTextKey.UI_DRAFT_MONDAY);
              break;
            case DayOfWeek.Tuesday:
              day = GameSingleton.GetText(i18nTextKey.UI_DRAFT_TUESDAY);
              break;
            case DayOfWeek.Wednesday:
              day = GameSingleton.GetText(i18nTextKey.UI_DRAFT_WEDNESDAY);
              break;
            case DayOfWeek.Thursday:
              day = GameSingleton.GetText(i18nTextKey.UI_DRAFT_THURSDAY);
              break;
            case DayOfWeek.Friday:
              day = GameSingleton.GetText(i18nTextKey.UI_DRAFT_FRIDAY);
              break;
            case DayOfWeek.Saturday:
              day = GameSingleton.GetText(i18nTextKey.UI_DRAFT_SATURDAY);
              break;
            default:
              throw new Exception("The Earth has deorbited and we're all going to die. But we have 8 days in a week which is nice.");
          }
        }

        // Zero-padded, so 9:05 gives "09" and "05".
        var hour = occurenceLocal.Hour.ToString("00");
        var minute = occurenceLocal.Minute.ToString("00");
        return GameSingleton.GetText(i18nTextKey.UI_DRAFT_NEXT_OPENING_DATE, day, hour, minute);
      }
      else
      {
        return GameSingleton.GetText(i18nTextKey.UI_DRAFT_INDEFINITELY_CLOSED);
      }
    }

    /// <summary>
    /// Phase from victories alone: 10 or more gives 4, 7 to 9 gives 3, 4 to 6 gives 2, 1 to 3 gives
    /// 1, and anything lower gives 0.
    /// </summary>
    public static int GetRewardPhase(int victoryCount)
    {
      if (victoryCount >= 10)
      {
        return 4;
      }

      if (victoryCount >= 7)
      {
        return 3;
      }

      if (victoryCount >= 4)
      {
        return 2;
      }

      if (victoryCount >= 1)
      {
        return 1;
      }

      return 0;
    }

    /// <summary>
    /// Uses the same victory thresholds, but each phase also needs 3, 6, 9 or MaxFightCount fights
    /// done. For example, 8 wins after 8 fights fails the 7-and-9 test, passes 4-and-6, and returns
    /// 2.
    /// </summary>
    public static int GetRewardPhase(int doneFightCount, int victoryCount)
    {
      if (victoryCount >= 10 && doneFightCount >= MaxFightCount)
      {
        return 4;
      }

      if (victoryCount >= 7 && doneFightCount >= 9)
      {
        return 3;
      }

      if (victoryCount >= 4 && doneFightCount >= 6)
      {
        return 2;
      }

      if (victoryCount >= 1 && doneFightCount >= 3)
      {
        return 1;
      }

      return 0;
    }

    /// <summary>
    /// One weekly window built from a protocol OpeningTime, stored as a start and an end, each a
    /// weekday plus seconds.
    /// </summary>
    private class OpeningTimeSpan
    {
      private class OpeningTime
      {
        public DayOfWeek dayOfWeek;
        public uint seconds;

        public OpeningTime(DateAndTime dt)
        {
          // The protocol weekday is cast straight to DayOfWeek, so it must use the same numbering,
          // with Sunday as 0.
          this.dayOfWeek = (DayOfWeek)dt.WeekDay;
          this.seconds = dt.UtcTimeInSec;
        }
      }

      private OpeningTime m_from;
      private OpeningTime m_to;

      public OpeningTimeSpan(Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime ot)
      {
        this.m_from = new OpeningTime(ot.From);
        this.m_to = new OpeningTime(ot.To);
      }

      public DayOfWeek StartDay
      {
        get
        {
          return m_from.dayOfWeek;
        }
      }

      public uint StartTime
      {
        get
        {
          return m_from.seconds;
        }
      }

      /// <summary>
      /// Tests whether a moment of the week lies in [start, end). A window that starts and ends on
      /// the same day compares seconds only; on the start or end day only that boundary's second
      /// matters; any other day is judged by where it falls between the two weekdays.
      /// </summary>
      public bool Matches(DayOfWeek currentDayOfWeek, uint currentSecond)
      {
        var current = (int)currentDayOfWeek;
        var from = (int)m_from.dayOfWeek;
        var to = (int)m_to.dayOfWeek;

        if (from == to)
        {
          // opened only some time the day of the week
          // [ 0 0 0 1 1 1 1 0 0 0 ]
          return current == from && currentSecond >= m_from.seconds && currentSecond < m_to.seconds;
        }

        if (current == from)
        {
          // opened only from some time the day of the week and after
          // [ 0 1 1 1 1 1 1 1 1 1 ]
          return currentSecond >= m_from.seconds;
        }

        if (current == to)
        {
          // opened only until some time the day of the week and before
          // [ 1 1 1 1 1 1 1 1 1 0 ]
          return currentSecond < m_to.seconds;
        }

        // Days strictly between from and to give a value in (0, 1). When to < from the window
        // wraps past Saturday, so lying outside that range means lying inside the window. For
        // example, Friday(5) to Monday(1) on Sunday(0) gives (0-5)/(1-5) = 1.25, which is outside,
        // so it matches; Wednesday gives 0.5 and does not.
        var normalizedCurrent = (current - from) / (float)(to - from);
        var isNormalizedCurrentOutsideRange = normalizedCurrent <= 0 || normalizedCurrent >= 1;
        return isNormalizedCurrentOutsideRange == (to < from);
      }

      /// <summary>
      /// Seconds until the window's start next occurs, at most one week; the end is ignored.
      /// </summary>
      public uint GetSecondsUntilNextOccurence(DayOfWeek currentDayOfWeek, uint currentSecond)
      {
        var current = (int)currentDayOfWeek;
        var from = (int)m_from.dayOfWeek;

        if (current == from)
        {
          if (m_from.seconds >= currentSecond)
          {
            return m_from.seconds - currentSecond;
          }
          // The start has already passed today: one week (604800 s) minus the time elapsed since
          // it.
          return 7 * 24 * 60 * 60 - (currentSecond - m_from.seconds);
        }

        // Days ahead to the start weekday, 1 to 6 here. For example, Monday at 22:00 (79200) to a
        // Wednesday start at 3600 is 2 days, giving 7200 + 86400 + 3600 = 97200 s, which is
        // Wednesday 01:00.
        var distanceFromOccurence = (from - current + 7) % 7;
        uint distanceInSeconds = (
          + (24 * 60 * 60 - currentSecond)
          + (uint)((distanceFromOccurence - 1) * 24 * 60 * 60)
          + m_from.seconds
        );
        return distanceInSeconds;
      }
    }

    /// <summary>
    /// Read-only record of one fight, built from the server's fight entry or from explicit values.
    /// </summary>
    public class FightResult
    {
      public readonly bool allIn;
      public readonly uint duration;
      public readonly string opponent;
      public readonly int tokensModification;
      public readonly uint turns;
      public readonly bool win;

      public FightResult(DraftStateEvent.Types.Fight source)
      {
        allIn = source.AllIn;
        duration = source.DurationInSeconds;
        opponent = source.Opponent;
        tokensModification = source.TokensModification;
        turns = source.Turns;
        win = source.Win;
      }

      public FightResult(bool win, bool allIn, uint duration, uint turns, string opponent, int tokensModification)
      {
        this.allIn = allIn;
        this.duration = duration;
        this.opponent = opponent;
        this.tokensModification = tokensModification;
        this.turns = turns;
        this.win = win;
      }
    }

    /// <summary>
    /// Base for each draft step's screen. DraftState sets MainState when switching to it,
    /// Initialize runs when its step is entered, and UpdateState receives later messages for the
    /// same step.
    /// </summary>
    public abstract class DraftSubState : SubStateBehaviour<DraftSubState>
    {
      protected DraftState m_mainState;

      public DraftState MainState
      {
        get
        {
          return m_mainState;
        }
        set
        {
          m_mainState = value;
        }
      }

      public DraftFrame Frame
      {
        get
        {
          // Reads the owner's private frame, which nesting allows; it needs MainState to be set.
          return m_mainState.m_frame;
        }
      }

      public abstract IEnumerator Initialize(DraftStateEvent msg);
      public abstract IEnumerator UpdateState(DraftStateEvent msg);
    }

    /// <summary>
    /// Gives AddComponent in CreateSubStateMachine a concrete, non-generic component type.
    /// </summary>
    [UsedImplicitly]
    private class DraftSubStateMachine : SubStateMachine<DraftSubState> { }

    /// <summary>
    /// These public entry points run the private handlers on a supplied message without going
    /// through the network.
    /// </summary>
    public IEnumerator SimulateOnDraftStateEvent(DraftStateEvent msg)
    {
      return OnDraftStateEvent(msg);
    }

    /// <summary>
    /// This overload takes a purchase message and runs the purchase handler, just as
    /// SimulateOnDraftPurchasedEvent does.
    /// </summary>
    public IEnumerator SimulateOnDraftStateEvent(DraftPurchasedEvent msg)
    {
      return  OnDraftPurchasedEvent(msg);
    }

    public IEnumerator SimulateOnDraftPurchasedEvent(DraftPurchasedEvent msg)
    {
      return OnDraftPurchasedEvent(msg);
    }

    public IEnumerator SimulateOnGameCreationStatusEvent(GameCreationStatusEvent evt)
    {
      return OnGameCreationStatusEvent(evt);
    }
  }
}
