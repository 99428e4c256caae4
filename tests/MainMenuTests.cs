using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>The main menu from the start (issue 15): its Enter, its buttons, server notices, version compensation,
    /// disconnect and quit, the out-of-date alert.</summary>
    [Collection("UnityEngineLoop")]
    public class MainMenuTests
    {
        [Fact]
        public void After_login_the_collection_button_leads_to_the_collection()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();

                Assert.True(TypedInput.Click("MainMenuUI/collectionButton"));
                Assert.True(RunUntil(() => CurrentState() == "CardCollectionState"), "state: " + CurrentState());
            }
        }
    }
}
