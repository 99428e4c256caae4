/*
 * Gives the rest of the game static access to the preferences kept on the server, by forwarding
 * every call to one shared PreferencesOnServer. FromServer fills it from the ClientPreferences the
 * server sends, and SaveOnServer hands it a connection to send changes back. Deck getters wrap the
 * stored deck in a new DeckIdentifier, always passing true. The chat and emote getters read a
 * range of customisation slots one by one through GetSlots.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;

/// <summary>
/// The preferences kept on the server: decks, game type and customisations (see
/// PreferencesOnServer).
/// </summary>
public static partial class PlayerPreferences
{
    /// <summary>
    /// This one instance is the only store behind every member here, so a Load through FromServer
    /// replaces what all callers see.
    /// </summary>
    private static readonly PreferencesOnServer s_server = new PreferencesOnServer();

    public static void FromServer(ClientPreferences clientPrefs)
    {
        s_server.Load(clientPrefs);
    }

    public static void SaveOnServer(IOmgConnection connection)
    {
        s_server.Save(connection);
    }

    public static Pelnerix.OMG.Games.Common.GameType LastGameType
    {
        get { return s_server.LastGameType; }
        set { s_server.SetLastGameType(value); }
    }

    public static DeckIdentifier LastSelectedDeckId
    {
        // Each read builds a fresh DeckIdentifier from the stored value. Callers get a new object
        // every time, not a shared one.
        get { return new DeckIdentifier(s_server.LastSelectedDeck, true); }
    }

    public static DeckIdentifier LastDungeonDeckId
    {
        get { return new DeckIdentifier(s_server.LastDungeonDeck, true); }
    }

    public static DeckIdentifier GetLastSelectedDeck(God god)
    {
        return new DeckIdentifier(s_server.GetLastSelectedDeck(god), true);
    }

    public static void SetLastSelectedDeck(Deck deck)
    {
        s_server.SetLastSelectedDeck(deck);
    }

    public static void SetLastDungeonDeck(Deck deck)
    {
        // Only the deck's Id is passed on here, while SetLastSelectedDeck hands over the whole
        // Deck.
        s_server.SetLastDungeonDeck(deck.Id);
    }

    public static Dictionary<CustomisationSlotType, uint> GetSelectedCustos(God god)
    {
        return s_server.GetSelectedCustos(god);
    }

    public static uint GetSelectedCusto(God god, CustomisationSlotType slot)
    {
        return s_server.GetSelectedCusto(god, slot);
    }

    public static void SetSelectedCusto(God god, Dictionary<CustomisationSlotType, uint> customs)
    {
        s_server.SetSelectedCusto(god, customs);
    }

    /// <summary>
    /// The chat dialog slots (Chat0 to Chat5), in slot order.
    /// </summary>
    public static List<uint> GetSelectedDialogsCustos(God god)
    {
        return GetSlots(god, CustomisationSlotType.Chat0, CustomisationSlotType.Chat5);
    }

    /// <summary>
    /// The emote slots (Emote0 to Emote3), in slot order.
    /// </summary>
    public static List<uint> GetSelectedEmotesCustos(God god)
    {
        return GetSlots(god, CustomisationSlotType.Emote0, CustomisationSlotType.Emote3);
    }

    private static List<uint> GetSlots(God god, CustomisationSlotType first, CustomisationSlotType last)
    {
        var result = new List<uint>();
        // Visits each integer value from first to last inclusive, adding one entry per value. If
        // first is above last, the list comes back empty.
        for (var slot = first; slot <= last; slot++)
        {
            result.Add(s_server.GetSelectedCusto(god, slot));
        }
        return result;
    }
}
