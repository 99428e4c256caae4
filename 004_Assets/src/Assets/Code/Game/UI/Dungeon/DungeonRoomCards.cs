/*
 * Panel for one room, holding a title, a description with the total count, border glows and a
 * fixed set of DungeonCards slots. setInfo resolves the room's card ids through GameSingleton,
 * sorts them by rarity and binds each one to a slot with the owned count and the rarity's maximum.
 * It then hides the spare slots. UpdateCardsCount recomputes from the profile, refreshes each
 * slot, sets IsComplete and writes the coloured total. IsComplete therefore holds only after that
 * call. Card clicks are relayed through OnCardClick.
 */
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using System.Linq.Expressions;
using System;
using System.Linq;

namespace Assets.Code.Game.UI.Dungeon
    {
    public class DungeonRoomCards : MonoBehaviour
        {
        [SerializeField]		private Text m_title = null;
        [SerializeField]		private Text m_description = null;

        [SerializeField]		private Image[] m_bordersGlow = null;

        [SerializeField]		private DungeonCards[] m_dungeonCards = null;

        [SerializeField]		private DungeonCardResources m_resources = null;
                                            
        private DungeonRoomData m_roomData = null;
        /// <summary>
        /// Stays false until UpdateCardsCount runs; after that it is true only when every active
        /// slot has reached its maximum.
        /// </summary>
        private bool m_isComplete = false;
        private int m_roomNumber = 0;

        public bool IsComplete
            {
            get
                {
                return m_isComplete;
                }
            }
        public DungeonRoomData Room
            {
            get
                {
                return m_roomData;
                }
            }

        public Action<DungeonCards> OnCardClick;

        // Use this for initialization
        public void Start()
            {
            for (int i = 0; i < m_dungeonCards.Length; i++)
                {
                // The lambda reads OnCardClick at click time, so handlers added after this Start
                // still receive clicks.
                m_dungeonCards[i].OnClick += (DungeonCards c) => OnCardClick.SafeInvoke(c);
                }
            }

        public void setInfo(DungeonRoomData room, int roomNumber, CardViewPool pool)
            {
            m_roomData = room;
            m_roomNumber = roomNumber;
            m_title.text = GameSingleton.GetText(i18nTextKey.DUNGEON_CARD_PREVIEW_LEVEL, roomNumber);


            // Sorting by rarity fixes which slot each card lands in; OrderBy is stable, so cards
            // of equal rarity keep the room's order.
            var cards = m_roomData.TradingCards
                .Select(x => GameSingleton.Instance.GetTradingCard(x))
                .OrderBy(x => x.CardData.Rarity)
                .ToList();

            for (int i = 0; i < cards.Count; i++)
                {
                if (i < m_dungeonCards.Length)
                    {
                    int maxCardCount = OmgMain.PlayerProfile.DungeonStateModel.GetMaxCardCountFor(cards[i].CardData.Rarity);
                    int cardCount = OmgMain.PlayerProfile.GetCardCount(cards[i].Id);

                    DungeonCards dungeonCard = m_dungeonCards[i];
                    // Receives the raw owned count, which may exceed the maximum; DungeonCards
                    // then shows the card as complete.
                    dungeonCard.setInfo(cards[i], cardCount, maxCardCount, pool);
                    dungeonCard.gameObject.SetActive(true);
                    }
                else
                    {
                    Debug.LogError("[DungeonCardsPreviewUI] can handle only : " + m_dungeonCards.Length + " cards");
                    }
                }

            for (int i = cards.Count; i < m_dungeonCards.Length; i++)
                {
                m_dungeonCards[i].gameObject.SetActive(false);
                }
            }

        public void UpdateCardsCount(bool withFx = false)
            {
            m_isComplete = true;
            int maxCardCountSum = 0;
            int currentCardCountSum = 0;
            
            // Walks only the slots left active by setInfo; hidden slots are skipped.
            for(int i = 0; i < m_dungeonCards.Length; i++)
                {
                DungeonCards dungeonCard = m_dungeonCards[i];
                if (!dungeonCard.gameObject.activeSelf)
                    continue;
                TradingCardAsset tradingCard = dungeonCard.TradingCardAsset; 

                int maxCardCount = OmgMain.PlayerProfile.DungeonStateModel.GetMaxCardCountFor(tradingCard.CardData.Rarity);
                int cardCount = OmgMain.PlayerProfile.GetCardCount(tradingCard.Id);

                maxCardCountSum += maxCardCount;
                // Per-card clamp. Owning 5 of a max-3 card and 0 of a max-2 card gives 3/5, not
                // 5/5, so extra copies can't make the room look complete.
                currentCardCountSum += Mathf.Min(cardCount, maxCardCount); //don't count extras

                dungeonCard.updateCardsCount(cardCount, maxCardCount, withFx);

                // Because of the clamp, this per-card test agrees with the sum test below. With no
                // active slots both sums are 0, and the room counts as complete.
                if(cardCount < maxCardCount)
                    m_isComplete = false;

                }

            bool allCards = currentCardCountSum >= maxCardCountSum;

            Color selectColor = allCards ? m_resources.m_allUnlockedColor : m_resources.m_someLockedColor;
            // ToHtmlStringRGBA returns the hex without '#', so the prefix is needed to form a
            // valid rich-text colour.
            string colorHex = "#" + ColorUtility.ToHtmlStringRGBA(selectColor); //#RRGGBBAA
            string colorCount = "<b><color="  + colorHex + ">" + currentCardCountSum + "/" + maxCardCountSum + "</color></b>";
            m_description.text = GameSingleton.GetText(i18nTextKey.DUNGEON_CARD_PREVIEW_DESCRIPTION, colorCount, m_roomNumber);

            for(int i=0;i<m_bordersGlow.Length;i++)
                {
                // The glows show only when the room is complete.
                m_bordersGlow[i].gameObject.SetActive(allCards);
                }
            }
        }
    }
