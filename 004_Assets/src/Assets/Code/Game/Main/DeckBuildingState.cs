/*
 * Runs the deck-editing screen of the collection menu. Enter builds the card collection window,
 * keeps one copy of the profile's edit deck as a reference and gives the window another copy to
 * edit, then hooks window events and player-profile events. Buy, sell, recycle, XP and save
 * actions become commands on the profile synchro frame, and profile events push the results back
 * into the window. Leaving through a menu tab or the return button stores the navigation as
 * onFinished and runs it after askForSaving, which may first save the deck and wait for the deck
 * list update. A card-count tutorial walks the player through building a deck.
 */
using System;
using System.Collections;
using Pelnerix.Core;
using Pelnerix.Framework;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Cards;
using Assets.Code.Game.Main.TutoStates;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;

namespace Assets.Code.Game.Main
{
    public class DeckBuildingState : BaseCollectionState
    {
        // Fields
        private CardCollectionWindowUI m_cardUI;
        /// <summary>
        /// Continuation for the navigation the player asked for. It is set just before askForSaving
        /// or saveDeck, and run either at once or by onDeckUpdate after a save completes.
        /// </summary>
        private Action onFinished;

        /// <summary>
        /// Snapshot of the edit deck taken on Enter. askForSaving compares the window's deck with
        /// it to decide whether any edits need saving.
        /// </summary>
        private Deck m_originalDeck;

        /// <summary>
        /// Net card count seen by the tutorial: incremented on each add and decremented on each
        /// removal.
        /// </summary>
        private int m_cardsInDeck;
        /// <summary>
        /// Tutorial stage from 0 to 4. It selects which threshold OnCardAddedToDeck checks next.
        /// </summary>
        private int m_deckTutoStep;

        public DeckBuildingState()
        {
        }

        public override IEnumerator Enter()
        {
            yield return base.Enter();
            // Tab index 1 is also the index GotoDeckBuildingState uses and the tab askForSaving
            // returns to.
            yield return this.LoadCollectionMenu(1);

            var creator = UICreator.Instance;

            yield return creator.CreateUIAsync<CardCollectionWindowUI>(ResourcesLoader.UIMenu.CardCollectionUI);

            // The reference snapshot and the deck handed to the window each come from their own
            // Copy() call, so editing in the window is measured against this snapshot.
            this.m_originalDeck = OmgMain.PlayerProfile.EditDeck.Copy();

            this.m_cardUI = creator.GetUI<CardCollectionWindowUI>(ResourcesLoader.UIMenu.CardCollectionUI);
            this.m_cardUI.Init(OmgMain.PlayerProfile.EditDeck.Copy());
            // The window is flagged as waiting for its card list until updateCardList supplies one
            // below.
            this.m_cardUI.WaitForCardList = true;

            this.RegisterUIEvents();
            this.RegisterEvents();
            // Profile handlers are attached again whenever a profile finishes loading, so they
            // follow the profile object present after a reload.
            OmgMain.OnPlayerProfileLoaded += this.RegisterEvents;



            // Waits until the window's assets are loaded before filling the card list into it.
            yield return new WaitUIAssetLoadedRoutine().Execute(m_cardUI.gameObject);


            this.updateCardList();

            this.Tutorial();

            // Gives one frame after filling the list before the window is opened.
            yield return null;

            this.m_cardUI.Open();
            this.OpenCollectionMenuUI();
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            yield return base.Terminate(transition, nextState);

            // Unhooks events before the window is closed and nulled. This stops profile updates
            // from reaching m_cardUI after it is released.
            this.UnregisterEvents();
            this.UnregisterUIEvents();
            OmgMain.OnPlayerProfileLoaded -= this.RegisterEvents;

            yield return this.UnloadCollectionMenu(transition, nextState);

            if (this.m_cardUI != null)
            {
                yield return this.CloseUI(this.m_cardUI, transition);
                this.m_cardUI = null;
            }

            // Drops any pending navigation so a late deck-list update cannot fire it after
            // leaving.
            this.onFinished = null;

            // Resets the tutorial counters so the next entry starts from stage 0.
            m_cardsInDeck = 0;
            m_deckTutoStep = 0;
        }

        private void RegisterUIEvents()
        {
            m_cardUI.DeckWindow.OnSave += this.onSaveDeckClick;
            m_cardUI.OnCardBuy += this.onCardBuy;
            m_cardUI.OnCardSell += this.onCardSell;
            m_cardUI.OnAutoRecycle += this.onAutoRecycle;
            m_cardUI.OnEvolutiveCardBuyXp += this.onBuyEvolutiveCardXp;
            // Closing the window also tears down the tutorial hooks and tooltip.
            m_cardUI.OnClose += CleanTuto;

            // The quest manager UI may not exist. Its reward display start and finish events lock
            // and unlock card level-up in the window while rewards are shown.
            QuestManagerUI questManager = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
            if (questManager)
            {
                questManager.OnDisplayStarted += OnEvolutiveCardRewardsStarted;
                questManager.OnDisplayFinished += OnEvolutiveCardRewardsFinished;
            }
        }

        private void UnregisterUIEvents()
        {
            // m_cardUI is null once Terminate has closed it, so only the quest manager is unhooked
            // then.
            if (m_cardUI != null)
            {
                m_cardUI.DeckWindow.OnSave -= this.onSaveDeckClick;
                m_cardUI.OnCardBuy -= this.onCardBuy;
                m_cardUI.OnCardSell -= this.onCardSell;
                m_cardUI.OnAutoRecycle -= this.onAutoRecycle;
                m_cardUI.OnEvolutiveCardBuyXp -= this.onBuyEvolutiveCardXp;
                m_cardUI.OnClose -= CleanTuto;
            }

            QuestManagerUI questManager = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
            if (questManager)
            {
                questManager.OnDisplayStarted -= OnEvolutiveCardRewardsStarted;
                questManager.OnDisplayFinished -= OnEvolutiveCardRewardsFinished;
            }
        }

        private void RegisterEvents()
        {
            OmgMain.PlayerProfile.OnDeckListUpdate += this.onDeckUpdate;
            OmgMain.PlayerProfile.OnErrorOnRemovingCustomDeck += this.onErrorOnRemovingDeck;
            OmgMain.PlayerProfile.OnErrorOnSavingCustomDeck += this.onErrorOnSavingDeck;
            OmgMain.PlayerProfile.OnCustomDeckAdded += this.RefreshLastSelectedDeck;
            OmgMain.PlayerProfile.OnCardCollectionUpdate += this.updateCardList;
            OmgMain.PlayerProfile.OnFragmentsUpdate += this.updateFragments;
            OmgMain.PlayerProfile.OnVersionModification += this.updateVersions;
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate += this.onEvolutiveCardCollectionUpdate;
        }

      

        private void UnregisterEvents()
        {
            OmgMain.PlayerProfile.OnDeckListUpdate -= this.onDeckUpdate;
            OmgMain.PlayerProfile.OnErrorOnRemovingCustomDeck -= this.onErrorOnRemovingDeck;
            OmgMain.PlayerProfile.OnErrorOnSavingCustomDeck -= this.onErrorOnSavingDeck;
            OmgMain.PlayerProfile.OnCustomDeckAdded -= this.RefreshLastSelectedDeck;
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= this.updateCardList;
            OmgMain.PlayerProfile.OnFragmentsUpdate -= this.updateFragments;
            OmgMain.PlayerProfile.OnVersionModification -= this.updateVersions;
            OmgMain.PlayerProfile.OnEvolutiveCardCollectionUpdate -= this.onEvolutiveCardCollectionUpdate;
        }

        /// <summary>
        /// Card actions are only sent here as commands; the window is refreshed by the profile
        /// event handlers in this class.
        /// </summary>
        private void onAutoRecycle()
        {
            OmgMain.PlayerProfileSynchroFrame.createAutoRecycleCmd();
        }

        private void onEvolutiveCardCollectionUpdate(EvolutiveCardsModifications modifications)
        {
            m_cardUI.OnXpModifications();
        }

        private void OnEvolutiveCardRewardsStarted()
        {
            m_cardUI.LockCardLevelUpCard = true;
        }

        private void OnEvolutiveCardRewardsFinished()
        {
            m_cardUI.LockCardLevelUpCard = false;
        }

        /// <summary>
        /// Sends one save at a time. While WaitForDeckSaved is set, further requests are ignored
        /// until onDeckUpdate clears it.
        /// </summary>
        private void saveDeck(Deck d)
        {
            if (this.m_cardUI.WaitForDeckSaved)
            {
                return;
            }

            // A deck with a null or empty name is saved under the localized default deck name.
            if (string.IsNullOrEmpty(d.Name))
            {
                d.Name = GameSingleton.GetText(i18nTextKey.DECK_NAME_DEFAULT);
            }

            OmgMain.PlayerProfileSynchroFrame.saveDeckCmd(d);
            this.m_cardUI.WaitForDeckSaved = true;
        }

        /// <summary>
        /// Acts only when a save from this state is pending, so deck-list updates from other causes
        /// do not trigger navigation. It clears the pending flag and then runs the stored
        /// continuation.
        /// </summary>
        private void onDeckUpdate()
        {
            if (this.m_cardUI.WaitForDeckSaved)
            {
                this.m_cardUI.WaitForDeckSaved = false;
                this.onFinished.SafeInvoke();
            }
        }

        /// <summary>
        /// Only shows an alert. WaitForDeckSaved stays set and onFinished is not run, so the player
        /// stays on the screen.
        /// </summary>
        private void onErrorOnSavingDeck()
        {
            PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.DECK_ERROR_SAVING_TITLE),
                 GameSingleton.GetText(i18nTextKey.DECK_ERROR_ON_SAVING),
                 GameSingleton.GetText(i18nTextKey.OK));

            popup.setOnOkAction(delegate ()
            {
                popup.Close();
            });
        }

        private void onErrorOnRemovingDeck()
        {
            PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.DECK_ERROR_DELETING_TITLE),
                GameSingleton.GetText(i18nTextKey.DECK_ERROR_ON_DELETING),
                GameSingleton.GetText(i18nTextKey.OK));

            popup.setOnOkAction(delegate ()
            {
                popup.Close();
            });
        }

        /// <summary>
        /// One-shot handler: it records the first custom deck added as the last selected deck, then
        /// unsubscribes itself. RegisterEvents re-attaches it on a later profile load.
        /// </summary>
        private void RefreshLastSelectedDeck(Deck last)
        {
            OmgMain.PlayerProfile.OnCustomDeckAdded -= this.RefreshLastSelectedDeck;
            PlayerPreferences.SetLastSelectedDeck(last);
        }

        /// <summary>
        /// Hands the window the owned trading cards, the card list and the new-card markers from
        /// the profile. It runs on Enter and on every card collection update.
        /// </summary>
        private void updateCardList()
        {
            this.m_cardUI.SetCards(OmgMain.PlayerProfile.OwnedTradingCards, OmgMain.PlayerProfile.Cards, OmgMain.PlayerProfile.NewCards);
        }

        /// <summary>
        /// Save button path. The return navigation is queued first and runs only when onDeckUpdate
        /// sees the save confirmed.
        /// </summary>
        private void onSaveDeckClick(Deck d)
        {
            this.onFinished = () => { base.onReturnClick(); };
            this.saveDeck(d);
        }

        /// <summary>
        /// Left empty and the base is not called, so choosing the deck tab while already on it does
        /// nothing.
        /// </summary>
        protected override void onDeckMenuSelected()
        {
        }

        protected override void onCardMenuSelected()
        {
            this.onFinished = () => { base.onCardMenuSelected(); };
            this.askForSaving();
        }

        protected override void onOfferingMenuSelected()
        {
            this.onFinished = () => { base.onOfferingMenuSelected(); };
            this.askForSaving();
        }

        protected override void onReturnClick()
        {
            this.onFinished = () => { base.onReturnClick(); };
            this.askForSaving();
        }

        /// <summary>
        /// With no changes, the stored navigation runs at once. Otherwise the deck is validated and
        /// a yes/no warning is shown whose outcome depends on the validity.
        /// </summary>
        private void askForSaving()
        {
            if (Deck.ContentEquals(this.m_originalDeck, this.m_cardUI.DeckWindow.Deck))
            {
                this.onFinished.SafeInvoke();
            }
            else
            {
                DeckValidator.DeckValidity validity = DeckValidator.IsDeckValid(this.m_cardUI.DeckWindow.Deck);

                switch (validity)
                {
                    // A deck with too many cards cannot be saved. Yes leaves without saving and No
                    // keeps the player here on tab 1 to fix the deck.
                    case DeckValidator.DeckValidity.ToMuchCards:

                        var popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_SAVE),
                           GameSingleton.GetText(i18nTextKey.DECK_WARNING_CANNOT_SAVE_BEFORE_QUIT_TO_MUCH_CARD),
                           string.Empty,
                           GameSingleton.GetText(i18nTextKey.UI_YES),
                           GameSingleton.GetText(i18nTextKey.UI_NO));

                        popup.setOnYesAction(delegate ()
                        {
                            this.onFinished.SafeInvoke();
                            popup.Close();
                        });
                        popup.setOnNoAction(delegate ()
                        {
                            this.m_collectionMenuUI.setTabIndex(1);
                            popup.Close();
                        });
                        break;
                    // A valid deck and one with too few cards can both be saved. Yes saves and
                    // navigation waits for onDeckUpdate, while No discards the edits and navigates
                    // at once.
                    case DeckValidator.DeckValidity.Valid:
                    case DeckValidator.DeckValidity.NotEnoughcards:
                        var popupSave = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.DECK_WARNING_TITLE_SAVE),
                           GameSingleton.GetText(i18nTextKey.DECK_WARNING_SAVING_BEFORE_QUIT),
                           string.Empty,
                           GameSingleton.GetText(i18nTextKey.UI_YES),
                           GameSingleton.GetText(i18nTextKey.UI_NO));


                        popupSave.setOnYesAction(delegate ()
                        {
                            this.saveDeck(this.m_cardUI.DeckWindow.Deck);
                            popupSave.Close();
                        });
                        popupSave.setOnNoAction(delegate ()
                        {
                            popupSave.Close();
                            this.onFinished.SafeInvoke();
                        });
                        break;
                }
            }

        }

        #region Tutorial
        private void Tutorial()
        {
        }


        /// <summary>
        /// Waits until the window is open, then restarts the card counters. It subscribes the
        /// tutorial's add, remove and save handlers and shows the first tooltip, whose callback
        /// filters the collection to creatures of the deck's god.
        /// </summary>
        private IEnumerator TutoDeck()
        {
            while (!m_cardUI.IsOpen)
            {
                yield return null;
            }

            m_cardsInDeck = 0;
            m_deckTutoStep = 0;

            m_cardUI.OnCardAddedToDeck += OnCardAddedToDeck;
            m_cardUI.OnCardRemovedFromDeck += OnCardRemovedFromDeck;
            m_cardUI.DeckWindow.OnSave += OnTutoDeckSave;

            TutoTooltipUI.DisplayParams displayParams = new TutoTooltipUI.DisplayParams();
            // int.MinValue is the lowest possible int value for the tooltip's priority parameter.
            displayParams.priority = int.MinValue;
            displayParams.personalityType = 1;

            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_GOD_CARDS),
                m_cardUI.GetComponent<RectTransform>(),
                new Vector2(0.5f, 0.5f),
                new Vector2(0.0f, 0.0f),
                true, FilterGodCards, displayParams, TutoTooltipUI.Priority.NORMAL);
        }

        private void FilterGodCards()
        {
            StartCoroutine(FilterGodCardsCoroutine());
        }

        /// <summary>
        /// Highlights the god, creature and spell filters, waits half a second, then applies god =
        /// deck god, creatures on and spells off.
        /// </summary>
        private IEnumerator FilterGodCardsCoroutine()
        {
            m_cardUI.HighlightGod();
            m_cardUI.HighlightCreatures();
            m_cardUI.HighlightSpells();

            yield return new WaitForSeconds(0.5f);

            m_cardUI.FilterGod(m_cardUI.DeckWindow.Deck.God);
            m_cardUI.FilterCreature(true);
            m_cardUI.FilterSpell(false);
        }

        private void FilterSpellCards()
        {
            StartCoroutine(FilterSpellCardsCoroutine());
        }

        private IEnumerator FilterSpellCardsCoroutine()
        {
            m_cardUI.HighlightGod();
            m_cardUI.HighlightCreatures();
            m_cardUI.HighlightSpells();

            yield return new WaitForSeconds(0.5f);

            m_cardUI.FilterGod(m_cardUI.DeckWindow.Deck.God);
            m_cardUI.FilterCreature(false);
            m_cardUI.FilterSpell(true);
        }

        private void FilterNeutralCards()
        {
            StartCoroutine(FilterNeutralCardsCoroutine());
        }

        /// <summary>
        /// Unlike the god and spell variants, this sets the god filter to God.None and turns
        /// creatures on, leaving the spell filter as it was.
        /// </summary>
        private IEnumerator FilterNeutralCardsCoroutine()
        {
            m_cardUI.HighlightGod();
            m_cardUI.HighlightCreatures();

            yield return new WaitForSeconds(0.5f);

            m_cardUI.FilterGod(God.None);
            m_cardUI.FilterCreature(true);
        }

        /// <summary>
        /// Brings the filters back to the default god with both creatures and spells shown. It is
        /// the callback of the mana-curve tooltip.
        /// </summary>
        private void ResetFilters()
        {
            m_cardUI.FilterDefaultGod();
            m_cardUI.FilterCreature(true);
            m_cardUI.FilterSpell(true);
        }

        /// <summary>
        /// Advances the tutorial as the deck grows, using thresholds 5, 15, 20, 25 and 45. For
        /// example, at stage 0 the fifth card shows the spell tooltip and moves to stage 1, and
        /// nothing more appears until the count reaches 15. Removing cards lowers the count but
        /// never moves the stage back.
        /// </summary>
        private void OnCardAddedToDeck(TradingCardAsset card)
        {
            m_cardsInDeck++;

            switch (m_deckTutoStep)
            {
                case 0:
                    if (m_cardsInDeck < 5)
                    {
                        return;
                    }

                    TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_SPELL_CARDS),
                       m_cardUI.GetComponent<RectTransform>(),
                       new Vector2(0.5f, 0.5f),
                       new Vector2(0.0f, 0.0f),
                       true, FilterSpellCards, new TutoTooltipUI.DisplayParams(priority: int.MinValue, personalityType: 1));

                    m_deckTutoStep = 1;
                    break;
                case 1:
                    if (m_cardsInDeck < 15)
                    {
                        return;
                    }

                    TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_LOW_CARDS),
                       m_cardUI.GetComponent<RectTransform>(),
                       new Vector2(0.5f, 0.5f),
                       new Vector2(0.0f, 0.0f),
                       true, FilterNeutralCards, new TutoTooltipUI.DisplayParams(priority: int.MinValue, personalityType: 1));

                    m_deckTutoStep = 2;
                    break;
                case 2:
                    if (m_cardsInDeck < 20)
                    {
                        return;
                    }

                    TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_BIG_CARDS),
                        m_cardUI.GetComponent<RectTransform>(),
                        new Vector2(0.5f, 0.5f),
                        new Vector2(0.0f, 0.0f),
                        true, FilterNeutralCards, new TutoTooltipUI.DisplayParams(priority: int.MinValue, personalityType: 1));

                    m_deckTutoStep = 3;
                    break;
                case 3:
                    if (m_cardsInDeck < 25)
                    {
                        return;
                    }

                    StartCoroutine(TutoDisplayCurve());


                    m_deckTutoStep = 4;
                    break;
                // The stage is not advanced here, so each further addition while the count is 45
                // or more shows the curve again and repeats the end tooltip.
                case 4:
                    if (m_cardsInDeck < 45)
                    {
                        return;
                    }

                    m_cardUI.DeckWindow.ManaCurve.Curve.gameObject.SetActive(true);

                    TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_END),
                            m_cardUI.DeckWindow.SaveButton.GetComponent<RectTransform>(),
                            new Vector2(0f, 0.5f),
                            new Vector2(0.0f, 0.0f),
                            false);
                    break;
            }
        }

        /// <summary>
        /// Highlights the mana-curve button, then after half a second shows the curve. After
        /// another half second it points a tooltip at it, and dismissing that tooltip resets the
        /// filters.
        /// </summary>
        private IEnumerator TutoDisplayCurve()
        {
            m_cardUI.HighlightManaCurveButton();

            yield return new WaitForSeconds(0.5f);


            var curve = m_cardUI.DeckWindow.ManaCurve;
            curve.Curve.gameObject.SetActive(true);
            m_cardUI.DeckWindow.DisplayManaCurve(true);

            yield return new WaitForSeconds(0.5f);

            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_FOLLOW_CURVE),
                    curve.GetComponent<RectTransform>(),
                    new Vector2(0f, 0.5f),
                    new Vector2(0.0f, 0.0f),
                    true, ResetFilters, new TutoTooltipUI.DisplayParams(priority: int.MinValue, personalityType: 1));
        }

        private void OnCardRemovedFromDeck(TradingCardAsset card)
        {
            m_cardsInDeck--;
        }

        /// <summary>
        /// Also attached to DeckWindow.OnSave beside onSaveDeckClick, so saving during the tutorial
        /// unlocks the CollectionDeck tutorial block and removes the tutorial hooks.
        /// </summary>
        private void OnTutoDeckSave(Deck obj)
        {
            TutoHelper.UnlockTutoBlock(TutorialBlock.CollectionDeck);
            CleanTuto();
        }

        /// <summary>
        /// Removing handlers that were never added leaves the events unchanged, so this is also
        /// harmless when the tutorial did not run.
        /// </summary>
        private void CleanTuto()
        {
            TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL, false);
            m_cardUI.OnCardAddedToDeck -= OnCardAddedToDeck;
            m_cardUI.OnCardRemovedFromDeck -= OnCardRemovedFromDeck;
            m_cardUI.DeckWindow.OnSave -= OnTutoDeckSave;
        }
        #endregion

        private void updateVersions()
        {
            m_cardUI.UpdateVersions();
        }

        /// <summary>
        /// The fragment values and reward flag are not used; the window reads fragments itself.
        /// </summary>
        private void updateFragments(uint fragments, uint previous, bool fromReward)
        {
            m_cardUI.UpdateFragments();
        }

        private void onCardBuy(TradingCard card)
        {
            OmgMain.PlayerProfileSynchroFrame.createBuyCardCmd(card);
        }

        private void onCardSell(TradingCard card, bool doNotUseBonuses)
        {
            OmgMain.PlayerProfileSynchroFrame.createSellCardCmd(card, doNotUseBonuses);
        }

        private void onBuyEvolutiveCardXp(EvolutiveCardId id)
        {
            OmgMain.PlayerProfileSynchroFrame.createBuyEvolutiveCardXpCmd(id);
        }
    }
}
