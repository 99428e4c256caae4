/*
 * Serves deck-related configuration: Inspector-serialized asset paths for card fronts, rarity
 * gems, bonus PA resources, card backs and preset decks, plus deck limits and card prices read
 * from the JSON-backed Data. Nested serializable classes each map a CardRarity, a God, or both to
 * one stored path, and most log an error and fall back to a default entry for values they do not
 * handle. Most lookups come in pairs: a ...Path method picks the path, and a matching method loads
 * it with LoadImmediate from the "factories/prefab_factories" group. Preset decks are built lazily
 * from the DeckPreset assets on first access and kept in caches that are never cleared, and
 * PresetCards is derived from the unlockable-preset cache.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

using Assets.Code.Core.Extensions;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;

public class DeckConfiguration : SerializableData<DeckConfigData>, IDataConfiguration
{
    /// <summary>
    /// Maps each card rarity to one sprite path; GetSummonCardFrontPath uses it for the fronts of
    /// neutral summon cards.
    /// </summary>
    [Serializable]
    public class RaritySprite
    {
        [SerializeField] private SpritePath m_common = default(SpritePath);
        [SerializeField] private SpritePath m_silver = default(SpritePath);
        [SerializeField] private SpritePath m_gold = default(SpritePath);
        [SerializeField] private SpritePath m_krosmic = default(SpritePath);
        [SerializeField] private SpritePath m_infinite = default(SpritePath);

        public SpritePath GetSpritePath(CardRarity rarity)
        {
            switch (rarity)
            {
                case CardRarity.Common: return m_common;
                case CardRarity.Gold: return m_gold;
                case CardRarity.Krosmic: return m_krosmic;
                case CardRarity.Silver: return m_silver;
                case CardRarity.Infinite: return m_infinite;
            }

            // Any rarity outside the five cases is logged and served the common sprite, so a
            // caller still gets a path back.
            Debug.LogError("rarity not handled:" + rarity);
            return m_common;
        }
    }

    /// <summary>
    /// Holds one ScriptableObject path per rarity for gem data, plus m_all, a separate entry not
    /// tied to any rarity that only GetAllRarityDataPath returns.
    /// </summary>
    [Serializable]
    public class RarityGemDataList
    {
        [SerializeField] private ScriptableObjectPath m_all = default(ScriptableObjectPath);
        [SerializeField] private ScriptableObjectPath m_common = default(ScriptableObjectPath);
        [SerializeField] private ScriptableObjectPath m_silver = default(ScriptableObjectPath);
        [SerializeField] private ScriptableObjectPath m_gold = default(ScriptableObjectPath);
        [SerializeField] private ScriptableObjectPath m_krosmic = default(ScriptableObjectPath);
        [SerializeField] private ScriptableObjectPath m_infinite = default(ScriptableObjectPath);

        public ScriptableObjectPath GetAllRarityDataPath()
        {
            return m_all;
        }

        public ScriptableObjectPath GetDataPath(CardRarity rarity)
        {
            switch (rarity)
            {
                case CardRarity.Common: return m_common;
                case CardRarity.Gold: return m_gold;
                case CardRarity.Krosmic: return m_krosmic;
                case CardRarity.Silver: return m_silver;
                case CardRarity.Infinite: return m_infinite;
            }

            // Unhandled rarities log and fall back to the common entry, as in RaritySprite.
            Debug.LogError("rarity not handled:" + rarity);
            return m_common;
        }
    }

    /// <summary>
    /// One sprite path per god, with m_paper for neutral cards; it backs spell fronts, god summon
    /// fronts and, nested per rarity, the card gems.
    /// </summary>
    [Serializable]
    public class GodSprite
    {
        [SerializeField] private SpritePath m_paper = default(SpritePath);
        [SerializeField] private SpritePath m_cra = default(SpritePath);
        [SerializeField] private SpritePath m_ecaflip = default(SpritePath);
        [SerializeField] private SpritePath m_eniripsa = default(SpritePath);
        [SerializeField] private SpritePath m_iop = default(SpritePath);
        [SerializeField] private SpritePath m_sacrieur = default(SpritePath);
        [SerializeField] private SpritePath m_sadida = default(SpritePath);
        [SerializeField] private SpritePath m_sram = default(SpritePath);
        [SerializeField] private SpritePath m_xelor = default(SpritePath);
        [SerializeField] private SpritePath m_rushu = default(SpritePath);
        [SerializeField] private SpritePath m_enutrof = default(SpritePath);

        /// <summary>
        /// God.None (neutral cards) and any god value not listed here give the neutral sprite.
        /// </summary>
        public SpritePath GetSpritePath(God god)
        {
            switch (god)
            {
                case God.None: return m_paper;
                case God.Iop: return m_iop;
                case God.Cra: return m_cra;
                case God.Eniripsa: return m_eniripsa;
                case God.Ecaflip: return m_ecaflip;
                case God.Sram: return m_sram;
                case God.Xelor: return m_xelor;
                case God.Sacrieur: return m_sacrieur;
                case God.Sadida: return m_sadida;
                case God.Rushu: return m_rushu;
                case God.Enutrof: return m_enutrof;
            }

            Debug.LogError("god sprite not handled:" + god);
            return m_paper;
        }
    }

    /// <summary>
    /// Two-level lookup: the rarity picks a GodSprite, then the god picks the sprite inside it.
    /// </summary>
    [Serializable]
    public class GodRaritySprite
    {
        [SerializeField] private GodSprite m_common = default(GodSprite);
        [SerializeField] private GodSprite m_silver = default(GodSprite);
        [SerializeField] private GodSprite m_gold = default(GodSprite);
        [SerializeField] private GodSprite m_krosmic = default(GodSprite);
        [SerializeField] private GodSprite m_infinite = default(GodSprite);

        /// <summary>
        /// Shared fallback returned when the GodSprite chosen for a rarity is null; one static
        /// instance serves every such call.
        /// </summary>
        private static readonly SpritePath empty = new SpritePath();

        public SpritePath GetSpritePath(CardRarity rarity, God god)
        {
            // Calls the private overload below, which returns a GodSprite rather than a path
            // despite sharing the name.
            var godSprite = GetSpritePath(rarity);
            return godSprite != null ? godSprite.GetSpritePath(god) : empty;
        }

        private GodSprite GetSpritePath(CardRarity rarity)
        {

            switch (rarity)
            {
                case CardRarity.Common: return m_common;
                case CardRarity.Gold: return m_gold;
                case CardRarity.Krosmic: return m_krosmic;
                case CardRarity.Silver: return m_silver;
                case CardRarity.Infinite: return m_infinite;
            }

            // Unknown rarities log and use the common GodSprite, so the empty fallback above is
            // reached only when the chosen field itself is null.
            Debug.LogError("rarity not handled:" + rarity);
            return m_common;
        }
    }

    /// <summary>
    /// Per-side arrays of bonus PA data assets, indexed by level.
    /// </summary>
    [Serializable]
    public class BonusPaResources
    {
        [SerializeField] private ScriptableObjectPath[] m_opponentLevels = default(ScriptableObjectPath[]);
        [SerializeField] private ScriptableObjectPath[] m_alliedLevels = default(ScriptableObjectPath[]);


        public ScriptableObjectPath[] GetResourcesDataPath(FightSide side)
        {
            // Any FightSide other than Allied selects the opponent array.
            return side == FightSide.Allied ? m_alliedLevels : m_opponentLevels;
        }

        public CardBonusPaData GetBonusPaData(FightSide side, int index)
        {
            var resources = GetResourcesDataPath(side);
            // An index equal to or past the array length logs and returns null, so callers must
            // handle null; with 3 entries, index 3 returns null.
            if (index >= resources.Length)
            {
                Debug.LogError("Out of range : " + side + " " + index);
                return null;
            }

            // The as cast yields null if the loaded asset is not a CardBonusPaData.
            return resources[index].LoadImmediate("factories/prefab_factories") as CardBonusPaData;
        }
    }

    /// <summary>
    /// Serialized asset paths set in the Inspector; the Get...Path methods below choose among them.
    /// </summary>
    [SerializeField] private GodSprite m_spellCards = default(GodSprite);
    [SerializeField] private SpritePath m_activeTrapCardFront = default(SpritePath);
    [SerializeField] private GodSprite m_summonGodCards = default(GodSprite);
    [SerializeField] private RaritySprite m_summonCards = default(RaritySprite);
    [SerializeField] private SpritePath m_infiniteCard1 = default(SpritePath);
    [SerializeField] private SpritePath m_infiniteCard2 = default(SpritePath);
    [SerializeField] private SpritePath m_infiniteCard3 = default(SpritePath);
    
    [SerializeField] private RarityGemDataList m_gemsRarity = default(RarityGemDataList);
    [SerializeField] private GodRaritySprite m_gemsCardRarity = default(GodRaritySprite);

    [SerializeField] private BonusPaResources m_bonusPaResources = default(BonusPaResources);

    [Space(10)]
    [SerializeField] private List<CardBackAsset> m_cardBacks;

    [SerializeField] private List<DeckPreset> m_deckPresets;
    /// <summary>
    /// Lazy caches: null until DeckPresets, DeckPresetsUnlockable and PresetCards first run, then
    /// kept for the object's lifetime with no reset.
    /// </summary>
    private IList<Deck> m_deckPresetCach;
    private IList<Deck> m_deckPresetUnlockedCach;
    private HashSet<TradingCardId> m_presetCards;

    public BonusPaResources CardPaResources
    {
        get { return m_bonusPaResources; }
    }

    /// <summary>
    /// File name handed to the SerializableData base for this configuration's Data.
    /// </summary>
    public override string GetFileName()
    {
        return "config/DeckConfiguration.json";
    }

    /// <summary>
    /// Supplies a fresh default DeckConfigData to the base class.
    /// </summary>
    public override DeckConfigData CreateNewData()
    {
        return new DeckConfigData();
    }

    public int MaxCardPerDeck
    {
        get { return Data.MaxCardPerDeck; }
    }

    /// <summary>
    /// The evolutive limits are the Infinite-card fields of Data: total infinite cards here,
    /// distinct infinite versions in the next property.
    /// </summary>
    public int MaxEvolutiveCardsPerDeck
    {
        get { return Data.MaxInfiniteCards; }
    }

    public int MaxEvolutiveCardVersionsPerDeck
    {
        get { return Data.MaxInfiniteCardVersions; }
    }

    public SpritePath GetSummonCardFrontPath(SummonCardData data)
    {
        // Neutral summons (God.None) pick their front by rarity; god summons pick by god only, so
        // their rarity does not change the front.
        return data.GodType == God.None ? m_summonCards.GetSpritePath(data.Rarity) : m_summonGodCards.GetSpritePath(data.GodType);
    }

    public Sprite GetSummonCardFront(SummonCardData data)
    {
        // Each loader pairs with its ...Path method and loads the chosen path with LoadImmediate
        // from "factories/prefab_factories"; the loaders below follow the same pattern.
        return GetSummonCardFrontPath(data).LoadImmediate("factories/prefab_factories");
    }

    public SpritePath GetCardFrontPath(God god)
    {
        return m_spellCards.GetSpritePath(god);
    }

    public Sprite GetCardFront(God god)
    {
        return GetCardFrontPath(god).LoadImmediate("factories/prefab_factories");
    }

    public SpritePath GetActiveTrapCardFrontPath()
    {
        return m_activeTrapCardFront;
    }

    public Sprite GetActiveTrapCardFront()
    {
        return GetActiveTrapCardFrontPath().LoadImmediate("factories/prefab_factories");
    }

    public ScriptableObjectPath GetAllRarityGemDataPath()
    {
        return m_gemsRarity.GetAllRarityDataPath();
    }

    public RarityGemData GetAllRarityGemData()
    {
        // The as cast yields null if the loaded object is not a RarityGemData.
        return GetAllRarityGemDataPath().LoadImmediate("factories/prefab_factories") as RarityGemData;
    }

    public ScriptableObjectPath GetRarityGemDataPath(CardRarity rarity)
    {
        return m_gemsRarity.GetDataPath(rarity);
    }

    public RarityGemData GetRarityGemData(CardRarity rarity)
    {
        return GetRarityGemDataPath(rarity).LoadImmediate("factories/prefab_factories") as RarityGemData;
    }

    public SpritePath GetCardGemPath(CardRarity rarity, God god)
    {
        // The gem sprite depends on both rarity and god, through the nested GodRaritySprite
        // lookup.
        return m_gemsCardRarity.GetSpritePath(rarity, god);
    }

    public Sprite GetCardGem(CardRarity rarity, God god)
    {
        return GetCardGemPath(rarity, god).LoadImmediate("factories/prefab_factories");
    }

    public SpritePath GetInfiniteCardFrontPath(int level)
    {
        // Only levels 1, 2 and 3 have fronts; any other level, including 0, logs and uses the
        // level 1 front.
        switch (level)
        {
            case 1:return m_infiniteCard1;
            case 2:return m_infiniteCard2;
            case 3:return m_infiniteCard3;
        }
        Debug.LogError("Level unhandled " + level);
        return m_infiniteCard1;
    }

    public Sprite GetInfiniteCardFront(int level)
    {
        return GetInfiniteCardFrontPath(level).LoadImmediate("factories/prefab_factories");
    }

    public God[] AvailableGods
    {
        // Reads the selectable preset cache, building it if needed, and returns each god once;
        // presets for Iop, Cra and Iop give two gods.
        get { return DeckPresets.Select(d => d.God).Distinct().ToArray(); }
    }

    public CardBackAsset GetCardBack(CardBackId cardBackId)
    {
        // Returns null when no card back has that id; CardBacks loads data for each asset it
        // passes and enumeration stops at the first match.
        return CardBacks.FirstOrDefault(x => x.Data.Id == cardBackId);
    }

    public CardBackAsset GetCardBack(God god)
    {
        // First card back whose ForGod matches the god, or null if none does.
        return CardBacks.FirstOrDefault(x => x.Data.ForGod == god);
    }

    public int GetSellingPrice(CardRarity rarity, bool foil = false)
    {
        // The first price entry for the rarity wins; with no entry, FirstOrDefault gives 0.
        return Data.CardPrices.Where(price => price.Rarity == rarity)
                              .Select(price => foil ? price.FoilSellingPrice : price.NormalSellingPrice)
                              .FirstOrDefault();
    }

    public int GetBuyingPrice(CardRarity rarity, bool foil = false)
    {
        // Same lookup as GetSellingPrice, on the buying prices.
        return Data.CardPrices.Where(price => price.Rarity == rarity)
                              .Select(price => foil ? price.FoilBuyingPrice : price.NormalBuyingPrice)
                              .FirstOrDefault();
    }

    public int GetMaxPerDeck(CardRarity rarity)
    {
        switch (rarity)
        {
            case CardRarity.Common: return Data.MaxCardOccurences.Common;
            case CardRarity.Gold: return Data.MaxCardOccurences.Gold;
            case CardRarity.Infinite: return Data.MaxCardOccurences.Infinite;
            case CardRarity.Krosmic: return Data.MaxCardOccurences.Krosmic;
            case CardRarity.Silver: return Data.MaxCardOccurences.Silver;
        }
        // Rarities outside the switch fall back to the common limit, without logging.
        return Data.MaxCardOccurences.Common;
    }

    public int MaxDeck
    {
        get { return Data.MaxDeck; }
    }

    public IEnumerable<CardBackAsset> CardBacks
    {
        get
        {
            // Select is lazy: LoadData runs on each asset as it is enumerated, and again on every
            // new enumeration, not once.
            return m_cardBacks.Select(d =>
            {
                d.LoadData();
                return d;
            });
        }
    }

    public bool IsDeckPreset(Guid deckId)
    {
        // Matches against every DeckPreset asset, selectable or not, by ordinal string equality
        // with Guid.ToString(), which gives lowercase hyphenated digits, so Uuid must be stored in
        // that form.
        return m_deckPresets.Any(d => d.Uuid == deckId.ToString());
    }

    public IList<Deck> DeckPresets
    {
        get
        {
            // Built once: LoadData runs on every preset asset while Where enumerates, then only
            // Selectable presets become Deck objects; ToList fixes the result so later calls skip
            // loading.
            if (m_deckPresetCach == null)
            {
                var presetData = m_deckPresets.Select(d =>
                                                      {
                                                          d.LoadData();
                                                          return d.Data;
                                                      });

                m_deckPresetCach = presetData.Where(d => d.Selectable)
                                     .Select(data => Deck.Preset(data.Id, data.God, data.Name, data.TradingCardIds))
                                     .ToList();
                Debug.Log("[DeckConfiguration] Load presetDecks : " + m_deckPresetCach.Count);
            }

            return m_deckPresetCach;
        }
    }

    public IList<Deck> DeckPresetsUnlockable
    {
        get
        {
            if (m_deckPresetUnlockedCach == null)
            {
                var presetData = m_deckPresets.Select(
                                                      d =>
                                                      {
                                                          d.LoadData();
                                                          return d.Data;
                                                      });

                // Same construction as DeckPresets but filtered on UnlockedDeck, in its own cache;
                // one preset can appear in both lists.
                m_deckPresetUnlockedCach = presetData.Where(d => d.UnlockedDeck)
                                             .Select(data => Deck.Preset(data.Id, data.God, data.Name, data.TradingCardIds))
                                             .ToList();
                Debug.Log("[DeckConfiguration] Load unlocked presetDecks : " + m_deckPresetUnlockedCach.Count);
            }

            return m_deckPresetUnlockedCach;
        }
    }

    public HashSet<TradingCardId> PresetCards
    {
        get
        {
            if (m_presetCards == null)
            {
                m_presetCards = new HashSet<TradingCardId>();
                // Union of card ids across all unlockable presets, so a card in several presets
                // appears once; the returned set is the cached instance itself, shared by every
                // caller.
                DeckPresetsUnlockable.ForEach(deck => m_presetCards.UnionWith(deck.CardGuids));
            }

            return m_presetCards;
        }
    }

    public int getDeckPresetDifficulty(God god)
    {
        // Searches every preset asset, selectable or not, and uses the first match's Difficulty;
        // returns 0 when no preset has this god.
        var deck = m_deckPresets.FirstOrDefault(d => d.Data.God == god);
        if (deck != null)
        {
            return deck.Difficulty;
        }
        return 0;
    }

    public Deck GetDeckPreset(God god)
    {
        // First selectable preset for the god, or null; builds the preset cache on first use.
        return DeckPresets.FirstOrDefault(d =>d.God == god);
    }
}
