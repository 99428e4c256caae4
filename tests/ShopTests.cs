/*
 * Tests the in-game currency shop and the main menu features linked to it: buying and opening
 * boosters, the wheel, and offerings. Each test starts the servers, logs in the default account
 * with 500 kamas and one wheel token, and acts through TypedInput clicks and typing. Results are
 * checked on screen, in the client's profile, and in some tests directly on the server's account.
 * Some server refusals are checked by sending commands straight through PlayerProfileSynchroFrame,
 * which skips the client's own checks. OpenShop and BuyOneBooster wait for each menu's opening
 * animation to finish, because clicks made before that point are not reliable.
 */
using System.Linq;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>The in-game currency shop from the start: buying a booster, opening it, the wheel, offerings.</summary>
    [Collection("UnityEngineLoop")]
    public class ShopTests
    {
        /// <summary>
        /// Path prefixes used throughout: the booster tab, the top bar's kamas text, and the pile
        /// of the booster opening screen.
        /// </summary>
        const string Tab = "Shop_ShopBoosterPurchaseUI/";
        const string Kamas = "TopUI/currencyCount/kamas";
        const string Pile = "Shop_ShopOpenBoostersUI/openBoosteranimationController";

        /// <summary>From the main menu to the shop's booster tab, open.</summary>
        static BoosterUI OpenShop()
        {
            Assert.True(TypedInput.Click("MainMenuUI/shopButton"));
            BoosterUI tab = null;
            // The lambda assigns the tab as it searches, so the tab found when the wait ends is
            // the one returned.
            Assert.True(RunUntil(() => (tab = Object.FindObjectOfType<BoosterUI>()) != null && tab.hasFinishedOpening), "state: " + CurrentState());
            return tab;
        }

        static int Price()
        {
            // Price reads the price text as a plain integer; int.Parse throws if the text holds
            // anything other than digits.
            return int.Parse(Text(Tab + "details/price"));
        }

        /// <summary>Buys one booster in the open booster tab and goes back to the main menu.</summary>
        static void BuyOneBooster()
        {
            OpenShop();
            Assert.True(TypedInput.Click(Tab + "details/button"));
            // This wait assumes the count starts at zero, which holds for a fresh login of the
            // default account.
            Assert.True(RunUntil(() => OmgMain.PlayerProfile.TotalBoosters == 1)); // after the purchase's result
            Assert.True(TypedInput.Click("Shop_ShopUI/returnButton"));
            MainMenuUI menu = null;
            // After returning, the state change alone is not enough; the main menu must also
            // finish opening before the next click.
            Assert.True(RunUntil(() => CurrentState() == "MainMenuState" && (menu = Object.FindObjectOfType<MainMenuUI>()) != null && menu.hasFinishedOpening));
        }

        [Fact]
        public void Buying_a_booster_lowers_the_shown_kamas_by_its_price_and_raises_the_booster_count()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenShop();
                Assert.Equal("500", Text(Kamas));
                Assert.Equal("0", Text(Tab + "boosterCounter/text"));
                var price = Price();

                Assert.True(TypedInput.Click(Tab + "details/button"));

                // Both the counter and the kamas have to update; with a price of 120, for example,
                // the kamas would become "380".
                Assert.True(RunUntil(() => Text(Tab + "boosterCounter/text") == "1" && Text(Kamas) == (500 - price).ToString()),
                    "boosters: " + Text(Tab + "boosterCounter/text") + ", kamas: " + Text(Kamas));
            }
        }

        [Fact]
        public void A_purchase_beyond_the_kamas_is_refused_with_the_kamas_unchanged()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenShop();
                var price = Price();
                // Integer division plus one always goes past 500 for any positive price. For a
                // price of 150: 500 / 150 = 3, plus 1 gives 4, and 4 × 150 = 600. A price of zero
                // would throw here.
                var quantity = 500 / price + 1;

                // the client's own refusal: the price of that many is shown, and buying is greyed out
                Assert.True(TypedInput.Type(Tab + "details/quantityCounter/quantityText", quantity.ToString()));
                Assert.Equal((quantity * price).ToString(), Text(Tab + "details/price"));
                // Screens() lists live objects with their (Clone) suffix and a tag for disabled
                // buttons.
                Assert.Contains(Tab.TrimEnd('/') + "(Clone)/details/button [Button disabled]", TypedInput.Screens());

                // the server's, when the client's balance is behind: the refusal shown, the kamas and boosters as they were
                var entry = (ShopEntry)OmgMain.PlayerProfile.ShopItems.Values.SelectMany(e => e).First();
                // Sending the command directly gets past the greyed-out button, so the server's
                // own refusal is reached.
                OmgMain.PlayerProfileSynchroFrame.BuyItemCmd(entry.Id, quantity);
                // On failure, the whole screen listing is shown to help find the missing refusal
                // text.
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("[SHOP_ITEM_BUY_ERROR_NOT_ENOUGH_KAMAS]")), TypedInput.Screens());
                Assert.Equal("500", Text(Kamas));
                Assert.Equal(0, OmgMain.PlayerProfile.TotalBoosters);
            }
        }

        [Fact]
        public void Typing_zero_in_the_quantity_field_shows_one_at_one_boosters_price()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenShop();
                var price = Price();

                Assert.True(TypedInput.Type(Tab + "details/quantityCounter/quantityText", "0"));

                // Zero is pushed back up to 1 in the field, and the price follows that quantity.
                Assert.Equal("1", TypedInput.Find(Tab + "details/quantityCounter/quantityText").GetComponent<InputField>().text);
                Assert.Equal(price.ToString(), Text(Tab + "details/price"));
            }
        }

        [Fact]
        public void Opening_a_booster_from_the_main_menu_shows_its_cards_and_adds_them_to_the_collection()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                BuyOneBooster();
                // The total number of copies over all cards, used to count the five added by
                // opening the booster.
                var before = OmgMain.PlayerProfile.Cards.Values.Sum();

                // The booster button appears as part of the menu's opening, so it is waited for
                // before clicking.
                Assert.True(RunUntil(() => TypedInput.Find("MainMenuUI/boosterButtonAnimated/boosterButton") != null)); // brought in by the menu's opening
                Assert.True(TypedInput.Click("MainMenuUI/boosterButtonAnimated/boosterButton"));
                OpenBoosterUI screen = null;
                Assert.True(RunUntil(() => (screen = Object.FindObjectOfType<OpenBoosterUI>()) != null && screen.hasFinishedOpening));
                // One drag and three clicks on the pile take the opening animation far enough to
                // lay out the cards.
                Assert.True(TypedInput.Drag(Pile));
                for (int i = 0; i < 3; i++)
                    Assert.True(TypedInput.Click(Pile));

                // its five cards are shown, and the collection (as the server now lists it) holds them
                var shown = new string[5];
                // Text returns null until a card's name exists, so the array holds all five names
                // once the wait succeeds.
                Assert.True(RunUntil(() => Enumerable.Range(0, 5).All(i => (shown[i] = Text("boosterController/booster/card" + (i + 1) + "/cardContainer/CardSummon/rttableDisplay/name")) != null)));
                Assert.Equal(before + 5, OmgMain.PlayerProfile.Cards.Values.Sum());
                OmgMain.PlayerProfileSynchroFrame.ListCardsCmd();
                // After asking the server for the card list again, the sum is checked once more
                // after the wait, so a timed-out wait still fails here.
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.Cards.Values.Sum() == before + 5, 5) && OmgMain.PlayerProfile.Cards.Values.Sum() == before + 5);
                // Each shown name must match the localized name of some card id in the collection.
                Assert.All(shown, name => Assert.Contains(OmgMain.PlayerProfile.Cards.Keys, id => name == GameSingleton.GetText("CARD_NAME_" + id.Value)));
                Assert.Equal(0, OmgMain.PlayerProfile.TotalBoosters);
            }
        }

        [Fact]
        public void The_wheel_spends_a_token_for_one_of_its_rewards_then_has_none_left()
        {
            // The server handle is kept so that the account's tokens, kamas and boosters can be
            // read directly.
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.Equal(1u, OmgMain.PlayerProfile.WheelTokens);
                Assert.True(RunUntil(() => TypedInput.Find("MainMenuUI/wheelButtonAnimated/wheelButton") != null)); // brought in by the menu's opening
                Assert.True(TypedInput.Click("MainMenuUI/wheelButtonAnimated/wheelButton"));
                Assert.True(RunUntil(() => TypedInput.Find("KrosmicWheelUI/playButton") != null));

                Assert.True(TypedInput.Click("KrosmicWheelUI/playButton"));
                Assert.True(RunUntil(() => TypedInput.Find("RewardUI/continueButton") != null));
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("RewardUI(Clone)/rewardLayout/")), "no reward shown");
                // The token is already spent while the reward screen is showing, before it is
                // continued.
                Assert.Equal(0u, OmgMain.PlayerProfile.WheelTokens);
                Assert.True(TypedInput.Click("RewardUI/continueButton"));
                // one reward of the wheel's: 50 kamas, or a booster
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.Kamas == 550 && OmgMain.PlayerProfile.TotalBoosters == 0
                    || OmgMain.PlayerProfile.Kamas == 500 && OmgMain.PlayerProfile.TotalBoosters == 1), "kamas " + OmgMain.PlayerProfile.Kamas);
                // The play button comes back after the reward screen closes.
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("KrosmicWheelUI(Clone)/playButton [Button]")));

                // no token left: the server gives nothing more
                var account = servers.Game.Sessions.Single().Account;
                var kamas = account.Kamas;
                var boosters = account.Boosters.Values.Sum();
                // A spin is asked for directly with no tokens left; one second later, the server
                // account must be unchanged.
                OmgMain.PlayerProfileSynchroFrame.RunWheelCmd();
                RunUntil(() => false, 1);
                // The server's token count is compared as an int here, while the client profile
                // uses uint.
                Assert.Equal(0, account.WheelTokens);
                Assert.Equal(kamas, account.Kamas);
                Assert.Equal(boosters, account.Boosters.Values.Sum());
            }
        }

        [Fact]
        public void Escape_during_the_wheels_spin_keeps_the_wheel_open_until_its_reward_is_continued()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(RunUntil(() => TypedInput.Find("MainMenuUI/wheelButtonAnimated/wheelButton") != null));
                Assert.True(TypedInput.Click("MainMenuUI/wheelButtonAnimated/wheelButton"));
                Assert.True(RunUntil(() => TypedInput.Find("KrosmicWheelUI/playButton") != null));
                Assert.True(TypedInput.Click("KrosmicWheelUI/playButton"));
                Assert.True(RunUntil(() => OmgMain.PlayerProfile.WheelTokens == 0)); // the token spent: the wheel spins

                // Execute presses Escape and returns the key, which stays held until it is
                // released below.
                var escape = TypedInput.Execute("key Escape");
                var frame = Time.frameCount;
                // Escape is held for at least two frames, so every Update in that window sees it.
                RunUntil(() => Time.frameCount > frame + 1);
                Input.SetKey(escape, false);

                // Checked right after the release: the wheel must still be open while it spins.
                Assert.True(TypedInput.Find("KrosmicWheelUI/playButton") != null, "the wheel closed mid-spin");
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("RewardUI(Clone)/rewardLayout/")), "no reward shown");
                Assert.True(TypedInput.Click("RewardUI/continueButton"));
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("KrosmicWheelUI(Clone)/playButton [Button]")));
            }
        }

        [Fact]
        public void A_new_offering_is_revealed_in_the_offerings_screen()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                var menu = LogInToMainMenu();
                // The account starts with one newly owned offering, which the manager counts once
                // the profile is loaded.
                Assert.True(RunUntil(() => OmgMain.OfferingsManager.NewlyOwnedCount() == 1));

                // The menu's handler is called directly, the same as clicking the top bar's
                // offerings button.
                menu.OnOfferingsButtonClicked(); // the top bar's offerings button
                Assert.True(RunUntil(() => CurrentState() == "OfferingsState" && TypedInput.Find("OfferingUI/grid10_horiz/slot1/StoryOffering") != null));
                Assert.True(TypedInput.Click("OfferingUI/grid10_horiz/slot1/StoryOffering"));

                Assert.Equal(OfferingStatus.Owned, OmgMain.OfferingsManager.Get(new OfferingId(1)).Status);
                var account = servers.Game.Sessions.Single().Account;
                // The server records the reveal in RevealedOfferings and empties its list of new
                // offerings.
                Assert.True(RunUntil(() => account.RevealedOfferings.Contains(1u)));
                Assert.Empty(account.NewOfferings);
            }
        }

        [Fact]
        public void An_offerings_tab_without_sheets_opens_without_error_and_the_story_tab_still_shows_its_offering()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                var menu = LogInToMainMenu();
                menu.OnOfferingsButtonClicked(); // the top bar's offerings button
                Assert.True(RunUntil(() => CurrentState() == "OfferingsState" && TypedInput.Find("OfferingUI/grid10_horiz/slot1/StoryOffering") != null));

                // With no book offering, this tab has no sheet; one second of frames must pass
                // without any logged exception.
                Assert.True(TypedInput.Click("OfferingUI/menu/btnBooks")); // no book offering: the tab has no sheet
                RunUntil(() => false, 1);
                Assert.Equal(0, EngineLoop.ExceptionCount);
                // Going back to the story tab must still show its offering.
                Assert.True(TypedInput.Click("OfferingUI/menu/btnStory"));
                Assert.True(RunUntil(() => TypedInput.Find("OfferingUI/grid10_horiz/slot1/StoryOffering") != null));
            }
        }
    }
}
