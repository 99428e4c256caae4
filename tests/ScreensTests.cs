using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.Code.Game.UI.Chat.Conversation.InputField;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Widgets as the screens drive them.
    /// </summary>
    [Collection("UnityEngineLoop")]
    public class ScreensWidgetTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this reset and the one in Dispose bracket
        /// every test.
        /// </summary>
        public ScreensWidgetTests()
        {
            EngineLoop.Reset();
        }

        public void Dispose()
        {
            EngineLoop.Reset();
        }

        [Fact]
        public void The_chat_input_keeps_its_recipient_pattern_and_a_forced_text_raises_no_change()
        {
            var enforcement = new GameObject("Input").AddComponent<InputFieldPatternEnforcement>();
            // The field is searched for among the component's children, inactive ones included, so
            // adding the enforcement component must be what provides it.
            var field = enforcement.GetComponentInChildren<PelnerixInputField>(true);
            int changes = 0;
            field.onValueChanged.AddListener(text => changes++);

            Assert.Equal(0, EngineLoop.ExceptionCount);
            Assert.Equal("@:", field.text);
            // A text that does not fit the pattern is refused and the field keeps "@:".
            field.text = "hello";
            Assert.Equal("@:", field.text);
            // A matching text is kept, and Update parses it so that group 2 holds "bob". This
            // assignment raised the only change so far (changes = 1).
            field.text = "@bob:hi";
            enforcement.Update();
            Assert.Equal("bob", enforcement.GetGroupValue(2));
            Assert.Equal(1, changes);

            // Forcing the text raises no onValueChanged and leaves changes at 1. A plain
            // assignment afterwards ("@ann:") does raise one, bringing it to 2.
            enforcement.ForceInputFieldText("@:");
            Assert.Equal("@:", field.text);
            Assert.Equal(1, changes);
            field.text = "@ann:";
            Assert.Equal(2, changes);
        }

        [Fact]
        public void A_rank_shows_the_level_below_master_and_the_ladder_place_at_master()
        {
            var rank = new GameObject("Rank").AddComponent<Rank>();
            var pictos = ScriptableObject.CreateInstance<RankPictos>();
            var sprites = new[] { new Sprite(), new Sprite(), new Sprite() };
            EngineLoop.SetField(pictos, "m_levelSprites", sprites);
            EngineLoop.SetField(rank, "m_rankPictos", pictos);
            var text = (Text)Field(rank, "m_rankText");
            var image = (Image)Field(rank, "m_rankImage");

            // Below master, the level itself is the text and indexes the sprite: level 1 gives "1"
            // and sprites[1].
            rank.setRank(1, 0);
            Assert.Equal("1", text.text);
            Assert.Same(sprites[1], image.sprite);

            // At master, the text is the ladder place plus one, so 41 shows "#42", and the sprite
            // is the last one, sprites[2].
            rank.setRank(RankPictos.MASTER_LEVEL, 41);
            Assert.Equal("#42", text.text);
            Assert.Same(sprites[2], image.sprite);
        }

        [Fact]
        public void A_hovered_cards_glow_plays_its_raritys_sound_and_a_hover_again_during_its_fade_out_keeps_the_glow()
        {
            var glow = new GameObject("Glow").AddComponent<CardsEffectsMouseOver>();
            EngineLoop.SetField(glow, "rarityFadeSpeed", 1f);
            var played = new List<string>();
            glow.CardOverUncommonSound.AddListener(() => played.Add("Uncommon"));
            glow.CardOverRareSound.AddListener(() => played.Add("Rare"));
            glow.CardOverKrosmicSound.AddListener(() => played.Add("Krosmic"));
            glow.CardOverInfiniteSound.AddListener(() => played.Add("Infinite"));
            // The shared frame time is saved so the finally block can restore it for the other
            // tests in the collection.
            float frameTime = EngineLoop.FrameTime;
            // At 0.05 s a frame, Run(3) covers 0.15 s, which is too short to end the 1 s fade-out,
            // while Run(30) covers 1.5 s, which is past it.
            EngineLoop.FrameTime = 0.05f;
            try
            {
                // each hover of a card of that rarity, the pointer leaving it in between (the glow fading out, 1 s)
                foreach (var rarity in new[] { CardRarity.Common, CardRarity.Silver, CardRarity.Gold, CardRarity.Krosmic, CardRarity.Infinite })
                {
                    glow.rarity = rarity;
                    glow.cardMouseOver = true;
                    EngineLoop.Run(3);
                    glow.cardMouseOver = false;
                    EngineLoop.Run(3);
                }
                // Five rarities were hovered but only four sounds played. Common plays none, and
                // each of the others plays one, in the order hovered.
                Assert.Equal(new[] { "Uncommon", "Rare", "Krosmic", "Infinite" }, played);
                // hovered again before its fade-out ended, it stays; left, it is gone once faded out
                glow.cardMouseOver = true;
                EngineLoop.Run(30);
                // Unity's overloaded equality makes a destroyed component compare equal to null,
                // so these checks tell whether the glow was destroyed.
                Assert.True(glow != null);
                glow.cardMouseOver = false;
                EngineLoop.Run(30);
                Assert.True(glow == null);
            }
            finally
            {
                EngineLoop.FrameTime = frameTime;
            }
        }

        /// <summary>
        /// If the name is wrong, GetField returns null and the call fails with a
        /// NullReferenceException.
        /// </summary>
        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }

    /// <summary>
    /// The data the screens read (JSON through GameDataSerialization's converters, the
    /// deck rules read from the deck configuration) and the reward panels built for a reward.
    /// </summary>
    [Collection("UnityEngineLoop")]
    public class ScreensTests : IDisposable
    {
        private readonly GameSingleton m_singleton;

        public ScreensTests()
        {
            EngineLoop.Reset();
            // The scene's GameSingleton, asleep (its Awake would build the whole game).
            var sleeping = new GameObject("Sleeping");
            // The object is deactivated before AddComponent, so the singleton's Awake does not
            // run.
            sleeping.SetActive(false);
            m_singleton = sleeping.AddComponent<GameSingleton>();
            // Storing it in the private static field makes GameSingleton.Instance return it.
            // Dispose clears the field again.
            SetStatic(typeof(GameSingleton), "m_instance", m_singleton);
        }

        public void Dispose()
        {
            SetStatic(typeof(GameSingleton), "m_instance", null);
            // This clears the deck configuration that the bundle test installs.
            OmgMain.DeckConfiguration = null;
            EngineLoop.Reset();
        }

        private static void SetStatic(Type type, string field, object value)
        {
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        /// <summary>
        /// This empty component exists only to run coroutines, since StartCoroutine needs a
        /// MonoBehaviour.
        /// </summary>
        public class Host : MonoBehaviour
        {
        }

        /// <summary>
        /// The routine is yielded as a nested coroutine so it runs to its end before done is
        /// called. The test can then poll a flag.
        /// </summary>
        private static System.Collections.IEnumerator Then(System.Collections.IEnumerator routine, Action done)
        {
            yield return routine;
            done();
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, GameDataSerialization.JSON_SETTINGS);
        }

        [Fact]
        public void A_deck_preset_reads_and_writes_its_guid_and_card_ids_as_bare_values_through_the_game_data_converters()
        {
            var guid = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            // The card ids are read as bare numbers, and duplicates are kept: [12, 12, 13].
            DeckPresetData preset = FromJson<DeckPresetData>("{\"Id\":\"" + guid + "\",\"Name\":\"Iop\",\"TradingCardIds\":[12,12,13]}");
            Assert.Equal(guid, preset.Id.Value);
            Assert.Equal(new uint[] { 12, 12, 13 }, preset.TradingCardIds.Select(id => id.Value));

            string written = JsonConvert.SerializeObject(preset, GameDataSerialization.JSON_SETTINGS);
            // The Id is written back as a bare string, and reading that output gives an equal Id.
            Assert.Contains("\"Id\":\"" + guid + "\"", written);
            Assert.Equal(preset.Id, FromJson<DeckPresetData>(written).Id);
        }

        [Fact]
        public void The_shipped_card_and_deck_data_load_from_the_data_bundle_and_the_deck_size_rule_reads_it()
        {
            var settings = StandInServer.Settings.Read(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "stubs", "Server", "server.json"));
            // a free port (port 0) so that other runs of the stand-in servers do not collide
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            settings.HttpPort = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var http = new StandInServer.HttpService(settings))
            {
                http.Start();
                var init = AssetBundleManager.Initialize("http://127.0.0.1:" + settings.HttpPort + "/bundles/");
                // The call must return under its 2000 limit with no error; init.error is the
                // failure message.
                Assert.True(EngineLoop.RunUntil(() => init.isDone, 2000) < 2000 && init.error == null, init.error);
                var binary = AssetBundleManager.LoadAssetBundle("data/bin");
                var cards = AssetBundleManager.LoadAssetBundle("data/cards");
                // Both bundles are loaded while the HTTP service is still up. The later steps read
                // only the loaded bundles.
                EngineLoop.RunUntil(() => binary.isDone && cards.isDone, 2000);
            }
            try
            {
                // the collection as the game's initialization fills it from the card bundle
                var collection = (TradingCardDictionary)Field(m_singleton, "m_tradingCardDictionary");
                var host = new GameObject("Host").AddComponent<Host>();
                bool loaded = false;
                // InitializeCardAsync runs as a coroutine on the host, and Then sets loaded once
                // it finishes.
                host.StartCoroutine(Then(collection.InitializeCardAsync("data/cards"), () => loaded = true));
                EngineLoop.RunUntil(() => loaded, 2000);
                Assert.True(loaded && !collection.initializationFailed);
                Assert.True(((Assets.Code.Game.Datas.EvolutiveCard.EvolutiveCardDictionary)Field(m_singleton, "m_evolutiveCardDictionary")).Initialize("data/cards"));
                // The lookup goes through Instance, which is the sleeping singleton whose
                // dictionaries were just filled.
                TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(new TradingCardId(3));
                Assert.Equal(3u, tradingCard.Data.DataId.Value);
                Assert.True(tradingCard.IsVisibleInCollection);
                Assert.Equal(4, Assert.IsType<SummonCardData>(tradingCard.CardData).Life);

                var configuration = ScriptableObject.CreateInstance<DeckConfiguration>();
                configuration.LoadData();
                // DeckValidator reads the rules from OmgMain.DeckConfiguration, so the loaded
                // configuration is installed there.
                OmgMain.DeckConfiguration = configuration;
                Assert.Equal(40, configuration.MaxCardPerDeck);

                Func<int, Deck> deckOf = count => Deck.Custom(God.Iop, "deck", Enumerable.Repeat(new TradingCardId(3), count));
                // With 39, 40 and 41 copies of card 3, only 40 is valid, so in the shipped data 40
                // is both the minimum and the maximum.
                Assert.Equal(DeckValidator.DeckValidity.NotEnoughcards, DeckValidator.IsDeckValid(deckOf(39)));
                Assert.Equal(DeckValidator.DeckValidity.Valid, DeckValidator.IsDeckValid(deckOf(40)));
                Assert.Equal(DeckValidator.DeckValidity.ToMuchCards, DeckValidator.IsDeckValid(deckOf(41)));
                // Card 4 is refused for an Iop deck because of its god, and id 99 because it is
                // not in the collection.
                Assert.Equal(DeckValidator.CardValidity.InvalidGod, DeckValidator.CanAddCard(new TradingCardId(4), deckOf(0)));
                Assert.Equal(DeckValidator.CardValidity.CardUnknown, DeckValidator.CanAddCard(new TradingCardId(99), deckOf(0)));
            }
            finally
            {
                // All bundles are unloaded even when an assertion fails, so the next test starts
                // without them.
                AssetBundleManager.UnloadAllAssetBundles();
            }
        }

        [Fact]
        public void A_kama_reward_panel_shows_its_short_text_on_a_full_page_and_its_long_text_alone()
        {
            var language = ScriptableObject.CreateInstance<LanguageData>();
            // Keys and texts are parallel lists: key i goes with text i. Initialize is called
            // after both are set.
            EngineLoop.SetField(language, "m_keys", new List<string> { "REWARD_KAMA_TEXT", "REWARD_KAMA_TEXT_SHORT" });
            EngineLoop.SetField(language, "m_texts", new List<string> { "You win {0} kamas", "+{0}" });
            language.Initialize();
            EngineLoop.SetField(m_singleton, "m_mainLanguage", language);

            var reward = Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder().SetKamas(150).Build();
            var gains = Assets.Code.Game.Quests.EndOfGamesHelper.CreateEndOfGameGains(reward);
            var panel = new GameObject("KamaReward").AddComponent<KamaRewardUI>();
            var routine = panel.setInfo(gains.Kamas);
            // setInfo's routine is drained directly with MoveNext instead of being started as a
            // coroutine, so the panel is filled before the asserts.
            while (routine.MoveNext()) { }

            // The short text "+{0}" with 150 kamas gives "+150". FullText switches to the long
            // text, and switching it back restores the short one.
            Assert.Equal("+150", panel.GetComponentInChildren<UnityEngine.UI.Text>(true).text);
            panel.FullText = true;
            Assert.Equal("You win 150 kamas", panel.GetComponentInChildren<UnityEngine.UI.Text>(true).text);
            panel.FullText = false;
            Assert.Equal("+150", panel.GetComponentInChildren<UnityEngine.UI.Text>(true).text);
        }
    }
}
