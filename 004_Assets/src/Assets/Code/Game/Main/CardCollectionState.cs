/*
 * Runs the card collection screen. It builds the collection window, fills it with the player's
 * cards, keeps it in step with profile changes, and passes buy, sell, auto-recycle and evolutive
 * XP requests to the profile synchronisation frame. Enter hooks the window, profile and quest
 * events, opens the window, then starts any pending tutorial step. Terminate removes those hooks,
 * reports the cards the player has seen, and closes the window. The tutorial steps chain through
 * window callbacks and coroutines that share m_cardUI and m_recycled, and CleanTuto is their
 * common exit.
 */
using System.Collections.Generic;

using System.Collections;

using Pelnerix.OMG.Network;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using System.Linq;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.UI.Collection;
using Assets.Art.UI.NewUI.Code.Common;
using Pelnerix.Framework.i18n;
using UnityEngine.UI;

namespace Assets.Code.Game.Main
{
    public class CardCollectionState : BaseCollectionState
    {
        private CardCollectionWindowUI	m_cardUI;
        /// <summary>
        /// Raised by TutoCrafting1 when an auto-recycle happens during the crafting tutorial.
        /// TutoCrafting2 reads it when the recycle window closes, so the crafting tip appears only
        /// after a real recycle. Nothing shown here sets it back to false.
        /// </summary>
        private bool                    m_recycled;
        
        public CardCollectionState() : base()
        {
            
        }
        
        public override IEnumerator Enter()
        {
            yield return base.Enter();
            yield return LoadCollectionMenu(0);
            
            var uiCreator = UICreator.Instance;
            // The window is created inactive. It stays hidden until its assets have loaded, the
            // card list is filled and Open is called.
            yield return uiCreator.CreateUIAsync<CardCollectionWindowUI>(ResourcesLoader.UIMenu.CardCollectionUI, UICreator.CanvasLevel.Standard, gameObjectActive : false);
            m_cardUI = uiCreator.GetUI<CardCollectionWindowUI>(ResourcesLoader.UIMenu.CardCollectionUI);
            m_cardUI.Init();
            m_cardUI.WaitForCardList = true;
            m_cardUI.OnCardBuy += onCardBuy;
			m_cardUI.OnCardSell += onCardSell;
			m_cardUI.OnAutoRecycle += onAutoRecycle;
			m_cardUI.OnEvolutiveCardBuyXp += onBuyEvolutiveCardXp;
			m_cardUI.OnClose += CleanTuto;
			// Handlers are attached to OmgMain.PlayerProfile now. They are attached again on every
			// profile load, so they follow whatever profile is current at that moment.
			RegisterEvents();
			OmgMain.OnPlayerProfileLoaded += RegisterEvents;
			
            QuestManagerUI questManagerUI = uiCreator.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI); //this can be null if quest disabled by the backend
            
            // This uses Unity's object truth test, so a missing or destroyed quest manager skips
            // these subscriptions.
            if (questManagerUI)
            {
	            questManagerUI.OnDisplayStarted += OnEvolutiveCardRewardsStarted;
	            questManagerUI.OnDisplayFinished += OnEvolutiveCardRewardsFinished;
            }
            
            // The window's assets must be loaded before SetCards runs in updateCardList. One more
            // frame passes before Open.
            yield return new WaitUIAssetLoadedRoutine().Execute(m_cardUI.gameObject);
            updateCardList();
            yield return null;
            m_cardUI.Open();
			OpenCollectionMenuUI();
            yield return null;

            // The tutorial starts last. Its coroutines still wait for hasFinishedOpening before
            // touching the window.
            Tutorial();
        }
        
        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
        {
            yield return base.Terminate(transition, nextState);
            
            QuestManagerUI questManagerUI = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI); //this can be null if quest disabled by the backend
            
            if (questManagerUI)
            {
	            questManagerUI.OnDisplayStarted -= OnEvolutiveCardRewardsStarted;
	            questManagerUI.OnDisplayFinished -= OnEvolutiveCardRewardsFinished;
            }    
            
            CleanTuto();
            UnregisterEvents();
            OmgMain.OnPlayerProfileLoaded -= RegisterEvents;
            yield return UnloadCollectionMenu(transition, nextState);

            if (m_cardUI != null)
            {
            	// ToMarkAsSeen holds the ids gathered by the window. All of them go out in one
            	// command, and each is also removed from the local NewCards. The profile then no
            	// longer lists them as new without waiting for a server update.
            	if (m_cardUI.ToMarkAsSeen.Count != 0)
                {
                    var markCardsAsSeenCmd = MarkCardsAsSeenCmd.CreateBuilder();

                    m_cardUI.ToMarkAsSeen.ForEach(id => 
                    {
                        markCardsAsSeenCmd.AddCards(id.Value);
                        OmgMain.PlayerProfile.NewCards.Remove(id);
                    });
                    
                    ((IConnection)OmgMain.Connection).Send(markCardsAsSeenCmd.Build(), OmgServerConnection.PLAYER_SERVICE_ID, false);
                }

    	        m_cardUI.OnCardBuy -= onCardBuy;
    	        m_cardUI.OnCardSell -= onCardSell;
    	        m_cardUI.OnAutoRecycle -= onAutoRecycle;
    	        m_cardUI.OnEvolutiveCardBuyXp -= onBuyEvolutiveCardXp;
    	        m_cardUI.OnClose -= CleanTuto;
    	        
                // The field is cleared after closing. CleanTuto checks it for null and skips the
                // window hooks once it is gone.
                yield return CloseUI(m_cardUI, transition);
                m_cardUI = null;
            }
        }
        
        private void RegisterEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate += updateCardList;
			OmgMain.PlayerProfile.OnFragmentsUpdate += updateFragments;
			OmgMain.PlayerProfile.OnKamasUpdate += updateKamas;
			OmgMain.PlayerProfile.OnVersionModification += updateVersions;
			OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate += onEvolutiveCardCollectionUpdate;
        }
        
        private void UnregisterEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= updateCardList;
			OmgMain.PlayerProfile.OnFragmentsUpdate -= updateFragments;
			OmgMain.PlayerProfile.OnKamasUpdate -= updateKamas;
			OmgMain.PlayerProfile.OnVersionModification -= updateVersions;
			OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate -= onEvolutiveCardCollectionUpdate;
        }
        
        private void Tutorial()
        {
            // The crafting threshold is the buying price of a Common card. For example, if that
            // price is 40, the player needs 40 fragments in total after recycling.
            var recyclePrice = (int)OmgMain.DeckConfiguration.GetBuyingPrice(CardRarity.Common);
            
            // The offering tutorial runs only after the deck tutorial and only until it has been
            // done. The early return keeps the recycling and crafting tutorials from starting on
            // the same visit.
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.CollectionOfferings) && OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.CollectionDeck))
            {
                StartCoroutine(TutorialOffering());
                return;
            }
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Recycling) || !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Crafting))
            {
                int recycleValue = RecycleHelper.TotalRecycleValue();
                // Worked example: recycleValue 20, Fragments 25 and recyclePrice 40 gives 45 >=
                // 40, so the crafting hooks are attached. A recycleValue of 0 rules crafting out
                // whatever the fragment count.
                bool enoughForTutoCrafting = recycleValue > 0 && recycleValue + OmgMain.PlayerProfile.Fragments >= recyclePrice && !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Crafting);
                if (enoughForTutoCrafting)
                {
                    // Two steps: an auto-recycle raises m_recycled, and closing the recycle window
                    // then shows the crafting tip.
                    m_cardUI.OnAutoRecycle += TutoCrafting1;
                    m_cardUI.OnRecycleWindowClose += TutoCrafting2;
                }
                // The recycling hint is shown only when there is something to recycle.
                if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.Recycling) && recycleValue > 0)
                {
                    StartCoroutine(TutoRecycling());
                }
            }
        }
        
        private IEnumerator TutorialOffering()
        {
        	while (!m_cardUI.hasFinishedOpening)
            {
                yield return null;
            }
            
            yield return null;
            
            // The block is unlocked before the hint appears. It therefore counts as done even if
            // the player leaves partway through.
            TutoHelper.UnlockTutoBlock(TutorialBlock.CollectionOfferings);
            
            // First throws if the profile holds no Krosmic card. The offering hint relies on the
            // player owning one once the collection tutorial is done.
            var entry = OmgMain.PlayerProfile.Cards.First(pair => GameSingleton.Instance.GetTradingCard(pair.Key).CardDataAsset.Data.Rarity == CardRarity.Krosmic);
            // The tutorial jumps to the first Krosmic card found in the owned-card map. Which one
            // that is depends on the map's enumeration order.
            var card = GameSingleton.Instance.GetTradingCard(entry.Key);
            m_cardUI.GotoCard(card);
            // The next step waits on hasFinishedOpening again before highlighting, because
            // GotoCard has just moved the view.
            StartCoroutine(TutorialOffering2(card));
        }

        private IEnumerator TutorialOffering2(TradingCardAsset card)
        {
        	while (!m_cardUI.hasFinishedOpening)
            {
                yield return null;
            }
            
            m_cardUI.HighlightCard(card);
            var cardTransform = m_cardUI.GetCardTransform(card);
            // Closing this tooltip runs TutorialOffering3, which removes the highlight and moves
            // the hint to the offering menu.
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_COLLECTION_INFINITE), cardTransform, new Vector2(1, 0.5f), new Vector2(0f, 0f), true, () => TutorialOffering3(card));

        }

        private void TutorialOffering3(TradingCardAsset card)
        {
        	m_cardUI.UnhighlightCard(card);
            // On mobile UI the tutorial ends here. Otherwise the offering button is highlighted,
            // and the tutorial ends when the offering menu is selected.
            if (PlayerPreferences.UseMobileUI)
            {
                CleanTuto();
            }
            else
            {
                var menu = UICreator.Instance.GetUI<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI);
                
                menu.OfferingButton.Highlightable(true);
                TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_COLLECTION_OFFERING), menu.OfferingButton.GetComponent<RectTransform>(), new Vector2(0.5f, 1f), new Vector2(0f, 0f));
             
                menu.OnOfferingMenuSelect += CleanTuto;
            }
        }

        private IEnumerator TutoRecycling()
        {
        	while (!m_cardUI.hasFinishedOpening)
            {
                yield return null;
            }
            
            var recycleButton = m_cardUI.RecycleButton;
            recycleButton.Highlightable(true);
            // CleanRecycle1 removes itself, so the hint is cleared only the first time the recycle
            // window opens.
            m_cardUI.OnRecycleWindowOpen += CleanRecycle1;
            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_RECYCLE), m_cardUI.RecycleButton.GetComponent<RectTransform>(), new Vector2(0f, 0.5f), new Vector2(0f, 0f));
        }

        /// <summary>
        /// Removes the recycle button highlight and closes the tooltip once the recycle window
        /// opens.
        /// </summary>
        private void CleanRecycle1()
        {
            var recycleButton = m_cardUI.RecycleButton;
            recycleButton.Highlightable(false);
            m_cardUI.OnRecycleWindowOpen -= CleanRecycle1;
            TutoTooltipUI.CloseCurrent();
        }

        private void TutoCrafting1()
        {
            m_recycled = true;
        }

        private void TutoCrafting2()
        {
            if (m_recycled)
            {
                // The tooltip takes CleanTuto as its close callback, which detaches the crafting
                // hooks once the tip is dismissed.
                TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_CRAFT), m_cardUI.GetComponent<RectTransform>(), new Vector2(0.5f, 0.5f), new Vector2(0f, 0f), true, CleanTuto);
                // The crafting block is marked done as soon as the tip is shown, not when it is
                // dismissed.
                TutoHelper.UnlockTutoBlock(TutorialBlock.Crafting);
            }
        }
        
        /// <summary>
        /// Called from the window's OnClose, the offering menu, tooltip callbacks and Terminate, so
        /// it may run several times. In C#, removing a handler that is not attached does nothing,
        /// and the null checks cover a menu or window that is absent.
        /// </summary>
        private void CleanTuto()
        {
        	CollectionMenuUI menu = UICreator.Instance.GetUI<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI);
            if (menu)
            {
                menu.OfferingButton.Highlightable(false);
                menu.OnOfferingMenuSelect -= CleanTuto;
            }
			if (m_cardUI != null)
			{
				m_cardUI.OnAutoRecycle -= TutoCrafting1;
				m_cardUI.OnRecycleWindowClose -= TutoCrafting2;
			}
			TutoTooltipUI.CloseCurrent();
        }
        
        private void onEvolutiveCardCollectionUpdate(EvolutiveCardsModifications modifications)
        {
	        m_cardUI.OnXpModifications();
        }

        private void OnEvolutiveCardRewardsStarted()
        {
	        // Card level-up is blocked while the quest manager is showing its reward display, and
	        // unblocked when the display finishes.
	        m_cardUI.LockCardLevelUpCard = true;
        }

        private void OnEvolutiveCardRewardsFinished()
        {
	        m_cardUI.LockCardLevelUpCard = false;
        }
        
		private void updateCardList()
        {    
            // Rebuilds the whole list from every displayable card, together with the owned-card
            // map and the new-card set. It runs on every collection update, not just once.
            m_cardUI.SetCards(GameSingleton.Instance.AllDisplayableTradingCards.ToList(), OmgMain.PlayerProfile.Cards, OmgMain.PlayerProfile.NewCards);
        }
        
        private void updateVersions()
        {
        	m_cardUI.UpdateVersions();
        }
        
        /// <summary>
        /// The amounts passed in are not used. The window reads the current values itself.
        /// </summary>
        private void updateFragments(uint fragments, uint previous, bool fromReward)
        {
        	m_cardUI.UpdateFragments();
        }
        
        private void updateKamas(uint kamas, uint previous, bool fromReward)
        {
        	m_cardUI.UpdateKamas();
        }
        
        private void onCardBuy(TradingCard card)
        {
            // Each window action only queues a command on the synchronisation frame. The screen
            // changes later through the profile update events.
            OmgMain.PlayerProfileSynchroFrame.createBuyCardCmd(card);
        }
        
        private void onCardSell(TradingCard card, bool doNotUseBonuses)
        {
            OmgMain.PlayerProfileSynchroFrame.createSellCardCmd(card, doNotUseBonuses);
        }
        
        private void onAutoRecycle()
        {
            OmgMain.PlayerProfileSynchroFrame.createAutoRecycleCmd();
        }
        
        private void onBuyEvolutiveCardXp(EvolutiveCardId id)
        {
            OmgMain.PlayerProfileSynchroFrame.createBuyEvolutiveCardXpCmd(id);
        }
    }
}
