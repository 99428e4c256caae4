/*
 * Keeps the player's client preferences and sends the server only what changed: last deck, dungeon
 * deck, game type, per-god selected decks and per-slot customisations. Load fills the current
 * snapshot from the server message and copies it into the old one, and the setters edit only the
 * current snapshot. Save diffs the two snapshots, sends the differences as a ClientPreferences
 * message, then copies current into old. Load should run before the first Save, or the diff is
 * taken against the constructor defaults of both snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Customisation;
using com.pelnerix.omg.data;
using UnityEngine;

public class PreferencesOnServer
{
    /// <summary>
    /// Value of preferences before last save
    /// </summary>
    private readonly Data m_oldValues = new Data();

    /// <summary>
    /// Up to date value of preferences
    /// </summary>
    private readonly Data m_currentValues = new Data();

    public PreferencesOnServer()
    {
    }

    public Guid LastSelectedDeck => m_currentValues.m_lastSelectedDeck;

    public Guid LastDungeonDeck => m_currentValues.m_lastDungeonDeck;

    public Pelnerix.OMG.Games.Common.GameType LastGameType => m_currentValues.m_lastGameType;

    /// <summary>
    /// For a god with no stored entry, the fallback passed here is a new empty dictionary, so
    /// callers get an empty map rather than a missing value.
    /// </summary>
    public Dictionary<CustomisationSlotType, uint> GetSelectedCustos(God god)
    {
        return m_currentValues.m_customs.GetIfExists(god, new Dictionary<CustomisationSlotType, uint>());
    }

    public Guid GetLastSelectedDeck(God god)
    {
        return m_currentValues.m_selectedDecks.GetIfExists(god, Guid.Empty);
    }

    /// <summary>
    /// A slot absent from the god's dictionary reads as Customisation.NO_CUSTO.
    /// </summary>
    public uint GetSelectedCusto(God god, CustomisationSlotType slot)
    {
        var customs = GetSelectedCustos(god);
        return customs == null ? Customisation.NO_CUSTO : customs.GetIfExists(slot, Customisation.NO_CUSTO);
    }

    public void SetLastGameType(Pelnerix.OMG.Games.Common.GameType value)
    {
        m_currentValues.m_lastGameType = value;
    }

    /// <summary>
    /// Records the deck both as the global last selection and as the selection for the deck's god,
    /// so both diffs pick it up on the next Save.
    /// </summary>
    public void SetLastSelectedDeck(Deck deck)
    {
        var id = deck.Id.Value;
        m_currentValues.m_lastSelectedDeck = id;
        m_currentValues.m_selectedDecks[deck.God] = id;
    }

    public void SetLastDungeonDeck(DeckPresetId id)
    {
        m_currentValues.m_lastDungeonDeck = id.Value;
    }

    /// <summary>
    /// Stores a copy, so later edits to the caller's dictionary do not reach the preferences until
    /// this is called again.
    /// </summary>
    public void SetSelectedCusto(God god, Dictionary<CustomisationSlotType, uint> customs)
    {
        m_currentValues.m_customs[god] = new Dictionary<CustomisationSlotType, uint>(customs);
    }

    public void Load(ClientPreferences clientPrefs)
    {
        // Load initial values
        m_currentValues.SetFrom(clientPrefs);
        // Copying right after loading makes the two snapshots equal, so a Save with no edits in
        // between finds no change and sends nothing.
        m_oldValues.SetFrom(m_currentValues);
    }

    public void Save(Pelnerix.OMG.Network.IOmgConnection connection)
    {
        var changes = BuildChanges();
        // A null result (building threw) and a message with no fields set both give size 0 and end
        // the save here.
        var size = changes?.SerializedSize ?? 0;
        if (size == 0)
        {
            return;
        }

        // The old snapshot moves forward before the request is sent; the reply callback only logs,
        // and by then m_oldValues already holds the sent values.
        m_oldValues.SetFrom(m_currentValues);

        var cmd = UpdateClientPrefsCmd
                    .CreateBuilder()
                    .SetPrefChanges(changes)
                    .Build();

        // Sent to the player service; the size captured above appears in both the success and the
        // error log lines.
        connection.Ask<UpdateClientPrefsEvent>(cmd, Pelnerix.OMG.Network.OmgServerConnection.PLAYER_SERVICE_ID,
            result =>
            {
                if (result.Success)
                {
                    Debug.LogFormat("[PlayerPreferences] Preferences (size={0}) successfully saved on server.", size);
                }
                else
                {
                    Debug.LogErrorFormat("[PlayerPreferences] Error while saving preferences (size={1}) on server\n{0}.", result, size);
                }
            });
    }

    /// <summary>
    /// Fills one builder with the base, per-god deck and per-god customisation differences. Any
    /// exception is logged and makes the whole change set null.
    /// </summary>
    private ClientPreferences BuildChanges()
    {
        var changes = ClientPreferences.CreateBuilder();
        try
        {
            BuildBaseChanges(changes);
            BuildSelectedDeckChanges(changes);
            BuildCustomisationChanges(changes);
            return changes.Build();
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }

        return null;
    }

    /// <summary>
    /// Only fields whose current value differs from the old one are set, so an unchanged field
    /// stays absent from the message.
    /// </summary>
    private void BuildBaseChanges(ClientPreferences.Builder changes)
    {
        if (m_currentValues.m_lastSelectedDeck != m_oldValues.m_lastSelectedDeck)
        {
            changes.LastSelectedDeckId = m_currentValues.m_lastSelectedDeck.ToUuid();
        }

        if (m_currentValues.m_lastDungeonDeck != m_oldValues.m_lastDungeonDeck)
        {
            changes.LastDungeonDeckId = m_currentValues.m_lastDungeonDeck.ToUuid();
        }

        if (m_currentValues.m_lastGameType != m_oldValues.m_lastGameType)
        {
            changes.LastGameType = m_currentValues.m_lastGameType;
        }
    }

    private void BuildSelectedDeckChanges(ClientPreferences.Builder changes)
    {
        var oldDicoSel = m_oldValues.m_selectedDecks;
        var curDicoSel = m_currentValues.m_selectedDecks;

        // God.None is skipped, so a deck stored under it is never sent.
        foreach (var god in Enums.GetValues<God>())
        {
            if (god == God.None)
            {
                continue;
            }

            // A god missing from either dictionary counts as Guid.Empty. Going from no entry to a
            // deck sends that deck, while a god with no entry on both sides sends nothing.
            var newValue = curDicoSel.GetIfExists(god, Guid.Empty);
            if (newValue != oldDicoSel.GetIfExists(god, Guid.Empty))
            {
                changes.AddSelectedDecksByGod(
                    ClientPreferences.Types.SelectedDecksByGod.CreateBuilder()
                        .SetGod((int)god)
                        .SetLastSelectedDeck(newValue.ToUuid()));
            }
        }
    }

    private void BuildCustomisationChanges(ClientPreferences.Builder changes)
    {
        var defaultDico = new Dictionary<CustomisationSlotType, uint>();
        var curDicoCustomisation = m_currentValues.m_customs;
        var oldDicoCustomisations = m_oldValues.m_customs;
        // Make map that change custom for a given god
        foreach (var god in Enums.GetValues<God>())
        {
            if (god == God.None)
            {
                continue;
            }

            // Each side is flattened to one value per slot in Customisation.SLOTS order, so two
            // dictionaries holding the same slot values compare equal whatever their internal
            // order.
            var curCust = ExtractOrderedCustoms(curDicoCustomisation.GetIfExists(god, defaultDico));
            var oldCusto = ExtractOrderedCustoms(oldDicoCustomisations.GetIfExists(god, defaultDico));
            if (!curCust.SequenceEqual(oldCusto))
            {
                // When any slot differs, the full slot list for that god is sent, not only the
                // changed slots. If just one slot changed, every slot still gets an entry carrying
                // its current id.
                var slots = Customisation.SLOTS;
                var customBuilders = new ClientPreferences.Types.Custom[slots.Length];
                for (var i = 0; i < slots.Length; i++)
                {
                    customBuilders[i] = ClientPreferences.Types.Custom
                                                .CreateBuilder()
                                                .SetCustomSlotType((int)slots[i])
                                                .SetCustomId(curCust[i])
                                                .Build();
                }

                // add custos change
                changes.AddCustomsByGod(
                    ClientPreferences.Types.CustomsByGod.CreateBuilder()
                                     .SetGod((int)god)
                                     .AddRangeCustoms(customBuilders.ToArray()));
            }
        }
    }

    /// <summary>
    /// Slots absent from the dictionary read as 0. The array length equals
    /// Customisation.SLOTS.Length, which the indexed loop in BuildCustomisationChanges depends on.
    /// </summary>
    private static uint[] ExtractOrderedCustoms(Dictionary<CustomisationSlotType, uint> dico)
    {
        return Customisation.SLOTS
                            .Select(slot => dico.GetIfExists(slot, 0u))
                            .ToArray();
    }

    /// <summary>
    /// One snapshot of every preference value; one instance holds the last saved state and the
    /// other the current state.
    /// </summary>
    private class Data
    {
        public Dictionary<God, Dictionary<CustomisationSlotType, uint>> m_customs;
        public Dictionary<God, Guid> m_selectedDecks;
        public Guid m_lastSelectedDeck;
        public Guid m_lastDungeonDeck;
        public Pelnerix.OMG.Games.Common.GameType m_lastGameType;
        
        /// <summary>
        /// Defaults are RANDOM_RANKED, empty deck ids, no per-god deck, and a slot dictionary for
        /// every God value.
        /// </summary>
        public Data()
        {
            m_lastGameType = Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED;
            m_lastSelectedDeck = Guid.Empty;
            m_lastDungeonDeck = Guid.Empty;
            m_customs = CreateDefaultCustoms();
            m_selectedDecks = new Dictionary<God, Guid>();
        }

        /// <summary>
        /// Copies the inner dictionaries too. If both snapshots shared a dictionary, a change made
        /// through it would show in both and never be detected as a difference.
        /// </summary>
        public void SetFrom(Data other)
        {
            m_lastSelectedDeck = other.m_lastSelectedDeck;
            m_lastDungeonDeck = other.m_lastDungeonDeck;
            m_lastGameType = other.m_lastGameType;
            m_selectedDecks = new Dictionary<God, Guid>(other.m_selectedDecks);
            m_customs = other.m_customs.ToDictionary(
                e => e.Key,
                e => new Dictionary<CustomisationSlotType, uint>(e.Value));
        }

        /// <summary>
        /// Replaces both dictionaries with what the message holds, so, unlike after the
        /// constructor, a god absent from the message has no customisation entry at all.
        /// </summary>
        public void SetFrom(ClientPreferences clientPrefs)
        {
            m_lastSelectedDeck = clientPrefs.LastSelectedDeckId.ToGuid();
            m_lastDungeonDeck = clientPrefs.LastDungeonDeckId.ToGuid();
            // Without the field, the game type falls back to RANDOM_RANKED (the message's own default), the same value a new Data
            // starts with.
            m_lastGameType = clientPrefs.HasLastGameType ? clientPrefs.LastGameType : Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED;
            m_selectedDecks = ToDictionary(clientPrefs.SelectedDecksByGodList);
            m_customs = ToDictionary(clientPrefs.CustomsByGodList);
        }

        /// <summary>
        /// Includes God.None as well; each god gets every slot set to NO_CUSTO through the
        /// empty-list ToDictionary overload.
        /// </summary>
        private static Dictionary<God, Dictionary<CustomisationSlotType, uint>> CreateDefaultCustoms()
        {
            var result = new Dictionary<God, Dictionary<CustomisationSlotType, uint>>();
            foreach (var god in Enums.GetValues<God>())
            {
                result.Add(god, ToDictionary(Enumerable.Empty<ClientPreferences.Types.Custom>()));
            }

            return result;
        }

        /// <summary>
        /// A later entry for the same god overwrites an earlier one. An entry that throws is logged
        /// and skipped, and the remaining entries are still read.
        /// </summary>
        private static Dictionary<com.pelnerix.omg.data.God, Guid> ToDictionary(IEnumerable<ClientPreferences.Types.SelectedDecksByGod> decks)
        {
            var result = new Dictionary<com.pelnerix.omg.data.God, Guid>();
            foreach (var param in decks)
            {
                try
                {
                    result[(com.pelnerix.omg.data.God)param.God] = param.LastSelectedDeck.ToGuid();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }

            return result;
        }

        /// <summary>
        /// Same per-entry handling as the deck overload: duplicates overwrite earlier entries, and
        /// failures are logged and skipped.
        /// </summary>
        private static Dictionary<God, Dictionary<CustomisationSlotType, uint>> ToDictionary(IEnumerable<ClientPreferences.Types.CustomsByGod> customs)
        {
            var result = new Dictionary<God, Dictionary<CustomisationSlotType, uint>>();
            foreach (var param in customs)
            {
                try
                {
                    result[(com.pelnerix.omg.data.God)param.God] = ToDictionary(param.CustomsList);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }

            return result;
        }

        private static Dictionary<CustomisationSlotType, uint> ToDictionary(IEnumerable<ClientPreferences.Types.Custom> customs)
        {
            // Every slot from AllSlotsDico starts at NO_CUSTO, so any slot the message does not
            // set keeps that value.
            var result = Customisation.AllSlotsDico(slotType => Customisation.NO_CUSTO);
            foreach (var param in customs)
            {
                try
                {
                    //on peut recevoir des types absents de la version en cours
                    //on peut aussi recevoir des noCusto pour effacer des customs sélectionnées avant qu'on
                    //envoie des customs comme stonecheek
                    //ils passent donc le contrôle à la source de la donnée
                    //Rappel : Si un type n'est pas là on assume noCusto et au changement de dofus on réinitalise ces tableaux de valeurs
                    if (param.CustomId != Customisation.NO_CUSTO)
                    {
                        result[(CustomisationSlotType)param.CustomSlotType] = param.CustomId;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }

            return result;
        }
    }
}
