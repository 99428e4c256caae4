/*
 * Maps fight-object scripts, event effects, capacities, properties and persistent effects to
 * script sequences. Each category is an enum-keyed serializable dictionary of sequence paths with
 * its own equality comparer. Each Get overload reads one dictionary and loads the sequence
 * synchronously from the "factories/match_prefab_factories" bundle. A key with no entry returns
 * null and loads nothing.
 */
using System;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using UnityEngine;

public class FightObjectScriptDictionary : ScriptableObject
{
	/// <summary>
	/// A named [Serializable] subclass gives this generic dictionary a concrete type for
	/// serialization, and every category below follows the same pattern.
	/// </summary>
	[Serializable]
	protected class ScriptDictionary : SerializableEnumDictionary<FightObjectEventScript, FightObjectEventScriptComparer, ScriptSequencePath>
	{
	}

	/// <summary>
	/// Equality is a plain enum comparison and the hash is the enum's integer value, so two keys
	/// match exactly when their underlying values are equal.
	/// </summary>
	protected class FightObjectEventScriptComparer : IEqualityComparer<FightObjectEventScript>
	{
		public bool Equals(FightObjectEventScript x, FightObjectEventScript y)
		{
			return x == y;
		}

		public int GetHashCode(FightObjectEventScript obj)
		{
			return (int)obj;
		}
	}

	[Serializable]
	protected class EventDictionary : SerializableEnumDictionary<FightObjectEventEffect, FightObjectEventEffectComparer, ScriptSequencePath>
	{
	}

	/// <summary>
	/// Same rule as the script comparer, applied to event effects.
	/// </summary>
	protected class FightObjectEventEffectComparer : IEqualityComparer<FightObjectEventEffect>
	{
		public bool Equals(FightObjectEventEffect x, FightObjectEventEffect y)
		{
			return x == y;
		}

		public int GetHashCode(FightObjectEventEffect obj)
		{
			return (int)obj;
		}
	}

	[Serializable]
	protected class CapacityDictionary : SerializableEnumDictionary<FightObjectCapacityEffect, FightObjectCapacityEffectComparer, ScriptSequencePath>
	{
	}

	/// <summary>
	/// Same rule as the script comparer, applied to capacity effects.
	/// </summary>
	protected class FightObjectCapacityEffectComparer : IEqualityComparer<FightObjectCapacityEffect>
	{
		public bool Equals(FightObjectCapacityEffect x, FightObjectCapacityEffect y)
		{
			return x == y;
		}

		public int GetHashCode(FightObjectCapacityEffect obj)
		{
			return (int)obj;
		}
	}

	[Serializable]
	protected class FightObjectPropertyDictionary : SerializableEnumDictionary<FightObjectPropertyEffect, FightObjectPropertyEffectComparer, ScriptSequencePath>
	{
	}

	/// <summary>
	/// Same rule as the script comparer, applied to property effects.
	/// </summary>
	protected class FightObjectPropertyEffectComparer : IEqualityComparer<FightObjectPropertyEffect>
	{
		public bool Equals(FightObjectPropertyEffect x, FightObjectPropertyEffect y)
		{
			return x == y;
		}

		public int GetHashCode(FightObjectPropertyEffect obj)
		{
			return (int)obj;
		}
	}

	[Serializable]
	protected class FightObjectPersistentFxDictionary : SerializableEnumDictionary<FightObjectPersistentFxEffect, FightObjectPersistentFxEffectComparer, ScriptSequencePath>
	{
	}

	/// <summary>
	/// Same rule as the script comparer, applied to persistent effects.
	/// </summary>
	protected class FightObjectPersistentFxEffectComparer : IEqualityComparer<FightObjectPersistentFxEffect>
	{
		public bool Equals(FightObjectPersistentFxEffect x, FightObjectPersistentFxEffect y)
		{
			return x == y;
		}

		public int GetHashCode(FightObjectPersistentFxEffect obj)
		{
			return (int)obj;
		}
	}

	/// <summary>
	/// Each dictionary is created at construction so that a fresh asset has empty maps instead of
	/// null fields.
	/// </summary>
	[SerializeField]
	protected ScriptDictionary m_scripts = new ScriptDictionary();

	[SerializeField]
	protected EventDictionary m_events = new EventDictionary();

	[SerializeField]
	protected CapacityDictionary m_capacities = new CapacityDictionary();

	[SerializeField]
	protected FightObjectPropertyDictionary m_properties = new FightObjectPropertyDictionary();

	[SerializeField]
	protected FightObjectPersistentFxDictionary m_persistentFx = new FightObjectPersistentFxDictionary();

	/// <summary>
	/// Returns null when the key has no entry. Otherwise the sequence comes from LoadImmediate with
	/// the match prefab bundle name, and the four other overloads follow the same steps on their
	/// own dictionaries.
	/// </summary>
	public ScriptSequence Get(FightObjectEventScript key)
	{
		ScriptSequencePath value = m_scripts.Get(key);
		if (value == null)
		{
			return null;
		}
		return value.LoadImmediate("factories/match_prefab_factories");
	}

	public ScriptSequence Get(FightObjectEventEffect key)
	{
		ScriptSequencePath value = m_events.Get(key);
		if (value == null)
		{
			return null;
		}
		return value.LoadImmediate("factories/match_prefab_factories");
	}

	public ScriptSequence Get(FightObjectCapacityEffect key)
	{
		ScriptSequencePath value = m_capacities.Get(key);
		if (value == null)
		{
			return null;
		}
		return value.LoadImmediate("factories/match_prefab_factories");
	}

	public ScriptSequence Get(FightObjectPropertyEffect key)
	{
		ScriptSequencePath value = m_properties.Get(key);
		if (value == null)
		{
			return null;
		}
		return value.LoadImmediate("factories/match_prefab_factories");
	}

	public ScriptSequence Get(FightObjectPersistentFxEffect key)
	{
		ScriptSequencePath value = m_persistentFx.Get(key);
		if (value == null)
		{
			return null;
		}
		return value.LoadImmediate("factories/match_prefab_factories");
	}
}
