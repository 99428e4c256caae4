/*
 * End-to-end tests of the collection and deck screens: each test starts the servers in a using
 * block, loads the launcher scene and logs in to the main menu, then drives the UI by object paths
 * through TypedInput. Checks read either the text dump of the open screens, matched as substrings,
 * or the client's player profile. The helpers build on each other, because most actions need the
 * screen before them to be open: OpenCollection and OpenDeckList begin at the main menu, and
 * BuildDeck begins at the deck list. Click and ShownCount let frames pass around each action so
 * that the UI can react before the next step reads it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using com.pelnerix.omg.data;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>The collection and the decks from the main menu: the account's cards, crafting and recycling,
    /// building, saving and deleting a deck, by typed input against the stand-in servers.</summary>
    [Collection("UnityEngineLoop")]
    public class CollectionTests
    {
        /// <summary>
        /// Path of the search field; typing a name here narrows the card list that ShownCount then
        /// reads.
        /// </summary>
        const string Search = "CardCollectionUI/researchField/inputField";
        /// <summary>
        /// Path of the first slot in the grid. After ShownCount has left one card in the list, this
        /// is that card: in the collection a click opens its zoom popup, and while building a deck
        /// a click adds one copy.
        /// </summary>
        const string FirstCard = "CardCollectionUI/cardList/gridLayout/CardDummy/cardSlotPrefab";
        /// <summary>
        /// The confirmation popup's yes button, used to confirm crafting, auto-recycling, saving,
        /// deleting and disconnecting.
        /// </summary>
        const string Yes = "PopupInfoUI/buttonYes";

        /// <summary>The cards of a full Iop deck the stand-in account owns (three copies each, with one Dragon Pig).</summary>
        static readonly string[] IopDeck = { "Young Iop", "Iop Squire", "Iop Knight", "Iop Brawler", "Iop Swordsman", "Iop Guard",
            "Iop Champion", "Iop Shieldbearer", "Iop Warlord", "Iop Hero", "Iop Legend", "Tofu", "Gobball" };

        /// <summary>
        /// A substring test over the whole dump, so a short text matches any line that contains it;
        /// Shows("Old Iop") is true if any object's text holds those words.
        /// </summary>
        static bool Shows(string text)
        {
            return TypedInput.Screens().Contains(text);
        }

        /// <summary>
        /// Fails the test if the text does not appear within the bound, and puts the whole dump in
        /// the failure message.
        /// </summary>
        static void WaitFor(string text, int seconds = 10)
        {
            Assert.True(RunUntil(() => Shows(text), seconds), "not shown: " + text + "\n" + TypedInput.Screens());
        }

        /// <summary>Once the object is there and has had its first frames (a person reacts no faster).</summary>
        static void Click(string path)
        {
            // Waits for the object to exist. The frames that follow matter because a click on an
            // object that has only just appeared can come before its handlers are set up.
            Assert.True(RunUntil(() => TypedInput.Find(path) != null, 10), "no " + path + "\n" + TypedInput.Screens());
            // The condition is never true, so this always runs the loop for the whole bound of 10
            // rather than stopping early.
            EngineLoop.RunUntil(() => false, 10);
            // TypedInput.Click returns false when the click does not land, and the test fails
            // then.
            Assert.True(TypedInput.Click(path));
            // Runs the loop again so the click's effects take place before the caller checks
            // anything.
            EngineLoop.RunUntil(() => false, 10);
        }

        /// <summary>The copies the list shows for the one card the search leaves.</summary>
        static int ShownCount(string name)
        {
            // Lets earlier actions settle before the search field is typed into.
            EngineLoop.RunUntil(() => false, 10);
            Assert.True(TypedInput.Type(Search, name));
            // Waits until exactly one card name is listed and until that name ends the line.
            // Because of the newline in the match, a longer name that starts with the searched
            // name does not pass.
            Assert.True(RunUntil(() => Regex.Matches(TypedInput.Screens(), "rttableDisplay/name: ").Count == 1
                && TypedInput.Screens().Contains("/name: " + name + Environment.NewLine)), "the search does not leave " + name + "\n" + TypedInput.Screens());
            RunUntil(() => false, 1); // the list's page transition
            // Takes the digits after "countText: x " in the first slot match; for
            // "cardSlotPrefab(Clone)/countText: x 3" this returns 3.
            return int.Parse(Regex.Match(TypedInput.Screens(), @"cardSlotPrefab\(Clone\)/countText: x (\d+)").Groups[1].Value);
        }

        /// <summary>From the main menu.</summary>
        static void OpenCollection()
        {
            Click("MainMenuUI/collectionButton");
            // Waits until the state has changed and until both the menu and the collection window
            // report that they are open, so that later clicks find their objects.
            Assert.True(RunUntil(() => CurrentState() == "CardCollectionState" && Opened<CollectionMenuUI>() && Opened<CardCollectionWindowUI>()), "state: " + CurrentState());
        }

        /// <summary>From the main menu.</summary>
        static void OpenDeckList()
        {
            OpenCollection();
            // The deck toggle opens the deck list. The wait for the first custom slot shows that
            // the list has been built.
            Click("CollectionMenuUI/deckToggle");
            WaitFor("MatchmakingUI(Clone)/deckSelection/deckCustomSlots0/");
        }

        /// <summary>From the deck list: a new deck of the god selected, with three copies of each card named.</summary>
        static void BuildDeck(string name, params string[] cards)
        {
            // Starts a new deck from the first custom slot's create button.
            Click("MatchmakingUI/deckSelection/deckCustomSlots0/createButton");
            Assert.True(RunUntil(() => CurrentState() == "DeckBuildingState" && Opened<CardCollectionWindowUI>()), "state: " + CurrentState());
            // Each card is searched and then clicked three times. With the thirteen IopDeck names
            // this gives 39 cards, and one added Dragon Pig brings the deck to the 40 that the
            // save tests expect.
            foreach (var card in cards)
            {
                // Only the narrowing of the list is needed here; the count it returns is
                // discarded.
                ShownCount(card);
                for (int i = 0; i < 3; i++)
                    Click(FirstCard);
            }
            // The name is typed after the cards are added, just before the caller saves.
            Assert.True(TypedInput.Type("CardCollectionUI/deckWindow/nameInputField", name));
        }

        /// <summary>Disconnected from the game menu of the top bar, back on the login screen.</summary>
        static void LogOut()
        {
            Click("TopUI/gameMenuButton");
            Click("TopUI/gameMenu/disconnectButton");
            // Some states ask for confirmation before disconnecting and some do not, so the popup
            // is only awaited briefly and clicked if it is there.
            if (RunUntil(() => TypedInput.Find(Yes) != null, 2))
                Click(Yes);
        }

        /// <summary>
        /// Waits for the menu of type T to report that it is open, and fails with the screen dump
        /// otherwise.
        /// </summary>
        static void WaitOpened<T>() where T : AnimatedMenu
        {
            Assert.True(RunUntil(() => Opened<T>()), typeof(T).Name + " does not open\n" + TypedInput.Screens());
        }

        /// <summary>
        /// Reads two counts to show that the collection lists the account's cards, then crafts one
        /// copy of the card the last search left, Cra Archer, which has one copy at the start.
        /// </summary>
        [Fact]
        public void The_collection_shows_the_accounts_cards_and_a_craft_raises_a_count_and_lowers_the_fragments()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenCollection();
                Assert.Equal(3, ShownCount("Iop Knight"));
                Assert.Equal(1, ShownCount("Cra Archer"));
                // Read before crafting so the expected balance can be computed from it.
                var fragments = OmgMain.PlayerProfile.Fragments;

                Click(FirstCard);
                WaitOpened<CollectionCardZoomPopupUI>();
                WaitFor("cardZoomPopup/cardCountText: x1");
                Click("CardCollectionUI/cardZoomPopup/craftButton");
                WaitOpened<PopupInfoUI>();
                Click(Yes);

                // The count goes from x1 to x2 in both the popup and the list, which shows that
                // both views were refreshed.
                WaitFor("cardZoomPopup/cardCountText: x2");
                WaitFor("cardSlotPrefab(Clone)/countText: x 2");
                // The expected balance is the starting fragments minus the buying price of a
                // common card. The test checks both the shown currency and the profile against it.
                var crafted = fragments - OmgMain.DeckConfiguration.GetBuyingPrice(CardRarity.Common);
                WaitFor("currencyCount/fragments: " + crafted);
                Assert.Equal(crafted, OmgMain.PlayerProfile.Fragments);
            }
        }

        /// <summary>
        /// Young Iop starts with 5 copies. A manual recycle takes it to 4 and earns one selling
        /// price. Auto-recycle then removes the one copy above three and earns a second, for a
        /// total of fragments + 2 * price.
        /// </summary>
        [Fact]
        public void A_recycled_card_and_the_auto_recycle_give_the_selling_prices_in_fragments()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenCollection();
                var price = OmgMain.DeckConfiguration.GetSellingPrice(CardRarity.Common);
                var fragments = OmgMain.PlayerProfile.Fragments;
                // Leaves Young Iop as the first slot for the click that follows.
                Assert.Equal(5, ShownCount("Young Iop"));

                Click(FirstCard);
                WaitOpened<CollectionCardZoomPopupUI>();
                Click("CardCollectionUI/cardZoomPopup/recyclableButton");
                WaitOpened<Assets.Code.Game.UI.Collection.RecycleConfirmationUI>();
                Click("CardCollectionUI/recycleConfirmUI/confirm");
                WaitFor("cardSlotPrefab(Clone)/countText: x 4");
                // Compares against the starting balance plus exactly one selling price of a common
                // card.
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.Fragments == fragments + price), "fragments " + OmgMain.PlayerProfile.Fragments);

                // the copy beyond the three a deck may hold
                Click("CardCollectionUI/cardZoomPopup/closeButton");
                // The counter shows 1, the single copy above three that auto-recycle will take.
                WaitFor("craftUI/recycleButtonCounter/text: 1");
                Click("CardCollectionUI/craftUI/autoRecycleButton");
                WaitOpened<AutoRecycleWindow>();
                Click("CardCollectionUI/craftUI/autoRecycleWindow/recycleButton");
                WaitOpened<PopupInfoUI>();
                Click(Yes);
                WaitFor("cardSlotPrefab(Clone)/countText: x 3");
                // After both recycles the balance is the starting fragments plus two selling
                // prices.
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.Fragments == fragments + 2 * price), "fragments " + OmgMain.PlayerProfile.Fragments);
            }
        }

        /// <summary>
        /// The account is given 40 kamas before the servers start. One purchase moves the progress
        /// from 150/200 to 250/500 and leaves 10 kamas, so it cost 30; the next purchase also costs
        /// 30, which 10 cannot pay, so the button is disabled.
        /// </summary>
        [Fact]
        public void Bought_experience_raises_the_evolutive_cards_xp_for_kamas_until_too_few_are_left()
        {
            // The settings callback changes the account before the servers read it.
            using (StartServers(s => s.Accounts.First(a => a.Login == "player").Kamas = 40))
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenCollection();
                ShownCount("Cra Sharpshooter");
                Click(FirstCard);
                WaitOpened<CollectionCardZoomPopupUI>();
                WaitFor("evolutiveCardContainer/evolutiveCardProgressText: 150/200");

                const string BuyXp = "CardCollectionUI/cardZoomPopup/xpGainButtonDummy/xpGainButton";
                Click(BuyXp);
                WaitFor("evolutiveCardContainer/evolutiveCardProgressText: 250/500");
                WaitFor("currencyCount/kamas: 10");
                // 10 kamas do not pay the next 30
                WaitFor("xpGainButtonDummy/xpGainButton [Button disabled]");
            }
        }

        /// <summary>
        /// Chooses card back 2 through the synchronisation command instead of the UI. After a new
        /// login, the profile must still hold that card back, which it can only have got back from
        /// the server.
        /// </summary>
        [Fact]
        public void A_card_back_chosen_is_the_selected_one_after_a_new_login()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OmgMain.PlayerProfileSynchroFrame.createSelectCardBackCmd((CardBackId)2);
                // Waits until the change is reflected in the profile before logging out, so that
                // the logout cannot come before the choice is applied.
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.SelectedCardBackId == (CardBackId)2));

                LogOut();
                LogInToMainMenu();
                // The value is read after a fresh login.
                Assert.Equal((CardBackId)2, OmgMain.PlayerProfile.SelectedCardBackId);
            }
        }

        /// <summary>
        /// Builds and saves a 40-card deck, confirms the validation warning, and checks the deck
        /// list both before and after logging in again.
        /// </summary>
        [Fact]
        public void A_deck_built_and_saved_is_listed_again_after_a_new_login()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenDeckList();
                BuildDeck("My Iop", IopDeck);
                ShownCount("Dragon Pig");
                Click(FirstCard);
                // The count text includes the colour tag, so the exact match also checks the
                // colour the UI uses for a full deck.
                WaitFor("deckWindow/cardCountText: <color=#FFFFFFFF>40</color>/40");

                Click("CardCollectionUI/deckWindow/saveButton");
                // Saving asks for confirmation first; the text in brackets is a localisation key
                // shown as it stands.
                WaitFor("[DECK_WARNING_SAVING_VALIDATION]");
                Click(Yes);
                Assert.True(RunUntil(() => CurrentState() == "DeckSelectionState"), "state: " + CurrentState());
                WaitFor("deckCustomSlots0/toggleAnimated/name: My Iop");

                LogOut();
                LogInToMainMenu();
                OpenDeckList();
                WaitFor("deckCustomSlots0/toggleAnimated/name: My Iop");
                // Single fails unless exactly one custom deck exists, so a duplicate save would
                // also fail this test.
                Assert.Equal(40, OmgMain.PlayerProfile.GetCustomDecks().Single().CardGuids.Count());
            }
        }

        /// <summary>
        /// Leaving deck building with an unsaved deck prompts for a save, and confirming it must
        /// also make the new deck the last selected deck in the preferences.
        /// </summary>
        [Fact]
        public void A_new_deck_saved_on_leaving_the_deck_building_becomes_the_last_selected_deck()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenDeckList();
                BuildDeck("My Iop", IopDeck);
                ShownCount("Dragon Pig");
                Click(FirstCard);

                // saved through the question on leaving, not the deck window's save button
                Click("CollectionMenuUI/returnButton");
                WaitFor("[DECK_WARNING_SAVING_BEFORE_QUIT]");
                Click(Yes);
                Assert.True(RunUntil(() => CurrentState() == "DeckSelectionState"), "state: " + CurrentState());
                WaitFor("deckCustomSlots0/toggleAnimated/name: My Iop");
                // The deck id in the preferences must match the id of the account's single custom
                // deck.
                Assert.Equal(OmgMain.PlayerProfile.GetCustomDecks().Single().Id, PlayerPreferences.LastSelectedDeckId.DeckId);
            }
        }

        /// <summary>
        /// A deck of only three Iop Knights is below the size rule. Confirming the warning still
        /// attempts the save, and the server refuses it; the list and the profile both stay empty.
        /// </summary>
        [Fact]
        public void A_deck_below_the_size_rule_is_not_saved_and_the_validators_message_shows()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenDeckList();
                BuildDeck("Small", "Iop Knight");

                Click("CardCollectionUI/deckWindow/saveButton");
                WaitFor("[DECK_WARNING_NOT_ENOUGH_CARD_VALIDATION]");
                Click(Yes);

                // The error key appears after the yes click, so the refusal comes from the save
                // attempt and not from the warning.
                WaitFor("[DECK_ERROR_ON_SAVING]");
                Assert.Equal("DeckSelectionState", CurrentState());
                // With no saved deck, no custom slot shows a name.
                Assert.False(Shows("deckCustomSlots0/toggleAnimated/name: "));
                Assert.Empty(OmgMain.PlayerProfile.GetCustomDecks());
            }
        }

        /// <summary>
        /// Creates a deck from the Iop preset's cards through the save command, then deletes it
        /// through the list's delete button and checks that the slot goes back to a create button.
        /// </summary>
        [Fact]
        public void A_deleted_deck_leaves_the_list()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                // a saved deck: the preset's cards under a deck of the account
                var preset = OmgMain.DeckConfiguration.GetDeckPreset(God.Iop);
                // Deck.Custom pairs the god, the name and the preset's card ids; the test never
                // uses the UI to build this deck.
                OmgMain.PlayerProfileSynchroFrame.saveDeckCmd(Deck.Custom(God.Iop, "Old Iop", preset.CardGuids));
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.GetCustomDecks().Any())); // saved before the list is built
                OpenDeckList();
                WaitFor("deckCustomSlots0/toggleAnimated/name: Old Iop");

                // The slot must be selected first, because the delete button acts on the selected
                // deck.
                Click("MatchmakingUI/deckSelection/deckCustomSlots0/toggleAnimated");
                Click("MatchmakingUI/deckSelection/deleteButton");
                WaitFor("[DECK_WARNING_DELETE_VALIDATION]");
                Click(Yes);

                // The create button on slot 0 shows that the slot is empty again.
                WaitFor("deckCustomSlots0/createButton");
                Assert.False(Shows("Old Iop"));
                Assert.Empty(OmgMain.PlayerProfile.GetCustomDecks());
            }
        }
    }
}
