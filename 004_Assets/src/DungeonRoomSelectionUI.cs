/*
 * Lists every room of the selected dungeon in a grid, each inside a buy item. SetRoomsFrom empties
 * the grid and loads the dungeon's bundle; OnBundleReady then adds, for each room in order, a copy
 * of the template that wraps a room prefab instance. Buy and progression clicks are passed on with
 * the room's id or its data and index.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Collections.Generic;
using System.Globalization;
using com.pelnerix.omg.bundle;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Datas.Dungeons;
using Assets.Code.Game.UI.Dungeon;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class DungeonRoomSelectionUI : AnimatedMenu
{
    public event Action<DungeonRoomId> OnBuy;
    public event Action<DungeonRoomData, int> OnProgressionClick;

    [SerializeField]
    private GridLayoutGroup m_grid;
    [SerializeField]
    private BuyRoomItemUI m_itemTemplate;
    [SerializeField]
    private Text m_title;

    [SerializeField, HideInInspector]
    private UnityEngine.Events.UnityEvent OnOpenSound;

    private DungeonStateModel m_stateModel;

    private readonly List<BuyRoomItemUI> m_roomItemUIList = new List<BuyRoomItemUI>();

    protected override void Awake()
    {
        base.Awake();
        // The template stays hidden, and only its copies are activated.
        m_itemTemplate.gameObject.SetActive(false);
    }

    public override void Open()
    {
        base.Open();
        OnOpenSound.SafeInvoke();
    }

    public void SetRoomsFrom(DungeonStateModel stateModel)
    {
        m_stateModel = stateModel;
        // Old entries are removed before the asynchronous load, so the grid is empty until the
        // bundle is ready.
        m_grid.transform.DestroyAllChildren();

        string assetBundleName = AssetBundleUtility.GetDungeonBundleName(stateModel.SelectedDungeon.name);
        AssetBundleUtility.LoadBundle(this, assetBundleName, OnBundleReady);
    }

    void OnBundleReady()
    {
        var lConfig = m_stateModel.SelectedDungeon;
        var lPrefab = lConfig.LoadDungeonRoomItemImmediate();
        var roomDatas = lConfig.Data.Rooms;
        
        m_title.text = i18n.DisplayedName(lConfig).ToUpper(CultureInfo.InvariantCulture);
        // Keeps the list in step with the grid, so UpdateCardCounts touches only the current
        // entries.
        m_roomItemUIList.Clear();

        for (int i = 0; i < roomDatas.Count; i++)
        {
            var roomData = roomDatas[i];
            // Copies into per-iteration locals, because all closures of a C# for loop share the
            // single variable i and would all see its final value.
            var roomIndex = i;
            var roomId = roomData.RoomId;
            var room = m_stateModel.GetRoom(roomId);

            var itemUI = UnityEngine.Object.Instantiate(m_itemTemplate);
            itemUI.transform.SetParent(m_grid.transform);
            itemUI.transform.Reset();
            itemUI.gameObject.SetActive(true);
            itemUI.OnBuy += () => OnBuy.SafeInvoke(roomId);

            var roomUI = UnityEngine.Object.Instantiate(lPrefab);
            var sprite = lConfig.LoadIllustrationRoomImmediate(i);

            roomUI.Initialize(m_stateModel, room, i + 1, sprite);
            // The room is shown as number i + 1, for example the third room (i = 2) as 3, and its
            // cost comes from the room state.
            itemUI.SetDungeonRoomItem(roomUI, i+1, room.KamaCost);
            roomUI.OnProgressionClick += () => OnProgressionClick.SafeInvoke(roomData, roomIndex);

            itemUI.SetBuyable(room.IsBuyable);

            m_roomItemUIList.Add(itemUI);
        }
    }

    public void UpdateCardCounts()
    {
        // Refreshes every entry built by the last OnBundleReady.
        foreach (var itemUI in m_roomItemUIList)
        {
            itemUI.RefreshCardCount();
        }
    }
}
