/*
 * Access to the player's custom decks, either all of them or only those for one god. It can
 * replace, add or remove decks and checks whether a god's preconstructed deck is unlocked.
 */
using System.Collections.Generic;

using com.pelnerix.omg.data;
using Assets.Code.Game.UI.Dungeon;

namespace Assets.Code.Game.Main
{
    public interface IPlayerDeckProvider
    {
        IEnumerable<Deck> GetCustomDecksFor(com.pelnerix.omg.data.God god);

        IEnumerable<Deck> GetCustomDecks();
        
        /// <summary>
        /// This takes a whole List, which stands for the full new set of custom decks, whereas
        /// AddCustomDeck and RemoveCustomDeck change one deck at a time.
        /// </summary>
        void SetCustomDecks(List<Deck> newCustoms);

        void AddCustomDeck(Deck deck);

        void RemoveCustomDeck(DeckPresetId deckId);

        bool IsPrecoDeckUnlocked(God god);
    }
}
