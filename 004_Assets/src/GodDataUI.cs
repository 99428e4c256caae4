/*
 * Per-god UI asset holding which god it describes, its selection, deck and army spell colors, and
 * bundle paths for preview prefabs, border, victory, defeat and level-up art, card minis, preview
 * and medallion. Each path is exposed twice. One is a property that loads synchronously from the
 * ui/gods bundle on each read. The other is a coroutine that starts an asynchronous load, yields
 * until the operation is done, then hands the typed asset to an optional callback. No loaded asset
 * is stored on this object, so callers must keep what they need.
 */
using System.Collections;
using UnityEngine;
using com.pelnerix.omg.data;
using com.pelnerix.omg.bundle;

public class GodDataUI : ScriptableObject
{
    /// <summary>
    /// Also serves as the dictionary key in GodUIAssetDictionnary.AddGodAssets, so only one asset
    /// per god can be registered that way.
    /// </summary>
    [SerializeField]
    [Header("Main info")]
    protected God m_god;
    
    [Header("Selection Infos")]
    [SerializeField]
    protected Color m_selectionColor;
    [SerializeField]
    protected Color m_selectionSecondaryColor;
    [SerializeField]
    protected Vector4 m_selectionHueSaturationLightness;

    [Header("Deck Infos")]
    [SerializeField]
    protected Color m_deckColor;

    [SerializeField]
    [Header("Army Spell FX Infos")]
    protected Color m_color1;
    [SerializeField]
    protected Color m_color2;
    
    #region Assets
    [Header("Assets")]
    [SerializeField] private PrefabPath m_previewGodPath;
    [SerializeField] private PrefabPath m_deckSelectionPreviewGodPath;
    [SerializeField] private SpritePath m_deckSelectionBorderPath;
    [SerializeField] private SpritePath m_victoryGodPath;
    [SerializeField] private SpritePath m_defeatGodPath;
    [SerializeField] private SpritePath m_levelUpPath;
    [SerializeField] private TexturePath m_levelUpGlowPath;
    [SerializeField] private SpritePath m_cardMiniPath;
    /// <summary>
    /// Mobile variant of the card mini, read by CardMinMobile and LoadCardMiniMobile.
    /// </summary>
    [SerializeField] private SpritePath m_cardMiniPathMobile;
    [SerializeField] private SpritePath m_godPreviewPath;
    [SerializeField] private SpritePath m_godMedallionPath;
    #endregion

    public God God { get { return m_god; } }
    public Color SelectionColor { get { return m_selectionColor; } }
    public Color SelectionSecondaryColor { get { return m_selectionSecondaryColor; } }
    public Vector4 SelectionTint { get { return m_selectionHueSaturationLightness; } }
    public Color DeckColor { get { return m_deckColor; } }
    public Color ArmySpellFXColor1 { get { return m_color1; } }
    public Color ArmySpellFXColor2 { get { return m_color2; } }

    /// <summary>
    /// Loads on every read rather than caching; the coroutine below is the asynchronous route to
    /// the same prefab.
    /// </summary>
    public GameObject PreviewGod { get { return m_previewGodPath.LoadImmediate("ui/gods"); } }
    /// <summary>
    /// Iterating this enumerator drives the load. onComplete may be omitted, in which case the
    /// asset is loaded but handed to nobody.
    /// </summary>
    public IEnumerator LoadPreviewGod(System.Action<GameObject> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_previewGodPath.Load("ui/gods");
        // Yields the operation itself while it is pending and rechecks isDone each time the runner
        // resumes.
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        // The callback receives whatever GetAsset returns for the requested type.
        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<GameObject>());
    }

    /// <summary>
    /// A separate prefab from PreviewGod with its own path, loaded the same way.
    /// </summary>
    public GameObject DeckSelectionPreviewGod { get { return m_deckSelectionPreviewGodPath.LoadImmediate("ui/gods"); } }
    public IEnumerator LoadDeckSelectionPreviewGod(System.Action<GameObject> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_deckSelectionPreviewGodPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<GameObject>());
    }

    public Sprite DeckSelectionBorder {
        get
        {
            return m_deckSelectionBorderPath.LoadImmediate("ui/gods");
        }
    }
    /// <summary>
    /// Same load-and-callback pattern as LoadPreviewGod but typed as Sprite; the remaining loaders
    /// follow it too.
    /// </summary>
    public IEnumerator LoadDeckSelectionBorder(System.Action<Sprite> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_deckSelectionBorderPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Sprite>());
    }

    public Sprite VictoryGod { get { return m_victoryGodPath.LoadImmediate("ui/gods"); } }
    /// <summary>
    /// Pairs with VictoryGod, and LoadDefeatGod below mirrors it for the defeat sprite.
    /// </summary>
    public IEnumerator LoadVictoryGod(System.Action<Sprite> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_victoryGodPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Sprite>());
    }

    public Sprite DefeatGod { get { return m_defeatGodPath.LoadImmediate("ui/gods"); } }
    public IEnumerator LoadDefeatGod(System.Action<Sprite> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_defeatGodPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Sprite>());
    }

    /// <summary>
    /// Level-up sprite; its glow companion is a separate Texture, not a Sprite.
    /// </summary>
    public Sprite LevelUp { get { return m_levelUpPath.LoadImmediate("ui/gods"); } }
    public IEnumerator LoadLevelUp(System.Action<Sprite> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_levelUpPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Sprite>());
    }

    /// <summary>
    /// The only Texture entry, backed by a TexturePath instead of a SpritePath.
    /// </summary>
    public Texture LevelUpGlow { get { return m_levelUpGlowPath.LoadImmediate("ui/gods"); } }
    public IEnumerator LoadLevelUpGlow(System.Action<Texture> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_levelUpGlowPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        // The asset is requested as Texture to match the property.
        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Texture>());
    }

    public Sprite CardMini { get { return m_cardMiniPath.LoadImmediate("ui/gods"); } }
    public IEnumerator LoadCardMini(System.Action<Sprite> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_cardMiniPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Sprite>());
    }

    /// <summary>
    /// Despite the CardMinMobile spelling, this reads m_cardMiniPathMobile, the mobile counterpart
    /// of CardMini.
    /// </summary>
    public Sprite CardMinMobile { get { return m_cardMiniPathMobile.LoadImmediate("ui/gods"); } }
    public IEnumerator LoadCardMiniMobile(System.Action<Sprite> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_cardMiniPathMobile.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Sprite>());
    }

    public Sprite GodPreview { get { return m_godPreviewPath.LoadImmediate("ui/gods"); } }
    public IEnumerator LoadGodPreview(System.Action<Sprite> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_godPreviewPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Sprite>());
    }

    /// <summary>
    /// The last path-backed pair; like the rest, each read of GodMedallion issues a fresh
    /// synchronous load request.
    /// </summary>
    public Sprite GodMedallion { get { return m_godMedallionPath.LoadImmediate("ui/gods"); } }
    public IEnumerator LoadGodMedallion(System.Action<Sprite> onComplete = null)
    {
        AssetBundleLoadAssetOperation assetLoadOp = m_godMedallionPath.Load("ui/gods");
        while (!assetLoadOp.isDone)
            yield return assetLoadOp;

        if (onComplete != null)
            onComplete(assetLoadOp.GetAsset<Sprite>());
    }
}
