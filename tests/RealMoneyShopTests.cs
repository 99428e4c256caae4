/*
 * Drives the shop's real-money tab through the UI and checks that every purchase path ends with
 * the kamas unchanged. While each test runs, every Unity log message is captured, so assertions
 * can check which page was opened and what the store reported. The helpers chain together:
 * OpenRealMoneyTab logs in, then OpenShop and WaitOpened wait for the shop menu, and the article
 * grid is filled last. WithStore sets up the in-app store first and then, by reflection, clears
 * the static store fields and profile-loaded handlers that would otherwise carry over into later
 * tests in the same process.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>The shop's real-money tab: the stand-in web shop's articles, their purchase through the store,
    /// Steam or the web shop page, and gift codes - nothing is ever paid or granted.</summary>
    [Collection("UnityEngineLoop")]
    public class RealMoneyShopTests : System.IDisposable
    {
        /// <summary>
        /// Path prefixes of the article list screen and the gift code screen, as TypedInput looks
        /// them up.
        /// </summary>
        const string List = "Shop_ShopArticlesListUI/";
        const string GiftCode = "Shop_ShopGiftCodeUI/";

        /// <summary>
        /// Log messages seen since this instance was created. The lock keeps the log callback and
        /// the assertions reading the list from touching it at the same time.
        /// </summary>
        readonly List<string> printed = new List<string>();

        /// <summary>
        /// xUnit creates one instance per test, so each test subscribes with its own list, and
        /// Dispose removes the subscription again.
        /// </summary>
        public RealMoneyShopTests()
        {
            Application.logMessageReceived += Logged;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= Logged;
        }

        /// <summary>
        /// Only the message text is kept, without stack or log type, so Assert.Contains must match
        /// a whole message exactly.
        /// </summary>
        void Logged(string message, string stack, LogType type)
        {
            lock (printed)
                printed.Add(message);
        }

        /// <summary>Logged in, the shop opened on its real-money tab, its article list shown.</summary>
        static void OpenRealMoneyTab()
        {
            Launcher.Scene.Load();
            LogInToMainMenu();
            OpenShop();
            Assert.True(TypedInput.Click("Shop_ShopUI/kamasButton"));
            // Both conditions are needed: the first grid item can exist before the articles
            // arrive, and until then its title is empty.
            Assert.True(RunUntil(() => TypedInput.Find(List + "gridContainer/Item0/title") != null && Text(List + "gridContainer/Item0/title") != ""),
                "no article listed");
        }

        static void OpenShop()
        {
            Assert.True(TypedInput.Click("MainMenuUI/shopButton"));
            WaitOpened<ShopUI>();
        }

        /// <summary>Waits until the menu has opened, then a second more (its Start wires its buttons), as a person would.</summary>
        static void WaitOpened<T>() where T : AnimatedMenu
        {
            // The failure message includes the current state, which shows where the flow stopped
            // when the menu never finishes opening.
            Assert.True(RunUntil(() => { var menu = Object.FindObjectOfType<T>(); return menu != null && menu.hasFinishedOpening; }),
                typeof(T).Name + " not opened, state: " + CurrentState());
            // The condition is always false, so this just lets one second of frames run; its false
            // result is ignored.
            RunUntil(() => false, 1);
        }

        /// <summary>
        /// True only when the info popup exists and its description text matches exactly.
        /// </summary>
        static bool Popup(string description)
        {
            var popup = TypedInput.Find("PopupInfoUI/descriptionText");
            return popup != null && popup.GetComponent<UnityEngine.UI.Text>().text == description;
        }

        [Fact]
        public void The_real_money_tab_lists_the_web_shop_articles_and_offers_an_articles_web_shop_page()
        {
            using (StartServers())
            {
                OpenRealMoneyTab();

                // The expected titles and prices are the articles the local server returns, in
                // grid order.
                Assert.Equal("1000 kamas", Text(List + "gridContainer/Item0/title"));
                Assert.Equal("4.99€", Text(List + "gridContainer/Item0/price"));
                Assert.Equal("2500 kamas", Text(List + "gridContainer/Item1/title"));
                Assert.Equal("9.99€", Text(List + "gridContainer/Item1/price"));
                Assert.Equal("Starter pack", Text(List + "gridContainer/Item2/title"));

                // no store set up and no Steam here, and no saved card for a one-click payment: the web shop page
                Assert.True(TypedInput.Click(List + "gridContainer/Item1/button"));
                // Clicking Item1 selects it, so the details button then acts on the 2500-kamas
                // article.
                Assert.True(TypedInput.Click(List + "details/button"));
                Assert.True(RunUntil(() => TypedInput.Find(List + "oneClickNoTokenAvailableUI/redirectButton") != null));
                Assert.True(TypedInput.Click(List + "oneClickNoTokenAvailableUI/redirectButton"));
                // The opened page address is checked through the logged message, because nothing
                // is really opened in this run.
                lock (printed)
                    Assert.Contains("[Application] OpenURL http://127.0.0.1:18480/web/ShopArticleUrl/en/102?nickname=Player", printed);
                // Following the redirect closes that window, and the purchase button stays usable
                // for another try.
                Assert.Null(TypedInput.Find(List + "oneClickNoTokenAvailableUI/redirectButton"));
                Assert.True(TypedInput.Find(List + "details/button").GetComponent<UnityEngine.UI.Button>().interactable);
            }
        }

        /// <summary>The real-money tab opened with the store set up, as the start does on a mobile platform.</summary>
        static void WithStore(System.Action test)
        {
            using (StartServers())
            {
                try
                {
                    Launcher.Scene.Load();
                    // The store is set up after the scene loads and before the tab opens, so the
                    // tab is built with the store available.
                    IAPManager.Instance.InitializePurchasing();
                    OpenRealMoneyTab();
                    Assert.True(IAPManager.Instance.IsInitialized());
                    test();
                }
                finally
                {
                    // the store stays set up for the process and waits for the next login: a later start would begin with it
                    foreach (var store in new[] { "m_storeController", "m_storeExtensionProvider" })
                        typeof(IAPManager).GetField(store, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                    // OnPlayerProfileLoaded is a private static delegate field. Each handler whose
                    // target is an IAPManager is subtracted from the combined delegate, and the
                    // result is written back. If no handlers remain, the field ends up null; if
                    // none were present, the empty array makes the loop do nothing.
                    var loaded = typeof(OmgMain).GetField("OnPlayerProfileLoaded", BindingFlags.NonPublic | BindingFlags.Static);
                    var handlers = (System.Action)loaded.GetValue(null);
                    foreach (var handler in handlers == null ? new System.Delegate[0] : handlers.GetInvocationList())
                        if (handler.Target is IAPManager)
                            handlers -= (System.Action)handler;
                    loaded.SetValue(null, handlers);
                }
            }
        }

        [Fact]
        public void A_store_purchase_ends_unpaid_with_nothing_granted()
        {
            WithStore(() =>
            {
                Assert.True(TypedInput.Click(List + "details/button"));
                // The store's failed purchase ends in this error popup; up to 10 seconds are
                // allowed for it.
                Assert.True(RunUntil(() => Popup("[HAAPI_ERROR_500]"), 10), "no refusal shown");
                Assert.Equal("[SHOP_ITEM_BUY_ERROR_TITLE]", Text("PopupInfoUI/titleText"));
                lock (printed)
                {
                    // Both log lines come from the store layer: first the product as it was found,
                    // then the failure callback.
                    Assert.Contains("[IAP] PRODUCT : com.pelnerix.krosmaga.kamas1000 True", printed);
                    Assert.Contains(printed, m => m.StartsWith("OnPurchaseFailed: FAIL. Product: 'com.pelnerix.krosmaga.kamas1000'"));
                }
                // 500 is the default account's starting balance, the same figure the other shop
                // tests start from.
                Assert.Equal(500u, OmgMain.PlayerProfile.Kamas);
                Assert.True(TypedInput.Find(List + "details/button").GetComponent<UnityEngine.UI.Button>().interactable);
            });
        }

        [Fact]
        public void A_receipt_the_store_calls_paid_is_refused_by_the_web_shop_with_nothing_granted()
        {
            WithStore(() =>
            {
                Assert.True(TypedInput.Click(List + "details/button"));
                Assert.True(RunUntil(() => Popup("[HAAPI_ERROR_500]"), 10), "no refusal shown");
                Assert.True(TypedInput.Click("PopupInfoUI/buttonOk"));

                // the test's own call: the store reports the ordered article as paid, with a receipt the web shop must validate
                UnityEngine.Purchasing.UnityPurchasing.CompletePurchaseForTest("com.pelnerix.krosmaga.kamas1000", "transaction-1",
                    "{\\\"json\\\":{\\\"orderId\\\":\\\"transaction-1\\\"}}");
                // The receipt goes to the web shop, which refuses it, and the refusal is shown as
                // a popup.
                Assert.True(RunUntil(() => Popup("The payment was refused."), 10), "the receipt was not refused");
                Assert.Equal(500u, OmgMain.PlayerProfile.Kamas);
            });
        }

        [Fact]
        public void A_saved_card_purchase_is_confirmed_and_ends_unpaid_and_a_new_login_shows_the_shop_again()
        {
            // The text of the special offer button, which shows the offer's name once the
            // account's offers are loaded.
            const string Offer = "MainMenuUI/specialPackButtonAnimated/specialPackButton/text";
            using (StartServers())
            {
                Launcher.Scene.Load();
                // This account has a saved card, so buying leads to a confirmation screen instead
                // of a redirect.
                LogInToMainMenu("friend");
                Assert.True(RunUntil(() => Text(Offer) == "Starter pack"), "no special offer");
                OpenShop();
                Assert.True(TypedInput.Click("Shop_ShopUI/kamasButton"));
                Assert.True(RunUntil(() => Text(List + "gridContainer/Item0/title") == "1000 kamas"));
                Assert.True(TypedInput.Click(List + "details/button"));
                // The confirmation screen is known to be ready once its card number text appears.
                Assert.True(RunUntil(() => Text(List + "oneClickConfirmPurchaseUI/cardUI/cardNumber") == "Card XXXX XXXX XXXX 4242"), "no confirmation");
                Assert.Equal("1000 kamas", Text(List + "oneClickConfirmPurchaseUI/articleName"));
                // The balance is read here rather than assumed, since this account is not the
                // default one.
                var kamas = OmgMain.PlayerProfile.Kamas;
                Assert.True(TypedInput.Click(List + "oneClickConfirmPurchaseUI/purchaseButton"));
                Assert.True(RunUntil(() => Text(List + "oneClickResultUI/errorContainer/error") == "The payment was refused."), "no refusal shown");
                Assert.Equal(kamas, OmgMain.PlayerProfile.Kamas);

                // a new login in the same run loads the web shop as the first did
                Assert.True(TypedInput.Click("TopUI/gameMenuButton") && TypedInput.Click("TopUI/gameMenu/disconnectButton"));
                // The disconnect asks for confirmation first; the yes button sends the client back
                // to the login screen.
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                Assert.True(RunUntil(() => CurrentState() == "IntroState" && TypedInput.Find("LoginUI/m_connectButton") != null));
                // Logging in again within the same run has to load the shop data a second time for
                // the offer to reappear.
                LogInToMainMenu("friend");
                Assert.True(RunUntil(() => Text(Offer) == "Starter pack"), "no special offer after a new login");
                // the offer's own window shows its time left
                Assert.True(TypedInput.Click("MainMenuUI/specialPackButtonAnimated/specialPackButton"));
                // The remaining time text comes from the offer's end date as the server sends it.
                Assert.True(RunUntil(() => Text("SpecialPackUI/item/timer/remainingTime") == "2 days left"), "no time left shown");
            }
        }

        [Fact]
        public void An_empty_gift_code_and_a_made_up_one_are_refused_with_the_refusal_shown()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                OpenShop();
                Assert.True(TypedInput.Click("Shop_ShopUI/giftCodeButton"));
                WaitOpened<ShopGiftCodeUI>();

                // Validating with nothing typed gets the empty-code refusal.
                Assert.True(TypedInput.Click(GiftCode + "validateButton"));
                Assert.True(RunUntil(() => Popup("[GIFT_CODE_ERROR_CODE_EMPTY]"), 10), "empty code not refused");
                Assert.True(TypedInput.Click("PopupInfoUI/buttonOk"));

                // An unknown code reaches the server check and gets a different refusal key.
                Assert.True(TypedInput.Type(GiftCode + "inputField", "MADE-UP-CODE"));
                Assert.True(TypedInput.Click(GiftCode + "validateButton"));
                Assert.True(RunUntil(() => Popup("[GIFT_CODE_ERROR_UNKNOW_CODE]"), 10), "made-up code not refused");
                Assert.Equal("[GIFT_CODE_ERROR_TITLE]", Text("PopupInfoUI/titleText"));
                // After a refusal the validate button stays enabled, so another code can be
                // entered.
                Assert.True(TypedInput.Find(GiftCode + "validateButton").GetComponent<UnityEngine.UI.Button>().interactable);
            }
        }
    }
}
