/*
 * Shows one dungeon at a time from a list, with previous and next arrows and an enter button.
 * Initialize stores the dungeons, the card counter and the starting index, then loads the shown
 * dungeon's bundle and sets the arrows. Each arrow press moves the clamped index, starts a new
 * load that cancels any pending one, updates the arrows and raises OnDungeonChanged. When a bundle
 * is ready, OnBundleReady instantiates the dungeon's item prefab with its card counts.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Dungeons;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class DungeonSelectionUI : AnimatedMenu
{
    public Action<DungeonConfigAsset> OnEnterClick;
    public Action<DungeonConfigAsset> OnDungeonChanged;

    public Action<DungeonConfigAsset> OnProgressionClick;

    [SerializeField]
    private Button m_enterButton;

    [SerializeField]
    private Button m_previousButton;

    [SerializeField]
    private Button m_nextButton;

    [SerializeField]
    private Transform m_dungeonsDummy;

    [SerializeField, HideInInspector]
    private UnityEngine.Events.UnityEvent OnMenuOpen;

    /// <summary>
    /// Supplies owned and maximum card counts when each dungeon item is built.
    /// </summary>
    private IDungeonCardCounter m_cardCounter;

    private readonly List<DungeonConfigAsset> m_dungeons = new List<DungeonConfigAsset>();

    /// <summary>
    /// Always set through SelectedIndex, which keeps it inside the list.
    /// </summary>
    private int m_selectedIndex;

    private Coroutine m_loadingPrefabCoroutine;

    [JetBrains.Annotations.UsedImplicitly]
    protected override void Awake()
    {
        base.Awake();
        // Passes the dungeon shown at the moment of the click.
        m_enterButton.onClick.AddListener(() => OnEnterClick.SafeInvoke(CurrentDungeonAsset));
        m_previousButton.onClick.AddListener(() => GotoNextDungeon(-1));
        m_nextButton.onClick.AddListener(() => GotoNextDungeon(1));
    }

    public override void OnOpenAnimationComplete()
    {
        base.OnOpenAnimationComplete();
        OnMenuOpen.SafeInvoke();
    }

    private void GotoNextDungeon(int offset)
    {
        // The setter clamps, so with three dungeons and index 2, pressing next gives 3, which
        // becomes 2 again.
        SelectedIndex += offset;
        RefreshDungeonView();
        RefreshArrows();

        // Raised after every arrow press, even when clamping left the index unchanged.
        OnDungeonChanged.SafeInvoke(CurrentDungeonAsset);
    }

    private int SelectedIndex
    {
        get
        {
            return this.m_selectedIndex;
        }
        set
        {
            // Clamps into 0 to Count-1, for example -1 becomes 0.
            m_selectedIndex = Mathf.Clamp(value, 0, m_dungeons.Count-1);
        }
    }

    private DungeonConfigAsset CurrentDungeonAsset
    {
        get
        {
            return m_dungeons[SelectedIndex];
        }
    }

    private void RefreshDungeonView()
    {
        m_dungeonsDummy.DestroyAllChildren();

        var lConfig = CurrentDungeonAsset;
        string assetBundleName = AssetBundleUtility.GetDungeonBundleName(lConfig.name);

        // Stopping the pending load keeps a slower, older load from adding an item for a dungeon
        // that is no longer selected.
        if (m_loadingPrefabCoroutine != null)
        {
            StopCoroutine(m_loadingPrefabCoroutine);
        }

        m_loadingPrefabCoroutine = AssetBundleUtility.LoadBundle(this, assetBundleName, OnBundleReady);
    }

    private void OnBundleReady()
    {
        // Reads the selection at callback time, not at the time the load was started.
        var dungeon = CurrentDungeonAsset;
        var lPrefab = dungeon.LoadDungeonItemImmediate();

        // On a missing prefab the dummy stays empty after being cleared.
        if (lPrefab == null)
        {
            UnityEngine.Debug.LogError("cannot load prefab for dungeon: " + dungeon.name);
            return;
        }

        var itemData = UnityEngine.Object.Instantiate(lPrefab);
        itemData.Initialize(i18n.DisplayedName(dungeon), m_cardCounter.GetOwnedCardCountFor(dungeon), m_cardCounter.MaxCardByDungeon);

        itemData.transform.SetParent(m_dungeonsDummy);
        itemData.transform.Reset();

        itemData.OnProgressionClick += () => OnProgressionClick.SafeInvoke(dungeon);

        // Cleared once the item is built, so the next refresh has no coroutine to stop.
        m_loadingPrefabCoroutine = null;
    }

    private void RefreshArrows()
    {
        // With three dungeons, index 0 hides previous and shows next, index 1 shows both, and
        // index 2 shows previous only.
        m_previousButton.gameObject.SetActive(SelectedIndex > 0);

        // A single dungeon never shows the next arrow.
        if (m_dungeons.Count == 1)
        {
            m_nextButton.gameObject.SetActive(false);
        }
        else
        {
            m_nextButton.gameObject.SetActive(SelectedIndex < m_dungeons.Count-1);
        }
    }

    public void Initialize(IEnumerable<DungeonConfigAsset> dungeons, DungeonId selectedDungeon, IDungeonCardCounter cardCounter)
    {
        m_cardCounter = cardCounter;

        m_dungeons.Clear();
        m_dungeons.AddRange(dungeons);
        // The view and arrows are built right away, so Initialize must run before the menu is
        // used.
        SelectedIndex = m_dungeons.FirstIndexOf(d => d.Id == selectedDungeon);
        RefreshDungeonView();
        RefreshArrows();
    }
}
