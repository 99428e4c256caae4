/*
 * Keeps the player's custom decks, the id of the last deck added and the gods whose preset decks
 * are unlocked, all in memory. The setters replace whole lists, while AddCustomDeck inserts or
 * overwrites a single deck by id. GetDeck looks in the custom decks first, then in the configured
 * presets, and finally falls back to the last added custom deck.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
	public class GodStats
	{
		public GodStats(int victory = 0, int matchPlayed = 0)
		{
			m_victory = victory;
			m_matchPlayed = matchPlayed;
		}

		private readonly int m_victory;
		public int Victory { get { return m_victory; } }

		private readonly int m_matchPlayed;
		public int MatchPlayed { get { return m_matchPlayed; } }
	}

	public class PlayerDeckProvider : IPlayerDeckProvider
	{
		private List<Deck> m_customDecks = new List<Deck>();
		private DeckPresetId m_lastReceived;
		private List<God> m_unlockedGods = new List<God>();


		public IEnumerable<Deck> GetCustomDecksFor(God god)
		{
			// The field is read when this is called, so a later SetCustomDecks leaves an already
			// returned query on the old list.
			return m_customDecks.Where(d => d.God == god);
		}

		public IEnumerable<Deck> GetCustomDecks()
		{
			// Returns the live list rather than a copy, so callers see later AddCustomDeck and
			// RemoveCustomDeck changes.
			return m_customDecks;
		}

		public DeckPresetId LastDeckRecieved()
		{
			return m_lastReceived;
		}

		public bool IsPrecoDeckUnlocked(God god)
		{
			return m_unlockedGods.Contains(god);
		}

		public Deck GetDeck(DeckIdentifier deckId)
		{
			var guid = deckId.DeckId.Value;
			var deck = m_customDecks.FirstOrDefault(d => d.Id.Value.Equals(guid));
			if (deck != null) return deck;
			var preco = OmgMain.DeckConfiguration.DeckPresets.FirstOrDefault(d => d.Id.Value.Equals(guid));
			if (preco != null) return preco;

			//Si pas trouver avec l'id précédent, on récupère le dernier choisi
			deck = m_customDecks.FirstOrDefault(d => d.Id.Value.Equals(m_lastReceived.Value));
			if (deck != null) return deck;

			return null;
		}

		public void SetGodsState(List<God> unlocked)
		{
			// Stores the caller's list itself, and both unlock checks read it.
			m_unlockedGods = unlocked;
		}

		public bool GodDeckUnlocked(God god)
		{
			return m_unlockedGods.Contains(god);
		}

		public void SetCustomDecks(List<Deck> newCustoms)
		{
			m_customDecks = newCustoms;
		}

		public void AddCustomDeck(Deck deck)
		{
			// Matching on the id lets a re-sent deck overwrite its old entry instead of adding a
			// duplicate.
			var index = m_customDecks.FirstIndexOf(d => d.Id.Equals(deck.Id));
			if (index == -1)
			{
				m_customDecks.Add(deck);
			}
			else
			{
				m_customDecks[index] = deck;
			}
			// Recorded so GetDeck can fall back to this deck when a requested id is not found.
			m_lastReceived = deck.Id;
		}

		public void RemoveCustomDeck(DeckPresetId deckId)
		{
			m_customDecks.RemoveFirst(d => d.Id.Value.Equals(deckId.Value));
		}
	}
}
