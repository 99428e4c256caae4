using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using static Tests.StartTests;

namespace Tests
{
    [Collection("UnityEngineLoop")]
    public class CollectionDebug
    {
        readonly ITestOutputHelper m_out;
        public CollectionDebug(ITestOutputHelper o) { m_out = o; }

        void Show(params string[] parts)
        {
            m_out.WriteLine("---- " + CurrentState());
            m_out.WriteLine(string.Join("\n", TypedInput.Screens().Split('\n').Where(l => !l.Contains("NotificationUI") && !l.Contains("ChatUI") && !l.Contains("TopUI") && (parts.Length == 0 || parts.Any(p => l.Contains(p))))));
        }

        [Fact]
        public void Debug_decks()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(TypedInput.Click("MainMenuUI/collectionButton"));
                RunUntil(() => false, 5);
                Assert.True(TypedInput.Click("CollectionMenuUI/deckToggle"));
                RunUntil(() => false, 5);
                Show();
                Assert.True(TypedInput.Click("MatchmakingUI/deckSelection/deckCustomSlots0/createButton"));
                RunUntil(() => false, 5);
                Show();
                Assert.True(TypedInput.Click("CardCollectionUI/cardList/gridLayout/CardDummy/cardSlotPrefab"));
                RunUntil(() => false, 2);
                Show("deckWindow", "countText");
                for (int i = 0; i < 3; i++) { TypedInput.Click("CardCollectionUI/cardList/gridLayout/CardDummy/cardSlotPrefab"); RunUntil(() => false, 0); }
                TypedInput.Type("CardCollectionUI/deckWindow/nameInputField", "My Iop");
                Assert.True(TypedInput.Click("CardCollectionUI/deckWindow/saveButton"));
                RunUntil(() => false, 2);
                Show("deckWindow", "countText", "Popup");
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                RunUntil(() => false, 3);
                Show();
                Assert.True(TypedInput.Click("PopupInfoUI/buttonOk"));
                RunUntil(() => false, 1);
                Assert.True(TypedInput.Click("MatchmakingUI/deckSelection/deckCustomSlots0/createButton"));
                RunUntil(() => false, 4);
                foreach (var name in new[] { "Young Iop", "Iop Squire", "Iop Knight", "Iop Brawler", "Iop Swordsman", "Iop Guard", "Iop Champion", "Iop Shieldbearer", "Iop Warlord", "Iop Hero", "Iop Legend", "Tofu", "Gobball", "Royal Gobball" })
                {
                    Assert.True(TypedInput.Type("CardCollectionUI/researchField/inputField", name));
                    RunUntil(() => false, 1);
                    for (int i = 0; i < 3; i++) { TypedInput.Click("CardCollectionUI/cardList/gridLayout/CardDummy/cardSlotPrefab"); RunUntil(() => false, 0); }
                }
                TypedInput.Type("CardCollectionUI/deckWindow/nameInputField", "My Iop");
                Show("deckWindow/cardCount");
                Assert.True(TypedInput.Click("CardCollectionUI/deckWindow/saveButton"));
                RunUntil(() => false, 1);
                Show("Popup");
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                RunUntil(() => false, 3);
                Show();
            }
        }
    }
}
