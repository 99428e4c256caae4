/*
 * Unity asset for one card. Its stored uint id and card type pick the data class through
 * CardDataFactory and the JSON file under cards/, and it also holds capacities, capacity-to-id
 * links and an optional model definition. When the asset holds no model definition, the
 * LoadModelDefinition coroutine chooses a summon, spell or aoe loader by card type. Each loader
 * waits for the bundle, then for the named asset, logs and stops on any error, stores the result
 * and unloads the bundle. UnloadModelDefinition clears the reference, so the next load fetches it
 * again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Datas.Cards;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class CardDataAsset : SerializableData<CardData>
{
    /// <summary>
    /// Unity cannot serialize a Dictionary, so this class writes itself into three parallel arrays
    /// before saving and rebuilds itself from them after loading.
    /// </summary>
    [Serializable]
    public class LinkedCardCapacityDictionnary : Dictionary<LinkedCardCapacity, uint[]>, ISerializationCallbackReceiver
    {
        [SerializeField][HideInInspector]
        protected LinkedCardCapacity[] m_keys;
        [SerializeField][HideInInspector]
        protected uint[] m_values;

        [HideInInspector]
        [SerializeField]
        protected uint[] m_valuesLength;

        /// <summary>
        /// Key i goes into m_keys[i], the length of its array into m_valuesLength[i], and all
        /// arrays are concatenated in the same order into m_values. Example: {A:[4,7], B:[9]} gives
        /// keys [A,B], lengths [2,1] and values [4,7,9].
        /// </summary>
        public void OnBeforeSerialize()
        {
            var count = Keys.Count;
            m_keys = new LinkedCardCapacity[count];
            m_valuesLength = new uint[count];

            var arrayValues = new List<uint>();

            var i = 0;
            foreach (KeyValuePair<LinkedCardCapacity, uint[]> kvp in this)
            {
                m_keys[i] = kvp.Key;
                m_valuesLength[i] = (uint) kvp.Value.Length;

                for (int j = 0; j < kvp.Value.Length; j++)
                {
                    arrayValues.Add(kvp.Value[j]);
                }

                i++;
            }
            m_values = arrayValues.ToArray();
        }

        /// <summary>
        /// Reverses OnBeforeSerialize: a running offset walks m_values, and each key takes the next
        /// m_valuesLength[i] entries. With lengths [2,1], A takes values[0..1] and B takes
        /// values[2]. The three arrays must agree in size and order for this to rebuild correctly.
        /// </summary>
        public void OnAfterDeserialize()
        {
            // Clearing first keeps the Add calls below from hitting keys left over from an earlier
            // state.
            Clear();

            int offset = 0;
            for (int i = 0; i < m_keys.Length; i++)
            {
                var actionArray = new uint[m_valuesLength[i]];

                for (int j = 0; j < actionArray.Length; j++)
                {
                    actionArray[j] = m_values[offset + j];
                }
                offset += (int) m_valuesLength[i];

                Add(m_keys[i], actionArray);
            }
        }

        /// <summary>
        /// Treats each key's array as a set: an id already present is ignored. A new id replaces
        /// the stored array with a longer copy instead of changing the old array.
        /// </summary>
        public void AddIdToCapacity(LinkedCardCapacity key, uint value)
        {
            uint[] values;
            if (this.TryGetValue(key, out values))
            {
                if (!values.Contains(value))
                {
                    this[key] = values.Concat(new uint[] {value}).ToArray();
                }
            }
            else
            {
                this.Add(key, new uint[] { value });
            }
            
        }

        /// <summary>
        /// Compares the two maps regardless of order. Counts must match and every key of y must
        /// exist here, so the key sets are equal. Each pair of arrays is compared after sorting, so
        /// [7,4] equals [4,7], but [4,4] does not equal [4].
        /// </summary>
        public bool EqualTo(LinkedCardCapacityDictionnary y)
        {
            if (this.Count != y.Count) return false;

            foreach (KeyValuePair<LinkedCardCapacity, uint[]> kvp in y)
            {
                if (!ContainsKey(kvp.Key)) return false;
                if (!kvp.Value.OrderBy(x => x).SequenceEqual(this[kvp.Key].OrderBy(x => x))) return false;
            }

            return true;
        }
    }

    [NonEditable]
    [SerializeField]
    private uint m_uuid;

    [NonEditable]
    [SerializeField]
    private CardType m_type;

    /// <summary>
    /// When this is already set in the asset, LoadModelDefinition returns at once and loads
    /// nothing.
    /// </summary>
    [SerializeField]
    private CardModelDefinition m_modelDefinition;

    /// <summary>
    /// This is the asset name looked up inside the bundle. When it is empty, every loader stops
    /// without loading anything.
    /// </summary>
    [NonEditable]
    [SerializeField] [HideInInspector]
    private string m_modelName;

    [SerializeField]
    private List<CardCapacity> m_capacities;

    /// <summary>
    /// Saved only through the dictionary's serialization callbacks and hidden from the inspector.
    /// </summary>
    [HideInInspector][SerializeField] [NonEditable]
    private LinkedCardCapacityDictionnary m_linkedCardCapacities = new LinkedCardCapacityDictionnary();

    public CardDataId Id
    {
        get { return (CardDataId) m_uuid; }
    }

    public CardType Type => m_type;
    public CardModelDefinition ModelDefinition => m_modelDefinition;
    public string ModelName => m_modelName;
    /// <summary>
    /// Each of these casts gives null when the definition has another type or has not been loaded
    /// yet.
    /// </summary>
    public SummonDefinition SummonDefinition => m_modelDefinition as SummonDefinition;
    public AoeDefinition AoeDefinition =>  m_modelDefinition as AoeDefinition;
    public SpellDefinition SpellDefinition => m_modelDefinition as SpellDefinition;
    

    public List<CardCapacity> Capacities
    {
        get { return m_capacities; }
        set { m_capacities = value; }
    }

    public LinkedCardCapacityDictionnary LinkedCardCapacityDico
    {
        get { return m_linkedCardCapacities; }
    }

    /// <summary>
    /// True when the card lists at least one capacity; the tooltips show a capacity panel only then.
    /// </summary>
    public bool HasCapacities()
    {
        return m_capacities != null && m_capacities.Count > 0;
    }

    public bool IsInternalUtilsCard
    {
        get { return m_type == CardType.GameRules || m_type == CardType.EffectTemplate; }
    }
    
    public bool IsSpellOrSummonOrAoe
    {
        get { return m_type == CardType.Spell || m_type == CardType.Summon || m_type == CardType.Aoe; }
    }
    
    /// <summary>
    /// Null while no model definition is set or loaded.
    /// </summary>
    public ScriptSequence CardPlayScript => m_modelDefinition == null ? null : m_modelDefinition.CardPlayScript;

    /// <summary>
    /// Throws NotSupportedException for card types the factory does not handle.
    /// </summary>
    public override CardData CreateNewData()
    {
        return CardDataFactory.Create(Id, m_type);
    }

    public override string GetFileName()
    {
        return "cards/" + m_uuid + ".json";
    }

    /// <summary>
    /// Must be run as a coroutine. Failures only log, so callers should check ModelDefinition
    /// afterwards rather than assume it was set.
    /// </summary>
    public IEnumerator LoadModelDefinition()
    {
        if (null != m_modelDefinition)
        {
            yield break;
        }

        switch (m_type)
        {
            case CardType.Summon:
            {
                yield return LoadSummonDefinition();
                break;
            }
            case CardType.Spell:
            {
                yield return LoadSpellDefinition();
                break;
            }
            case CardType.Aoe:
            {
                yield return LoadAoeDefinition();
                break;
            }
            // Types other than Summon, Spell and Aoe only log a warning.
            default:
                Debug.LogWarning("Tried to load Model Definition of an unhandled card type: " + m_type);
                yield break;
        }
    }

    private IEnumerator LoadSummonDefinition()
    {
        if (string.IsNullOrEmpty(m_modelName))
        {
            yield break;
        }

        string summonBundleName = AssetBundleUtility.GetSummonBundleName(m_modelName);
        AssetBundleLoadOperation summonBundleLoadOp = AssetBundleManager.LoadAssetBundle(summonBundleName);
        // Polls once per frame until the bundle finishes loading.
        while (!summonBundleLoadOp.isDone)
        {
            yield return null;
        }

        // A non-empty error string marks the load as failed; the definition stays unset.
        if (!string.IsNullOrEmpty(summonBundleLoadOp.error))
        {
            Debug.LogError("Failed to load SummonDefinition with name '" + m_modelName + "': " + summonBundleLoadOp.error);
            yield break;
        }

        var summonDefinitionLoadOp = AssetBundleManager.LoadAsset<SummonDefinition>(summonBundleName, m_modelName);
        while (!summonDefinitionLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(summonDefinitionLoadOp.error))
        {
            Debug.LogError(
                "Failed to load SummonDefinition with name '" + m_modelName + "': " + summonDefinitionLoadOp.error);
            yield break;
        }

        m_modelDefinition = summonDefinitionLoadOp.GetAsset<SummonDefinition>();
        // The bundle is unloaded right after the definition is taken, and the reference is kept in
        // m_modelDefinition.
        AssetBundleManager.UnloadAssetBundle(summonBundleName, false, true);
    }

    private IEnumerator LoadSpellDefinition()
    {
        if (string.IsNullOrEmpty(m_modelName))
        {
            yield break;
        }

        string spellBundleName = AssetBundleUtility.GetSpellBundleName(m_modelName);
        AssetBundleLoadOperation spellBundleLoadOp = AssetBundleManager.LoadAssetBundle(spellBundleName);
        while (!spellBundleLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(spellBundleLoadOp.error))
        {
            Debug.LogError("Failed to load SpellDefinition with name '" + m_modelName + "': " + spellBundleLoadOp.error);
            yield break;
        }

        AssetBundleLoadAssetOperation spellDefinitionLoadOp =
            AssetBundleManager.LoadAsset<SpellDefinition>(spellBundleName, m_modelName);
        while (!spellDefinitionLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(spellDefinitionLoadOp.error))
        {
            Debug.LogError(
                "Failed to load SpellDefinition with name '" + m_modelName + "': " + spellDefinitionLoadOp.error);
            yield break;
        }

        m_modelDefinition = spellDefinitionLoadOp.GetAsset<SpellDefinition>();
        AssetBundleManager.UnloadAssetBundle(spellBundleName, false, true);
    }

    private IEnumerator LoadAoeDefinition()
    {
        if (string.IsNullOrEmpty(m_modelName))
        {
            yield break;
        }

        // Unlike summons and spells, the aoe bundle is chosen by the AoeType in the card's data,
        // not by the model name. It stops silently when Data is not AoeCardData.
        AoeCardData aoeCardData = Data as AoeCardData;
        if (aoeCardData == null)
        {
            yield break;
        }

        string aoeBundleName = AssetBundleUtility.GetAoeBundleName(aoeCardData.AoeType);
        AssetBundleLoadOperation aoeBundleLoadOp = AssetBundleManager.LoadAssetBundle(aoeBundleName);
        while (!aoeBundleLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(aoeBundleLoadOp.error))
        {
            Debug.LogError("Failed to load AoeDefinition with name '" + m_modelName + "': " + aoeBundleLoadOp.error);
            yield break;
        }

        // Within that type bundle the asset is still found by m_modelName.
        AssetBundleLoadAssetOperation aoeDefinitionLoadOp =
            AssetBundleManager.LoadAsset<AoeDefinition>(aoeBundleName, m_modelName);
        while (!aoeDefinitionLoadOp.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(aoeDefinitionLoadOp.error))
        {
            Debug.LogError("Failed to load AoeDefinition with name '" + m_modelName + "': " + aoeDefinitionLoadOp.error);
            yield break;
        }

        m_modelDefinition = aoeDefinitionLoadOp.GetAsset<AoeDefinition>();
        AssetBundleManager.UnloadAssetBundle(aoeBundleName, false, true);
    }

    /// <summary>
    /// Only drops the reference; a later LoadModelDefinition loads it again from its bundle.
    /// </summary>
    public void UnloadModelDefinition()
    {
        m_modelDefinition = null;
    }
}
