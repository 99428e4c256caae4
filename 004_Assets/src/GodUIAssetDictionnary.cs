/*
 * Runtime registry that maps each god to its GodDataUI asset. It also holds a shared
 * GodUICommonAssets, through which common sprites are loaded by god and asset type.
 * SetCommonAssets must be called before Load or GetCommonAsset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;

public class GodUIAssetDictionnary
{
    private GodUICommonAssets m_godUICommonAssets;
    private readonly Dictionary<God, GodDataUI> m_godDataUIs = new Dictionary<God, GodDataUI>();

    /// <summary>
    /// Throws KeyNotFoundException for a god that was never registered.
    /// </summary>
    public GodDataUI this[God god] { get { return m_godDataUIs[god]; } }

    public void SetCommonAssets(GodUICommonAssets godUICommonAssets)
    {
        m_godUICommonAssets = godUICommonAssets;
    }

    /// <summary>
    /// Keyed by the asset's own God field. A second asset for the same god, added through this
    /// method or Add, throws.
    /// </summary>
    public void AddGodAssets(GodDataUI godDataUI)
    {
        m_godDataUIs.Add(godDataUI.God, godDataUI);
    }

    /// <summary>
    /// Yields the pending operation once, then passes its sprite to closure, which must not be
    /// null.
    /// </summary>
    public IEnumerator Load(God god, GodCommonUIAssetType type, Action<Sprite> closure)
    {
        AssetBundleLoadAssetOperation spriteOp = LoadCommonAsset(god, type);
        yield return spriteOp;

        closure(spriteOp.GetAsset<Sprite>());
    }

    private AssetBundleLoadAssetOperation LoadCommonAsset(God god, GodCommonUIAssetType type)
    {
        return m_godUICommonAssets.Load(god, type);
    }

    public Sprite GetCommonAsset(God god, GodCommonUIAssetType type)
    {
        return m_godUICommonAssets.Get(god, type);
    }
    public void Add(God god, GodDataUI godDataUI)
    {
        m_godDataUIs.Add(god, godDataUI);
    }
}
