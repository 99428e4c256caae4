using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using static Tests.StartTests;

namespace Tests
{
    [Collection("UnityEngineLoop")]
    public class CollectionTests
    {
        readonly ITestOutputHelper m_out;
        public CollectionTests(ITestOutputHelper o) { m_out = o; }

        [Fact]
        public void Debug_collection()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(TypedInput.Click("MainMenuUI/collectionButton"));
                RunUntil(() => false, 6);
                m_out.WriteLine("all cards: " + GameSingleton.Instance.AllDisplayableTradingCards.Count());
                m_out.WriteLine("dict: " + string.Join(",", ((System.Collections.IEnumerable)GameSingleton.Instance.GetType().GetProperty("TradingCardDictionary")?.GetValue(GameSingleton.Instance) ?? new object[0]).Cast<object>().Select(o => o.ToString())));
                Assert.True(TypedInput.Type("CardCollectionUI/researchField/inputField", "Iop Knight"));
                RunUntil(() => false, 4);
                var list = UnityEngine.Object.FindObjectOfType<CardList>();
                var bf = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                m_out.WriteLine("cards " + ((System.Collections.IList)typeof(CardList).GetField("m_cards", bf).GetValue(list)).Count + " transition " + typeof(CardList).GetField("m_isInPageTransition", bf).GetValue(list)
                  + " current " + ((System.Collections.IList)typeof(CardList).GetField("m_currentPage", bf).GetValue(list)).Count + " prev " + ((System.Collections.IList)typeof(CardList).GetField("m_previousPage", bf).GetValue(list)).Count);
                m_out.WriteLine(string.Join("\n", TypedInput.Screens().Split('\n').Where(l => l.Contains("/name:") || l.Contains("countText"))));
                Assert.True(TypedInput.Click("CardCollectionUI/cardList/gridLayout/CardDummy/cardSlotPrefab"));
                RunUntil(() => false, 2);
                m_out.WriteLine(string.Join("\n", TypedInput.Screens().Split('\n').Where(l => l.Contains("Popup") || l.Contains("cardZoom"))));
                Assert.True(TypedInput.Click("CardCollectionUI/cardZoomPopup/craftButton"));
                RunUntil(() => false, 2);
                m_out.WriteLine(string.Join("\n", TypedInput.Screens().Split('\n').Where(l => l.Contains("Popup") || l.Contains("cardZoom"))));
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                RunUntil(() => false, 2);
                m_out.WriteLine("fragments " + OmgMain.PlayerProfile.Fragments);
                Assert.True(TypedInput.Click("CardCollectionUI/cardZoomPopup/recyclableButton"));
                RunUntil(() => false, 2);
                m_out.WriteLine(string.Join("\n", TypedInput.Screens().Split('\n').Where(l => l.Contains("recycleConfirm"))));
                Assert.True(TypedInput.Click("CardCollectionUI/recycleConfirmUI/confirm"));
                RunUntil(() => false, 2);
                m_out.WriteLine("fragments " + OmgMain.PlayerProfile.Fragments);
                m_out.WriteLine(string.Join("\n", TypedInput.Screens().Split('\n').Where(l => l.Contains("recycleConfirm") || l.Contains("countText") || l.Contains("fragment"))));
                Assert.True(TypedInput.Click("CardCollectionUI/cardZoomPopup/closeButton"));
                RunUntil(() => false, 2);
                Assert.True(TypedInput.Click("CardCollectionUI/craftUI/autoRecycleButton"));
                RunUntil(() => false, 2);
                m_out.WriteLine(string.Join("\n", TypedInput.Screens().Split('\n').Where(l => l.Contains("craftUI") || l.Contains("ecycle"))));
                Assert.True(TypedInput.Click("CardCollectionUI/craftUI/autoRecycleWindow/recycleButton"));
                RunUntil(() => false, 1);
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                RunUntil(() => false, 4);
                m_out.WriteLine("fragments " + OmgMain.PlayerProfile.Fragments);
                m_out.WriteLine(string.Join("\n", TypedInput.Screens().Split('\n').Where(l => l.Contains("craftUI") || l.Contains("ecycle") || l.Contains("countText") || l.Contains("fragment"))));
            }
        }
    }
}
