/*
 * Builds language keys from a fixed prefix for each kind of data plus an id or enum value, and
 * looks each key up through GameSingleton.GetText. Every public method is a one-line extension
 * that picks its prefix and hands the value to Text, which formats it with Convert. Wrapper types
 * such as trading cards and player quests redirect to their underlying data, so they share its
 * keys. Nothing is cached: each call builds the key string and asks GetText again.
 */
using System.Globalization;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.Datas.Dungeons;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.data;

namespace Pelnerix.Framework.i18n
{
    /// <summary>
    /// The displayed (current language) texts of the game's data: names, descriptions and titles.
    /// Each text is the language entry named after the kind of data and its id or value, like the
    /// screens' own "CUSTOMISATION_NAME_" + id: "CARD_NAME_12", "GOD_IOP", "RARITY_GOLD"...
    /// Usable as i18n.DisplayedName(card) or card.DisplayedName().
    /// </summary>
    public static class i18n
    {
        /// <summary>
        /// Every prefix already ends with an underscore, so the key is just the two parts joined
        /// with nothing between them.
        /// </summary>
        private static string Text(string kind, object value)
        {
            return GameSingleton.GetText(kind + Convert(value));
        }

        /// <summary>
        /// Ids by their number, enum values by their name in capitals.
        /// </summary>
        private static string Convert(object value)
        {
            // An enum gives its member name in capitals; for example, a member named Gold gives
            // GOLD. Anything else goes through System.Convert with invariant culture, so numbers
            // carry no locale-specific separators. System.Convert is written out in full because
            // this class's own Convert hides the plain name.
            return value is System.Enum ? value.ToString().ToUpperInvariant() : System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For these enum-based texts, the key ends with the value's name in capitals.
        /// </summary>
        public static string DisplayedText(this God god) { return Text("GOD_", god); }
        public static string DisplayedFullNameText(this God god) { return Text("GOD_FULLNAME_", god); }
        public static string DisplayedText(this CardRarity rarity) { return Text("RARITY_", rarity); }
        public static string DisplayedText(this SummonFamily family) { return Text("FAMILY_", family); }
        public static string DisplayedText(this DofusType type) { return Text("DOFUS_", type); }
        public static string DisplayedText(this OfferingType type) { return Text("OFFERING_TYPE_", type); }

        public static string DisplayedName(this CardCapacity capacity) { return Text("CAPACITY_NAME_", capacity); }
        public static string DisplayeDescription(this CardCapacity capacity) { return Text("CAPACITY_DESCRIPTION_", capacity); }

        /// <summary>
        /// Card data texts are keyed by the Value of the card's Id, as formatted by Convert.
        /// </summary>
        public static string DisplayedName(this CardDataAsset card) { return Text("CARD_NAME_", card.Id.Value); }
        public static string DisplayedDescription(this CardDataAsset card) { return Text("CARD_DESCRIPTION_", card.Id.Value); }

        /// <summary>
        /// A trading card shows the texts of its card data (versions of a card share them).
        /// </summary>
        public static string DisplayedName(this TradingCardAsset card) { return card.CardDataAsset.DisplayedName(); }
        /// <summary>
        /// Like DisplayedName above, this goes to the card data's key, not to a key of its own.
        /// </summary>
        public static string DisplayedDescription(this TradingCardAsset card) { return card.CardDataAsset.DisplayedDescription(); }

        /// <summary>
        /// Evolutive cards and card backs have their own prefixes, so their keys differ from the
        /// card data keys even when the id numbers match.
        /// </summary>
        public static string DisplayedName(this EvolutiveCardAsset card) { return Text("EVOLUTIVE_CARD_NAME_", card.Id.Value); }
        public static string DisplayedName(this CardBackAsset cardBack) { return Text("CARD_BACK_NAME_", cardBack.Id.Value); }

        public static string DisplayedName(this Quest quest) { return Text("QUEST_NAME_", quest.Id.Value); }
        public static string DisplayedDescription(this Quest quest) { return Text("QUEST_DESCRIPTION_", quest.Id.Value); }
        /// <summary>
        /// A player quest has no keys of its own and uses those of its Quest.
        /// </summary>
        public static string DisplayedName(this PlayerQuest quest) { return quest.Quest.DisplayedName(); }
        public static string DisplayedDescription(this PlayerQuest quest) { return quest.Quest.DisplayedDescription(); }

        public static string DisplayedName(this OfferingAsset offering) { return Text("OFFERING_NAME_", offering.Id.Value); }
        public static string DisplayedDescription(this OfferingAsset offering) { return Text("OFFERING_DESCRIPTION_", offering.Id.Value); }

        public static string DisplayedName(this DungeonConfigAsset dungeon) { return Text("DUNGEON_NAME_", dungeon.Id.Value); }
        public static string DisplayedTooltipCardBuy(this DungeonConfigAsset dungeon) { return Text("DUNGEON_TOOLTIP_CARD_BUY_", dungeon.Id.Value); }
        /// <summary>
        /// Rooms are keyed by RoomId rather than by an Id member.
        /// </summary>
        public static string DisplayedName(this DungeonRoomData room) { return Text("DUNGEON_ROOM_NAME_", room.RoomId.Value); }
        public static string DisplayedRules(this DungeonRoomData room) { return Text("DUNGEON_ROOM_RULES_", room.RoomId.Value); }

        /// <summary>
        /// Rushu's lines after a dungeon fight won or lost with a god (three lines each).
        /// </summary>
        public static string DisplayedDungeonWinText(this God god) { return Text("DUNGEON_WIN_TEXT_1_", god); }
        /// <summary>
        /// The win and lose keys differ only by the word and number in the prefix, and the god's
        /// name in capitals ends each of them.
        /// </summary>
        public static string DisplayedDungeonWinText2(this God god) { return Text("DUNGEON_WIN_TEXT_2_", god); }
        public static string DisplayedDungeonWinText3(this God god) { return Text("DUNGEON_WIN_TEXT_3_", god); }
        public static string DisplayedDungeonLoseText(this God god) { return Text("DUNGEON_LOSE_TEXT_1_", god); }
        public static string DisplayedDungeonLoseText2(this God god) { return Text("DUNGEON_LOSE_TEXT_2_", god); }
        public static string DisplayedDungeonLoseText3(this God god) { return Text("DUNGEON_LOSE_TEXT_3_", god); }

        public static string DisplayedTitle(this AbstractShopEntry entry) { return Text("SHOP_ENTRY_TITLE_", entry.Id.Value); }
        public static string DisplayedDescription(this AbstractShopEntry entry) { return Text("SHOP_ENTRY_DESCRIPTION_", entry.Id.Value); }
        /// <summary>
        /// Keyed directly by the category id's Value, not through an object that holds an Id.
        /// </summary>
        public static string DisplayedTitle(this ShopCategoryId category) { return Text("SHOP_CATEGORY_TITLE_", category.Value); }

        /// <summary>
        /// Keyed by the extension id's Value, formatted by Convert like every other value.
        /// </summary>
        public static string DisplayedExtensionName(this ExtensionId extension) { return Text("EXTENSION_NAME_", extension.Value); }
    }
}
