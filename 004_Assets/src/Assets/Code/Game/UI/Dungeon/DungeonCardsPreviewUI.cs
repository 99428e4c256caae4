/*
 * Modal preview of dungeon room cards with two modes. In one mode a single room is shown with a
 * buy panel; in the other several rooms are shown read-only. setInfo fills the room panels from
 * one CardViewPool owned here and shared with the zoom view. Open delays the base open animation
 * by two frames through a coroutine on the game singleton. A buy click blocks input and raises
 * OnBuyClick with the selected room, and BuyCardUpdate then refreshes the counts with effects and
 * lifts the blocker. A card click in any room opens the zoom view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.UI.Dungeon
{
    public class DungeonCardsPreviewUI : AnimatedMenu
    {
        public enum Mode
            {
            None,
            One,
            Multiple
            }

        [SerializeField]		private Text m_title = null;
        [SerializeField]		private Button m_returnButton = null;
        [SerializeField]		private Button m_returnButtonMobile = null;
        [SerializeField]		private GameObject m_background = null;

        [SerializeField]		private GameObject m_buyFxButtonPrefab = null;
        [SerializeField]		private GameObject m_waitServerBlocker = null;

        [SerializeField]		private DungeonRoomCards[] m_dungeonRooms = null;
        [Header("Buy Stuff")]
        [SerializeField]		protected GameObject m_buyInfoDummy = null;
        [SerializeField]		private Button m_buyButton = null;
        [SerializeField]		protected Text m_buyInfoText = null;
        [SerializeField]		protected Text m_buyCostText = null;
        [SerializeField]		protected Image m_buyLeftImage = null;
        [SerializeField]		protected Image m_buyRightImage = null;

        [Header("Card Zoom")]
        [SerializeField]		protected DungeonCardPreviewZoom m_cardZoom = null;

        [HideInInspector]
        [SerializeField]
        private UnityEvent OnOpenLeftSound;
        [HideInInspector]
        [SerializeField]
        private UnityEvent OnOpenCenterSound;
        [HideInInspector]
        [SerializeField]
        private UnityEvent OnOpenRightSound;
        [HideInInspector]
        [SerializeField]
        private UnityEvent OnCloseSound;
        /// <summary>
        /// Chosen in setInfo from the room's position and played by Open, so setInfo must run
        /// before Open.
        /// </summary>
        private UnityEvent m_openSound;
        
        /// <summary>
        /// Stays None until the first setInfo; the buy handler and UpdateBuyButtonState act only in
        /// Mode.One.
        /// </summary>
        private Mode m_mode = Mode.None;
        /// <summary>
        /// Panel index used in Mode.One; when roomSelection is false it is 1, whatever the room's
        /// position.
        /// </summary>
        private int m_roomIndex = 0;
        private CardViewPool m_cardViewPool = null;


        public event Action<DungeonRoomData> OnBuyClick;
        /// <summary>
        /// Started on GameSingleton rather than on this component, so it is stopped explicitly in
        /// Open and in OnDestroy.
        /// </summary>
        private Coroutine m_delayOpenCoroutine = null;


        protected override void Awake()
            {
            base.Awake();

            // The pool lives as long as this menu, and OnDestroy destroys it.
            m_cardViewPool = new CardViewPool("DungeonCardPreviewPool_cardView");
            }


        private void OnDestroy()
            {
            if(m_cardViewPool != null)
                {
                m_cardViewPool.destroy();
                }

            // HasInstance is checked first because the singleton may no longer exist while this
            // object is being destroyed.
            if(m_delayOpenCoroutine != null && GameSingleton.HasInstance)
                {
                GameSingleton.Instance.StopCoroutine(m_delayOpenCoroutine);
                m_delayOpenCoroutine = null;
                }
            }

        public override void Open()
        {
            //Open wait two frames to be fully set (have all cardview open before setting up cards)
            gameObject.SetActive(true);
            
            // Cancels a pending delayed open so that repeated Open calls lead to a single
            // base.Open.
            if(m_delayOpenCoroutine != null)
            {
                GameSingleton.Instance.StopCoroutine(m_delayOpenCoroutine);
                m_delayOpenCoroutine = null;
            }

            m_delayOpenCoroutine = GameSingleton.Instance.StartCoroutine(delayOpenCoroutine());

            // The open sound plays at once, two frames before the base open runs.
            m_openSound.SafeInvoke();
        }

        public override void Close()
		{
			base.Close();
			//Play sound
			OnCloseSound.SafeInvoke();
		}


        private IEnumerator delayOpenCoroutine()
            {
            yield return null;
            yield return null;
            base.Open();
            // Cleared so that Open and OnDestroy don't try to stop a coroutine that has finished.
            m_delayOpenCoroutine = null;
            }

        // Use this for initialization
        void Start()
        {
            // Ignored outside Mode.One. Otherwise it spawns a button effect, shows the server
            // blocker and disables the button until BuyCardUpdate re-evaluates it.
            m_buyButton.onClick.AddListener(() =>
            {
                if(m_mode != DungeonCardsPreviewUI.Mode.One)
                    {
                    return;
                    }

                GameObject fxButton = Instantiate(m_buyFxButtonPrefab);
                fxButton.transform.SetParent(m_buyButton.transform, false);

                m_waitServerBlocker.gameObject.SetActive(true);
                m_buyButton.interactable = false;

                // Raises the event with the room stored in the selected panel.
                OnBuyClick.SafeInvoke(m_dungeonRooms[m_roomIndex].Room);
            });

            m_background.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, (BaseEventData e) =>
            {
                Close();
            });

            // Mobile UI swaps in a separate return button, and only the visible button is wired; a
            // background click closes the menu in both cases.
            if(PlayerPreferences.UseMobileUI)
                {
                m_returnButton.gameObject.SetActive(false);
                m_returnButtonMobile.gameObject.SetActive(true);
                m_returnButtonMobile.onClick.AddListener(() =>
                {
                    Close();
                });
                }
            else
                {
                m_returnButton.onClick.AddListener(() =>
                {
                    Close();
                });
                }

            for (int i = 0; i < m_dungeonRooms.Length; i++)
                {
                // Subscribed once here; each room relays clicks from its DungeonCards.
                m_dungeonRooms[i].OnCardClick += onCardClick;
                }

            // The blocker and the zoom view start hidden.
            m_waitServerBlocker.gameObject.SetActive(false);
            m_cardZoom.gameObject.SetActive(false);
        }
        
        /// <summary>
        /// Single-room mode. When roomSelection is false the room goes into panel 1 and the buy
        /// panel is hidden. The level title still uses roomIndex + 1.
        /// </summary>
        public void setInfo(DungeonRoomData room, int roomIndex, bool roomSelection)
        {
            m_mode = Mode.One;

            // Returns every pooled view before rebinding, since DungeonCards.setInfo doesn't
            // release the views it held before.
            m_cardViewPool.releaseAllItem();
   
            m_roomIndex = roomSelection ? roomIndex : 1;
            m_buyCostText.text = room.CardsKamaCost.ToString();
                       
            m_buyInfoDummy.gameObject.SetActive(roomSelection);
            m_title.gameObject.SetActive(false);

            for (int i = 0; i < m_dungeonRooms.Length; i++)
                {
                if (i == m_roomIndex)
                    {
                    m_dungeonRooms[i].gameObject.SetActive(true);
                    m_dungeonRooms[i].setInfo(room, roomIndex + 1, m_cardViewPool);
                    }
                else
                    {
                    m_dungeonRooms[i].gameObject.SetActive(false);
                    }
                }

            //Set pos of buyPanel
            RectTransform transBuyInfoDummy = m_buyInfoDummy.transform as RectTransform;
            RectTransform transDungeons = m_dungeonRooms[m_roomIndex].transform as RectTransform;

            // Offset that puts the buy panel beside the room: half the panel width plus a 20 gap
            // plus half the room width. A 200-wide panel and a 300-wide room give 100 + 20 + 150 =
            // 270. Panels at index 2 or above get it on the left (negative), the others on the
            // right, with the matching arrow image.
            float decalage = transBuyInfoDummy.rect.width / 2f + 20f + transDungeons.rect.width / 2f;
            if(m_roomIndex > 1)
                {
                decalage = -decalage;
                }

            m_buyLeftImage.gameObject.SetActive(m_roomIndex <= 1);
            m_buyRightImage.gameObject.SetActive(m_roomIndex > 1);

            // Reparented under the room panel so the offset is measured from that panel.
            transBuyInfoDummy.transform.SetParent(transDungeons, false);
            transBuyInfoDummy.anchoredPosition = new Vector2(decalage, transBuyInfoDummy.anchoredPosition.y);
            
            // Counts must refresh first, because UpdateBuyButtonState reads IsComplete, which
            // UpdateCardsCount sets.
            UpdateCardCount(false);
            UpdateBuyButtonState();


            // Picks the sound from the position relative to the middle. With 3 panels the middle
            // is 1, so room index 0 is left, 1 is center and 2 is right.
            int middleRoomIndex = m_dungeonRooms.Length / 2;
            if(roomIndex < middleRoomIndex)
                {
                m_openSound = OnOpenLeftSound;
                }
            else if(roomIndex > middleRoomIndex)
                {
                m_openSound = OnOpenRightSound;
                }
            else
                {
                m_openSound = OnOpenCenterSound;
                }
        }

        /// <summary>
        /// Multi-room mode fills panels in order with 1-based numbers and hides the unused ones.
        /// The buy panel is hidden, so UpdateBuyButtonState returns early.
        /// </summary>
        public void setInfo(List<DungeonRoomData> dungeons)
            {
            m_mode = Mode.Multiple;
            m_cardViewPool.releaseAllItem();

            m_buyInfoDummy.gameObject.SetActive(false);
            m_title.gameObject.SetActive(true);

            m_title.text = GameSingleton.GetText(i18nTextKey.DUNGEON_CARD_PREVIEW_TITLE);

            for (int i = 0; i < dungeons.Count; i++)
                {
                if (i < m_dungeonRooms.Length)
                    {
                    DungeonRoomCards dungeonRoom = m_dungeonRooms[i];
                    dungeonRoom.gameObject.SetActive(true);
                    dungeonRoom.setInfo(dungeons[i], i + 1, m_cardViewPool);
                    }
                else
                    {
                    Debug.LogError("[DungeonCardsPreviewUI] can handle only : " +m_dungeonRooms.Length +" room");
                    }
                }

            // When there are more rooms than panels, this loop doesn't run.
            for (int i = dungeons.Count; i < m_dungeonRooms.Length; i++)
                {
                m_dungeonRooms[i].gameObject.SetActive(false);
                }



            UpdateCardCount(false);
            UpdateBuyButtonState();
            m_openSound = OnOpenCenterSound;
            }

        /// <summary>
        /// Runs after a purchase; withFx plays buy effects on the active cards and the blocker is
        /// lifted.
        /// </summary>
        public void BuyCardUpdate()
            {
            UpdateCardCount(true);
            UpdateBuyButtonState();
            m_waitServerBlocker.gameObject.SetActive(false);
            }

        private void UpdateCardCount(bool withFx = false)
            {
            for (int i = 0; i < m_dungeonRooms.Length; i++)
                {
                // Hidden panels are skipped because their data may be left over from an earlier
                // setInfo.
                if (m_dungeonRooms[i].gameObject.activeSelf)
                    {
                    m_dungeonRooms[i].UpdateCardsCount(withFx);
                    }
                }
            }

        private void UpdateBuyButtonState()
            {
            if(m_mode != DungeonCardsPreviewUI.Mode.One)
                {
                return;
                }

            bool isComplete = m_dungeonRooms[m_roomIndex].IsComplete;
            // The button is enabled only while the room is incomplete and the Kamas balance covers
            // CardsKamaCost.
            bool haveEnoughCoins = OmgMain.PlayerProfile.Kamas >= m_dungeonRooms[m_roomIndex].Room.CardsKamaCost;


            m_buyInfoText.text = GameSingleton.GetText(isComplete ? i18nTextKey.DUNGEON_CARD_PREVIEW_ALREADY_OWN_CARDS : i18nTextKey.DUNGEON_CARD_PREVIEW_BUY);
            m_buyButton.interactable = !isComplete && haveEnoughCoins;
            }

        /// <summary>
        /// Opens the zoom view for the clicked card, using the same shared pool.
        /// </summary>
        private void onCardClick(DungeonCards dungeonCard)
            {
            TradingCardAsset card = dungeonCard.TradingCardAsset;

            int cardAmount;
            if(!OmgMain.PlayerProfile.Cards.TryGetValue(card.Id, out cardAmount))
                cardAmount = 0;

            m_cardZoom.setInfo(card, m_cardViewPool);
            m_cardZoom.Open();
            }
        }
    }
