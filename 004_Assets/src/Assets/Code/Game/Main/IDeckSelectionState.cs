/*
 * State contract for deck selection during matchmaking. It is initialized against a MatchmakingUI,
 * registers and unregisters that UI's events, and closes the UI.
 */
using System.Collections;
using com.pelnerix.omg.data;
using UnityEngine.EventSystems;

namespace Assets.Code.Game.Main
{
    public interface IDeckSelectionState
    {
        void Initialize(MatchmakingUI ui);

        /// <summary>
        /// The closing work runs only when a caller iterates the returned IEnumerator, for example
        /// through StartCoroutine.
        /// </summary>
        IEnumerator CloseUI(MatchmakingUI ui, bool transition);

        void GotoDeckBuildingState();

        void UnlockGod(Deck deck);

        void RegisterMatchmakingUIEvent(MatchmakingUI ui);

        void UnregisterMatchmakingUIEvent(MatchmakingUI ui);
    }
}
