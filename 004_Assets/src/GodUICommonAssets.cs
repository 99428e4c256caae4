/*
 * Shared sprite paths indexed by god, kept in three serialized dictionaries, one per
 * GodCommonUIAssetType. GetPath selects the dictionary by type and looks up the god. Load and Get
 * resolve that path against the ui/gods bundle, asynchronously and synchronously respectively.
 */
using System;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class GodUICommonAssets : ScriptableObject
{
    [System.Serializable]
    protected class GodAssetDictionary : SerializableEnumDictionary<God, GodComparer, SpritePath> { }
    
    protected class GodComparer : IEqualityComparer<God>
    {
        public bool Equals(God x, God y)
        {
            return x == y;
        }

        /// <summary>
        /// Uses the enum's integer value as the hash, matching the equality check above.
        /// </summary>
        public int GetHashCode(God obj)
        {
            return (int)obj;
        }
    }

    [SerializeField]
    protected GodAssetDictionary m_godSelectionDictionnary = new GodAssetDictionary();
    [SerializeField]
    protected GodAssetDictionary m_godSelectionBlurredDictionnary = new GodAssetDictionary();
    [SerializeField]
    protected GodAssetDictionary m_deckSelectionDictionnary = new GodAssetDictionary();

    /// <summary>
    /// Each of the three handled types reads its own dictionary. Any other type value throws
    /// ArgumentOutOfRangeException, so adding an enum member requires a new case here.
    /// </summary>
    public SpritePath GetPath(God god, GodCommonUIAssetType type)
    {
        switch (type)
        {
            case GodCommonUIAssetType.GodSelection:
                return m_godSelectionDictionnary.Get(god);
            case GodCommonUIAssetType.GodSelectionBlurred:
                return m_godSelectionBlurredDictionnary.Get(god);
            case GodCommonUIAssetType.DeckSelection:
                return m_deckSelectionDictionnary.Get(god);
            default:
                throw new System.ArgumentOutOfRangeException("unknown GodCommonUIAssetType : " + type);
        }
    }

    public AssetBundleLoadAssetOperation Load(God god, GodCommonUIAssetType type)
    {
        // Returns the pending bundle operation; the caller waits on it and reads the sprite, as
        // GodUIAssetDictionnary.Load does.
        return GetPath(god, type).Load("ui/gods");
    }

    public Sprite Get(God god, GodCommonUIAssetType type)
    {
        // Blocking counterpart of Load that returns the sprite directly.
        return GetPath(god, type).LoadImmediate("ui/gods");
    }
}
