/*
 * Top-level dungeon menu state. On entry it creates a child sub-state machine, opens a server
 * frame whose dungeon events are queued to coroutine handlers, loads the dungeon UI and the card
 * preview, and then requests the player's dungeon states. The model is reached through the player
 * profile. Screen changes go through GotoStep, which writes the model's Step, and GotoSubState
 * maps that step to one of five sub-state classes. Sub-states reach back here through
 * DungeonSubState helpers that search their parents for this component. Terminate undoes Enter in
 * turn: events, sub-states, preview, main UI, then the frame.
 */
using System;
using System.Collections;
using System.Linq;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Datas.Dungeons;
using Assets.Code.Game.Main.MainStates.DungeonSubStates;
using Assets.Code.Game.UI.Dungeon;
using Assets.Code.Game.UI.Dungeon.Tooltip;
using Assets.Code.Network;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class DungeonState : MainStateBehaviour
    {
        private DungeonUI m_ui;
        private DungeonCardsPreviewUI m_cardsPreview;

        /// <summary>
        /// Reached by sub-states through GetFrame.
        /// </summary>
        private DungeonFrame m_frame;
        /// <summary>
        /// Null before Enter and after Terminate; while null, GotoSubState does nothing.
        /// </summary>
        private SubStateMachine m_subStateMachine;

        /// <summary>
        /// Read through the current player profile on every access instead of being cached here.
        /// </summary>
        public DungeonStateModel DungeonStateModel
        {
            get { return OmgMain.PlayerProfile.DungeonStateModel; }
        }

        public override IEnumerator Enter()
        {
            // The machine must exist before the states reply arrives, because GotoSubState returns
            // early without it.
            CreateSubStateMachine();

            m_frame = new DungeonFrame(OmgMain.Connection);
            m_frame.WhenReceiveEnqueue<Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent>(OnDungeonRoomEntryBuyEvent);
            m_frame.WhenReceiveEnqueue<Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent>(OnDungeonStatesEvent);
            m_frame.WhenReceiveEnqueue<Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent>(OnDungeonRoomCardsBuyEvent);

            var uiCreator = UICreator.Instance;
            uiCreator.TopUI.GameMenu.setState(GameMenuUI.State.Menu);

            yield return uiCreator.CreateUIAsync<DungeonUI>(ResourcesLoader.UIMenu.Dungeon_DungeonUI, UICreator.CanvasLevel.Standard);

            m_ui = uiCreator.GetUI<DungeonUI>(ResourcesLoader.UIMenu.Dungeon_DungeonUI);
            m_ui.Tooltip.Init(DungeonStateModel);

            yield return uiCreator.CreateUIAsync<DungeonCardsPreviewUI>(ResourcesLoader.UIMenu.Dungeon_DungeonCardsPreviewUI, UICreator.CanvasLevel.Standard);
            m_cardsPreview = uiCreator.GetUI<DungeonCardsPreviewUI>(ResourcesLoader.UIMenu.Dungeon_DungeonCardsPreviewUI);
            // Kept hidden until one of the progression clicks fills it and opens it.
            m_cardsPreview.gameObject.SetActive(false);

            // Register events
            RegisterUIEvents();
            RegisterGlobalEvents();
            // Attaches the card-collection handler again whenever a profile is loaded.
            OmgMain.OnPlayerProfileLoaded += RegisterGlobalEvents;

            // Asked once m_ui is set: the reply drives the first sub-state through
            // OnDungeonStatesEvent, which ignores a reply that comes before.
            m_frame.GetDungeonStatesCmd();

            yield return m_ui.OpenCoroutine();
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
        {
            // Unregister events
            UnregisterUIEvents();
            UnregisterGlobalEvents();
            OmgMain.OnPlayerProfileLoaded -= RegisterGlobalEvents;


            // Sub-states are stopped before the UIs they use are closed and released.
            yield return StopSubStateMachine(transition);

            // Close popup UIs
            if (m_cardsPreview != null)
            {
                // With a transition, this waits for the preview's close animation; without one, it
                // closes at once.
                if (transition)
                {
                    yield return StartCoroutine(m_cardsPreview.CloseCoroutine());
                }
                else
                {
                    m_cardsPreview.Close();
                }
                UICreator.Instance.UnloadUI(m_cardsPreview);
                m_cardsPreview = null;
            }

            if (m_ui != null)
            {
                yield return CloseUI(m_ui, transition);
                m_ui = null;
            }

            // The frame is disposed last, after every UI that could send commands is gone.
            Dispose(ref m_frame);
        }

        #region Sub state machine
        /// <summary>
        /// Base class for the five dungeon screens. GetDungeonState searches upward from the
        /// sub-state's transform, so it finds this state only while the sub-state sits under it in
        /// the hierarchy.
        /// </summary>
        public abstract class DungeonSubState : StateBehaviour<DungeonSubState>
        {
            [UsedImplicitly]
            protected DungeonSubState()
            {
            }

            protected DungeonState GetDungeonState()
            {
                return transform.GetComponentInParent<DungeonState>();
            }

            protected DungeonFrame GetFrame()
            {
                return GetDungeonState().m_frame;
            }

            protected DungeonUI GetDungeonUI()
            {
                // Looks the UI up through UICreator rather than reading DungeonState.m_ui.
                return UICreator.Instance.GetUI<DungeonUI>(ResourcesLoader.UIMenu.Dungeon_DungeonUI);
            }
        }

        [UsedImplicitly]
        private class SubStateMachine : StateMachine<DungeonSubState>
        {
        }

        private void CreateSubStateMachine()
        {
            var go = new GameObject("SubStateMachine");
            // Parented under this object, so the machine sits inside the hierarchy that
            // GetDungeonState searches upward.
            go.transform.SetParent(transform, false);

            m_subStateMachine = go.AddComponent<SubStateMachine>();
        }

        private S GotoSubstate<S>() where S : DungeonSubState
        {
            // When the current state is already S, it is returned without a new Goto. For example,
            // GotoStep(DeckSelection) while already on that screen leaves it running instead of
            // restarting it.
            if (m_subStateMachine.CurrentState is S)
            {
                return m_subStateMachine.CurrentState as S;
            }

            return m_subStateMachine.Goto<S>();
        }

        private IEnumerator StopSubStateMachine(bool transition)
        {
            if (m_subStateMachine != null)
            {
                yield return m_subStateMachine.Terminate(transition);
                m_subStateMachine = null;
            }
        }
        #endregion

        public void UpdateDungeonSubState()
        {
            if (m_ui != null)
            {
                // Clears the dungeon UI's wait-for-server display before switching screens.
                m_ui.StopWaitingServerMessage();
            }
            GotoSubState(DungeonStateModel.Step);
        }

        private void GotoSubState(DungeonStep step)
        {
            if (m_subStateMachine == null)
            {
                return;
            }
            switch (step)
            {
            case DungeonStep.ShowIntro:
                GotoSubstate<DungeonShowIntroState>();
                break;
            case DungeonStep.DungeonSelection:
                GotoSubstate<DungeonSelectionState>();
                break;
            case DungeonStep.RoomSelection:
                GotoSubstate<DungeonRoomSelectionState>();
                break;
            case DungeonStep.RoomSelected:
                GotoSubstate<DungeonRoomSelectedState>();
                break;
            case DungeonStep.DeckSelection:
                GotoSubstate<DungeonDeckSelectionState>();
                break;
            default:
                // A step with no screen of its own, such as a new enum value, throws here.
                throw new ArgumentOutOfRangeException("Step not handled: " + step);
            }
        }

        private void RegisterUIEvents()
        {
            m_ui.OnReturnClick += OnReturnClick;
            m_ui.OnDungeonProgressionClick += OnDungeonProgressionClick;
            m_ui.OnDungeonRoomProgressionClick += OnDungeonRoomProgressionClick;
            m_ui.OnDungeonSelectedProgressionClick += OnDungeonSelectedProgressionClick;
            m_ui.OnDungeonRoomBuy += OnDungeonRoomBuy;
            m_cardsPreview.OnBuyClick += OnCardBuyClick;
        }

        private void UnregisterUIEvents()
        {
            if (m_ui == null)
            {
                return;
            }

            m_ui.OnReturnClick -= OnReturnClick;
            m_ui.OnDungeonProgressionClick -= OnDungeonProgressionClick;
            m_ui.OnDungeonRoomProgressionClick -= OnDungeonRoomProgressionClick;
            m_ui.OnDungeonSelectedProgressionClick -= OnDungeonSelectedProgressionClick;
            m_cardsPreview.OnBuyClick -= OnCardBuyClick;
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= OnCardCollectionUpdate;
        }

        private void RegisterGlobalEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate += OnCardCollectionUpdate;
        }

        private void UnregisterGlobalEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= OnCardCollectionUpdate;
        }

        private IEnumerator OnDungeonStatesEvent([NotNull] Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent msg)
        {
            // Replies that arrive before Enter has set m_ui, or after Terminate has cleared it,
            // are ignored.
            if (m_ui == null)
            {
                yield break;
            }

            // A reply without a bought room id stores room 0 as BoughtRoom.
            DungeonStateModel.BoughtRoom = (DungeonRoomId)(msg.HasBoughtRoomId ? msg.BoughtRoomId : 0);
            DungeonStateModel.SetRooms(msg.RoomsData, msg.RoomsDoneList.Select(i => new DungeonRoomId(i)));

            // The checks run in priority order: intro not seen, then room bought, then no room
            // selected, then room list. For example, returning from deck building with Step set to
            // DeckSelection and bought room 7 sets SelectedRoom to 7 and stays on DeckSelection;
            // with any other Step it goes to RoomSelected.
            if (msg.IntroVideoSeen == false)
            {
                GotoStep(DungeonStep.ShowIntro);
            }
            else if (msg.HasBoughtRoomId)
            {
                DungeonStateModel.SelectedRoom = (DungeonRoomId)msg.BoughtRoomId;
                GotoStep(DungeonStateModel.Step == DungeonStep.DeckSelection ? DungeonStep.DeckSelection : DungeonStep.RoomSelected);

            }
            else if (DungeonStateModel.HasSelectedRoom == false)
            {
                GotoStep(DungeonStep.DungeonSelection);
            }
            else
            {
                GotoStep(DungeonStep.RoomSelection);
            }
        }

        private IEnumerator OnDungeonRoomEntryBuyEvent([NotNull] Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent msg)
        {
            if (msg.Success)
            {
                // A successful purchase turns the selected room into the bought one and opens deck
                // choice. A failure logs the error and leaves for the main menu.
                DungeonStateModel.BoughtRoom = DungeonStateModel.SelectedRoom;
                GotoStep(DungeonStep.DeckSelection);
            }
            else
            {
                UnityEngine.Debug.LogError(msg.Error);
                Goto<MainMenuState>();
            }
            yield break;
        }

        private IEnumerator OnDungeonRoomCardsBuyEvent([NotNull] Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent msg)
        {
            if (msg.Success)
            {
                // The server's room becomes the selected room, and its done flag is taken from the
                // reply. On failure, only the preview is refreshed.
                DungeonStateModel.SelectedRoom = new DungeonRoomId(msg.RoomId);
                var room = DungeonStateModel.GetSelectedRoom();
                if (room != null)
                {
                    room.IsDone = msg.RoomIsDone;
                }
                m_ui.Tooltip.OnEvent(DungeonTooltipType.DungeonCardBuy);
            }
            else
            {
                m_cardsPreview.BuyCardUpdate();
                UnityEngine.Debug.LogError(msg.Error);
            }
            yield break;
        }

        private void OnCardCollectionUpdate()
        {
            if (m_cardsPreview == null)
            {
                UnityEngine.Debug.LogError("cardPeveiw null WTF ?");
                return;
            }
            m_cardsPreview.BuyCardUpdate();
        }

        private void OnReturnClick()
        {
            // Deck choice steps back to the bought room's panel. Room selection with no pending
            // match summary steps back to dungeon selection. Any other case, including room
            // selection just after a match, clears the selected room and leaves for the main menu.
            if (m_subStateMachine.CurrentState is DungeonDeckSelectionState)
            {
                GotoStep(DungeonStep.RoomSelected);
            }
            else if (m_subStateMachine.CurrentState is DungeonRoomSelectionState && DungeonStateModel.LastMatchSummary == null)
            {
                DungeonStateModel.ResetSelectedRoom();
                GotoStep(DungeonStep.DungeonSelection);
            }
            else
            {
                DungeonStateModel.ResetSelectedRoom();
                Goto<MainMenuState>();
            }
        }

        private void OnDungeonProgressionClick(DungeonConfigAsset dungeonAsset)
        {
            m_cardsPreview.setInfo(dungeonAsset.Data.Rooms);
            m_cardsPreview.Open();
        }

        private void OnDungeonRoomProgressionClick(DungeonRoomData roomData, int roomIndex)
        {
            m_cardsPreview.setInfo(roomData, roomIndex, true);
            m_cardsPreview.Open();
        }

        private void OnDungeonSelectedProgressionClick(DungeonRoomData roomData, int roomIndex)
        {
            m_cardsPreview.setInfo(roomData, roomIndex, false);
            m_cardsPreview.Open();
        }


        private void OnDungeonRoomBuy(DungeonRoomId obj)
        {
            var roomId = new DungeonRoomId(obj.Value);
            // Both ids are set from a copy before the server answers; OnDungeonRoomEntryBuyEvent
            // then confirms them or leaves the state.
            DungeonStateModel.BoughtRoom = DungeonStateModel.SelectedRoom = roomId;

            m_frame.BuyDungeonRoomEntryCmd(obj);
        }

        private void OnCardBuyClick(DungeonRoomData obj)
        {
            m_frame.BuyDungeonRoomCardsCmd(obj.RoomId);
        }

        public void TriggerTooltip(DungeonTooltipType type)
        {
            m_ui.Tooltip.OnEvent(type);
        }

        public void GotoFightState()
        {
            Goto<FightState>();
        }

        /// <summary>
        /// Single path used by sub-states to change screens: the model's Step is written first,
        /// then the matching sub-state is entered.
        /// </summary>
        public void GotoStep(DungeonStep step)
        {
            DungeonStateModel.Step = step;
            UpdateDungeonSubState();
        }

        public void ForceStep(DungeonStep step)
        {
        }
    }
}
