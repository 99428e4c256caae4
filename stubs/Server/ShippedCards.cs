// Stand-in server (not the game's server): the shipped card data the game's server knows too - the trading cards,
// their card data and the deck configuration (rules and prices), read from the data bundle of the bundles folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace StandInServer
{
    public sealed class ShippedCards
    {
        /// <summary>The platform folder whose data bundle is read (the data is the same on every platform).</summary>
        private const string PLATFORM = "Linux";

        private static readonly Dictionary<string, ShippedCards> s_read = new Dictionary<string, ShippedCards>();

        private readonly Dictionary<uint, TradingCard> m_tradingCards = new Dictionary<uint, TradingCard>();
        private readonly Dictionary<uint, CardData> m_cardData = new Dictionary<uint, CardData>();

        public DeckConfigData Deck { get; private set; }

        /// <summary>The data of the bundles folder of these settings, read once.</summary>
        public static ShippedCards Of(Settings settings)
        {
            ShippedCards cards;
            lock (s_read)
                if (!s_read.TryGetValue(settings.BundlesFolder, out cards))
                    s_read[settings.BundlesFolder] = cards = new ShippedCards(Path.Combine(settings.BundlesFolder, PLATFORM, "data", "bin", GameDataSerialization.RUNTIME_JSON_PATH));
            return cards;
        }

        private ShippedCards(string folder)
        {
            foreach (var file in Directory.GetFiles(Path.Combine(folder, "tradingCards"), "*.json"))
            {
                var card = Read<TradingCard>(file);
                m_tradingCards[card.Id.Value] = card;
            }
            foreach (var file in Directory.GetFiles(Path.Combine(folder, "cards"), "*.json"))
            {
                var data = Read<CardData>(file);
                m_cardData[data.Id.Value] = data;
            }
            Deck = Read<DeckConfigData>(Path.Combine(folder, "config", "DeckConfiguration.json"));
        }

        private static T Read<T>(string file)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(file), GameDataSerialization.JSON_SETTINGS);
        }

        /// <summary>The trading card of that id, or null.</summary>
        public TradingCard Card(uint id)
        {
            TradingCard card;
            return m_tradingCards.TryGetValue(id, out card) && m_cardData.ContainsKey(card.DataId.Value) ? card : null;
        }

        /// <summary>Every trading card with its card data.</summary>
        public IEnumerable<TradingCard> All
        {
            get { return m_tradingCards.Values.Where(c => m_cardData.ContainsKey(c.DataId.Value)); }
        }

        public CardData Data(TradingCard card)
        {
            return m_cardData[card.DataId.Value];
        }

        private CardPriceData Price(TradingCard card)
        {
            var rarity = Data(card).Rarity;
            return Deck.CardPrices.Find(p => p.Rarity == rarity);
        }

        /// <summary>Fragments a craft of the card costs (0: it is not crafted).</summary>
        public int BuyingPrice(TradingCard card)
        {
            var price = Price(card);
            return price == null ? 0 : card.IsFoil ? price.FoilBuyingPrice : price.NormalBuyingPrice;
        }

        /// <summary>Fragments a recycled copy of the card gives.</summary>
        public int SellingPrice(TradingCard card)
        {
            var price = Price(card);
            return price == null ? 0 : card.IsFoil ? price.FoilSellingPrice : price.NormalSellingPrice;
        }

        /// <summary>Copies of the card a deck may hold.</summary>
        public int MaxPerDeck(TradingCard card)
        {
            var occurences = Deck.MaxCardOccurences;
            switch (Data(card).Rarity)
            {
                case CardRarity.Silver: return occurences.Silver;
                case CardRarity.Gold: return occurences.Gold;
                case CardRarity.Krosmic: return occurences.Krosmic;
                case CardRarity.Infinite: return occurences.Infinite;
                default: return occurences.Common;
            }
        }
    }
}
