/*
 * Holds every customisation asset keyed by id and serves lookups, default loadouts and loadout
 * checks. LoadData walks the serialized table once, loads each entry and sorts it into per-type
 * tables that the typed getters read, so it must run before them. DefaultCustomisations lazily
 * builds a DefaultCustos from the same table, and LoadData drops that cache so it is rebuilt.
 * CheckSlotsValidity tests a slot-to-id map against the table and reports the first problem it
 * meets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Customisation;
using com.pelnerix.omg.data;
using UnityEngine;

public class CustomisationDictionary : ScriptableObject
{
	/// <summary>
	/// A closed, non-generic subclass gives the serializer a concrete type for the
	/// id-to-customisation table.
	/// </summary>
	[Serializable]
	public class CustoDictionary : SerializableDictionary<uint, Customisation>
	{
	}

	/// <summary>
	/// CheckSlotsValidity returns the first failing check, so a map with several problems reports
	/// only the earliest one in its check order.
	/// </summary>
	public enum SlotsValidity
	{
		Valid,
		SlotNotSet,
		DialogSlotEmpty,
		DialogCustoSetTwice,
		EmoteSlotEmpty,
		EmoteCustoSetTwice,
		PedestalSlotEmpty
	}

	/// <summary>
	/// Works out, per god, which customisation sits in each slot when nothing else is chosen.
	/// </summary>
	public class DefaultCustos
	{
		private List<Customisation> m_defaultUnlocked;

		/// <summary>
		/// One slot map per god; a slot holds null until some default-unlocked entry claims it.
		/// </summary>
		private Dictionary<God, Dictionary<CustomisationSlotType, Customisation>> m_defaultSlots;

		public List<Customisation> DefaultUnlocked
		{
			get
			{
				return m_defaultUnlocked;
			}
		}

		/// <summary>
		/// The slot struct must be created after the unlocked list and before any SetDefaultSlot
		/// call, which indexes into it. When two entries target the same god and slot, the one
		/// enumerated later wins.
		/// </summary>
		public void Build(CustoDictionary custos)
		{
			m_defaultUnlocked = new List<Customisation>();
			foreach (Customisation value in custos.Values)
			{
				CustomisationData data = value.Data;
				if (data.Unlock is AbstractUnlockedByDefault)
				{
					m_defaultUnlocked.Add(value);
				}
			}
			CreateDefaultSlotStruct();
			for (int i = 0; i < m_defaultUnlocked.Count; i++)
			{
				CustomisationData data = m_defaultUnlocked[i].Data;
				SetDefaultSlot(data.God, GetSlotType(m_defaultUnlocked[i]), m_defaultUnlocked[i]);
			}
		}

		/// <summary>
		/// Dialogs and emotes unlocked by default carry their own position; any other dialog or
		/// emote falls back to the first slot of its kind.
		/// </summary>
		private CustomisationSlotType GetSlotType(Customisation custo)
		{
			switch (custo.Data.Type)
			{
			case CustomisationType.Pedestal:
				return CustomisationSlotType.Pedestal;
			case CustomisationType.Trophy:
				return CustomisationSlotType.Trophy;
			case CustomisationType.ChatDialog:
				if (custo.Data.Unlock is ChatUnlockedByDefault)
				{
					ChatUnlockedByDefault dialogUnlockedByDefault = custo.Data.Unlock as ChatUnlockedByDefault;
					// For example, a dialog with DefaultPosition TEXT_3 lands in Chat2.
					return CustomisationDictionary.GetFastChatSlotType(dialogUnlockedByDefault.DefaultPosition);
				}
				return CustomisationSlotType.Chat0;
			case CustomisationType.ChatEmote:
				if (custo.Data.Unlock is ChatUnlockedByDefault)
				{
					ChatUnlockedByDefault emoteUnlockedByDefault = custo.Data.Unlock as ChatUnlockedByDefault;
					return CustomisationDictionary.GetFastChatSlotType(emoteUnlockedByDefault.DefaultPosition);
				}
				return CustomisationSlotType.Emote0;
			// Unknown types are logged and parked in the Trophy slot rather than thrown.
			default:
				UnityEngine.Debug.LogError("[CustoDictionary.DefaultCustos] CustomisationType not supported : " + custo.Data.Type);
				return CustomisationSlotType.Trophy;
			}
		}

		private void SetDefaultSlot(God god, CustomisationSlotType slot, Customisation custo)
		{
			// God 0 is not a key in m_defaultSlots; an entry with God 0 is written into the same
			// slot of every god instead.
			if (god != 0)
			{
				m_defaultSlots[god][slot] = custo;
				return;
			}
			foreach (KeyValuePair<God, Dictionary<CustomisationSlotType, Customisation>> item in m_defaultSlots)
			{
				item.Value[slot] = custo;
			}
		}

		private void CreateDefaultSlotStruct()
		{
			m_defaultSlots = new Dictionary<God, Dictionary<CustomisationSlotType, Customisation>>();
			// Builds one slot map for each God value except 0, which is why SetDefaultSlot never
			// indexes with 0.
			IEnumerable<God> values = Enums.GetValues<God>().Where((God g) => g != 0);
			foreach (God god in values)
			{
				Dictionary<CustomisationSlotType, Customisation> value = Customisation.AllSlotsDico<Customisation>((CustomisationSlotType slotType) => null);
				m_defaultSlots.Add(god, value);
			}
		}

		/// <summary>
		/// Returns slot-to-id pairs, leaving out slots still null. A god with no map, such as 0,
		/// yields an empty dictionary.
		/// </summary>
		public Dictionary<CustomisationSlotType, uint> GetCustos(God god)
		{
			Dictionary<CustomisationSlotType, Customisation> ifExists = Assets.Code.Core.Extensions.DictionaryExtensions.GetIfExists(m_defaultSlots, god, null);
			if (ifExists == null)
			{
				return new Dictionary<CustomisationSlotType, uint>(0);
			}
			return ifExists.Where((KeyValuePair<CustomisationSlotType, Customisation> s) => s.Value != null).ToDictionary((KeyValuePair<CustomisationSlotType, Customisation> s) => s.Key, (KeyValuePair<CustomisationSlotType, Customisation> s) => (uint)s.Value.Id);
		}
	}

	/// <summary>
	/// Per-type views keyed by the same ids as m_custoDictionary, filled only by LoadData; they are
	/// null until it runs.
	/// </summary>
	protected Dictionary<uint, PedestalCustomisation> m_pedestalCustomisations;

	protected Dictionary<uint, TrophyCustomisation> m_trophyCustomisations;

	protected Dictionary<uint, ChatDialogCustomisation> m_chatDialogCustomisations;

	protected Dictionary<uint, ChatEmoteCustomisation> m_chatEmoteCustomisations;

	/// <summary>
	/// Cache for DefaultCustomisations; null means it must be rebuilt on next access.
	/// </summary>
	private DefaultCustos m_defaultCustos;

	[SerializeField]
	protected CustoDictionary m_custoDictionary = new CustoDictionary();

	public static readonly CustomisationSlotType[] DIALOG_SLOTS = new CustomisationSlotType[6]
	{
		CustomisationSlotType.Chat0,
		CustomisationSlotType.Chat1,
		CustomisationSlotType.Chat2,
		CustomisationSlotType.Chat3,
		CustomisationSlotType.Chat4,
		CustomisationSlotType.Chat5
	};

	public static readonly CustomisationSlotType[] EMOTE_SLOTS = new CustomisationSlotType[4]
	{
		CustomisationSlotType.Emote0,
		CustomisationSlotType.Emote1,
		CustomisationSlotType.Emote2,
		CustomisationSlotType.Emote3
	};

	/// <summary>
	/// DIALOG_SLOTS and EMOTE_SLOTS are declared above these, so static initialisation fills them
	/// first; the counts are 6 and 4.
	/// </summary>
	public static readonly int DIALOGS_COUNT = DIALOG_SLOTS.Length;

	public static readonly int EMOTES_COUNT = EMOTE_SLOTS.Length;

	public bool LoadData()
	{
		try
		{
			// Clears the default cache so it is rebuilt from freshly loaded data.
			m_defaultCustos = null;
			m_pedestalCustomisations = new Dictionary<uint, PedestalCustomisation>();
			m_trophyCustomisations = new Dictionary<uint, TrophyCustomisation>();
			m_chatDialogCustomisations = new Dictionary<uint, ChatDialogCustomisation>();
			m_chatEmoteCustomisations = new Dictionary<uint, ChatEmoteCustomisation>();
			foreach (KeyValuePair<uint, Customisation> item in m_custoDictionary)
			{
				uint key = item.Key;
				Customisation value = item.Value;
				value.LoadData();
				// Stops at the first entry without data; tables keep whatever was added before it.
				if (value.Data == null)
				{
					return false;
				}
				switch (value.GetCustomType())
				{
				case CustomisationType.Pedestal:
					m_pedestalCustomisations.Add(key, value as PedestalCustomisation);
					break;
				case CustomisationType.Trophy:
					m_trophyCustomisations.Add(key, value as TrophyCustomisation);
					break;
				case CustomisationType.ChatDialog:
					m_chatDialogCustomisations.Add(key, value as ChatDialogCustomisation);
					break;
				case CustomisationType.ChatEmote:
					m_chatEmoteCustomisations.Add(key, value as ChatEmoteCustomisation);
					break;
				default:
					// This exception and any other raised while loading are caught below, logged,
					// and reported as false.
					throw new NotImplementedException("Unhandled CustomisationType '" + value.GetCustomType() + "'.");
				}
			}
			return true;
		}
		catch (Exception exception)
		{
			UnityEngine.Debug.LogException(exception);
			return false;
		}
	}

	public Customisation GetCustomisation(uint id)
	{
		// NO_CUSTO means an empty slot, so it returns null without logging, unlike an unknown id.
		if (id == Customisation.NO_CUSTO)
		{
			return null;
		}
		Customisation value;
		if (m_custoDictionary.TryGetValue(id, out value))
		{
			return value;
		}
		UnityEngine.Debug.LogErrorFormat("[CustomisationDictionary] Could not find customisation: {0}", id);
		return null;
	}

	/// <summary>
	/// Reads a table LoadData creates, so it must run after LoadData.
	/// </summary>
	public PedestalCustomisation GetPedestal(uint id)
	{
		PedestalCustomisation value;
		if (m_pedestalCustomisations.TryGetValue(id, out value))
		{
			return value;
		}
		UnityEngine.Debug.LogErrorFormat("[CustomisationDictionary] Coult not find pedestal customisation: {0}", id);
		return null;
	}

	public TrophyCustomisation GetTrophy(uint id)
	{
		TrophyCustomisation value;
		if (m_trophyCustomisations.TryGetValue(id, out value))
		{
			return value;
		}
		UnityEngine.Debug.LogErrorFormat("[CustomisationDictionary] Coult not find trophy customisation: {0}", id);
		return null;
	}

	public ChatDialogCustomisation GetChatDialog(uint id)
	{
		ChatDialogCustomisation value;
		if (m_chatDialogCustomisations.TryGetValue(id, out value))
		{
			return value;
		}
		UnityEngine.Debug.LogErrorFormat("[CustomisationDictionary] Coult not find chat dialog customisation: {0}", id);
		return null;
	}

	public ChatEmoteCustomisation GetChatEmote(uint id)
	{
		ChatEmoteCustomisation value;
		if (m_chatEmoteCustomisations.TryGetValue(id, out value))
		{
			return value;
		}
		UnityEngine.Debug.LogErrorFormat("[CustomisationDictionary] Coult not find chat emote customisation: {0}", id);
		return null;
	}

	public DefaultCustos DefaultCustomisations
	{
		get
		{
			// Built once on first access and reused until LoadData clears it.
			if (m_defaultCustos != null)
			{
				return m_defaultCustos;
			}
			m_defaultCustos = new DefaultCustos();
			m_defaultCustos.Build(m_custoDictionary);
			return m_defaultCustos;
		}
	}

	/// <summary>
	/// Maps EMOTE_1..4 to Emote0..3 and TEXT_1..6 to Chat0..5; anything else is logged and falls
	/// back to Chat0.
	/// </summary>
	public static CustomisationSlotType GetFastChatSlotType(FastChatEntry chatEntry)
	{
		switch (chatEntry)
		{
		case FastChatEntry.EMOTE_1:
			return CustomisationSlotType.Emote0;
		case FastChatEntry.EMOTE_2:
			return CustomisationSlotType.Emote1;
		case FastChatEntry.EMOTE_3:
			return CustomisationSlotType.Emote2;
		case FastChatEntry.EMOTE_4:
			return CustomisationSlotType.Emote3;
		case FastChatEntry.TEXT_1:
			return CustomisationSlotType.Chat0;
		case FastChatEntry.TEXT_2:
			return CustomisationSlotType.Chat1;
		case FastChatEntry.TEXT_3:
			return CustomisationSlotType.Chat2;
		case FastChatEntry.TEXT_4:
			return CustomisationSlotType.Chat3;
		case FastChatEntry.TEXT_5:
			return CustomisationSlotType.Chat4;
		case FastChatEntry.TEXT_6:
			return CustomisationSlotType.Chat5;
		default:
			UnityEngine.Debug.LogError((object)("[CustoDictionary.DefaultCustos] FastChatEntry not supported : " + chatEntry));
			return CustomisationSlotType.Chat0;
		}
	}

	public SlotsValidity CheckSlotsValidity(Dictionary<CustomisationSlotType, uint> customisationSlots)
	{
		// Every slot in Customisation.SLOTS must be present before any id is looked up, so later
		// indexing cannot miss a key.
		CustomisationSlotType[] slots = Customisation.SLOTS;
		foreach (CustomisationSlotType key in slots)
		{
			if (!customisationSlots.ContainsKey(key))
			{
				return SlotsValidity.SlotNotSet;
			}
		}
		// Lookups go through the shared table, so a slot only needs an existing id; NO_CUSTO or an
		// unknown id counts as empty.
		Customisation customisation = GetCustomisation(customisationSlots[CustomisationSlotType.Pedestal]);
		if (customisation == null)
		{
			return SlotsValidity.PedestalSlotEmpty;
		}
		List<uint> dialogIds = new List<uint>();
		for (int j = 0; j < DIALOG_SLOTS.Length; j++)
		{
			// Each dialog slot must resolve; the first empty one returns DialogSlotEmpty before
			// duplicates are checked.
			uint dialogId = customisationSlots[DIALOG_SLOTS[j]];
			Customisation dialog = GetCustomisation(dialogId);
			if (dialog == null)
			{
				return SlotsValidity.DialogSlotEmpty;
			}
			dialogIds.Add(dialogId);
		}
		// Counts ids that occur more than once. For dialog ids 5, 7, 5, 8, 9, 10 the group for 5
		// has two items, so the count is 1 and the map is rejected.
		int duplicateCount = dialogIds.GroupBy((uint x) => x).Count((IGrouping<uint, uint> x) => x.Count() > 1);
		if (duplicateCount > 0)
		{
			return SlotsValidity.DialogCustoSetTwice;
		}
		List<uint> emoteIds = new List<uint>();
		for (int l = 0; l < EMOTE_SLOTS.Length; l++)
		{
			uint emoteId = customisationSlots[EMOTE_SLOTS[l]];
			Customisation emote = GetCustomisation(emoteId);
			if (emote == null)
			{
				return SlotsValidity.EmoteSlotEmpty;
			}
			emoteIds.Add(emoteId);
		}
		// Same duplicate test for the four emote slots, run only after every dialog check has
		// passed.
		duplicateCount = emoteIds.GroupBy((uint x) => x).Count((IGrouping<uint, uint> x) => x.Count() > 1);
		if (duplicateCount > 0)
		{
			return SlotsValidity.EmoteCustoSetTwice;
		}
		return SlotsValidity.Valid;
	}
}
