/*
 * Shows the currently selected room of the selected dungeon, with an enter button. SetSelectedRoom
 * stores the state model and starts loading the dungeon's asset bundle; OnBundleReady then clears
 * the placeholder and builds a DungeonRoomItem from the bundle's prefab. Enter clicks and the
 * item's progression clicks are passed on as this menu's events.
 */
using Pelnerix.Framework.i18n;
using System;
using com.pelnerix.omg.bundle;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Dungeons;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class DungeonRoomSelectedUI : AnimatedMenu
{
    public event Action OnEnterClick;
    public event Action<DungeonRoomData, int> OnProgressionClick;
    
    [SerializeField]
    private Button m_enterButton;
    [SerializeField]
    private Transform m_dummy;

    [SerializeField, HideInInspector]
    private UnityEngine.Events.UnityEvent OnOpenSound;
    [SerializeField, HideInInspector]
    private UnityEngine.Events.UnityEvent OnEnterSound;

    private DungeonStateModel m_stateModel;
    private DungeonRoomId m_roomId;
    private DungeonRoomItem m_roomItemUI;
    private Sprite m_sprite;
    private int m_index;

    [JetBrains.Annotations.UsedImplicitly]
    protected override void Awake()
    {
        base.Awake();

        m_enterButton.onClick.AddListener(Enter);
    }

    public void SetSelectedRoom(DungeonStateModel stateModel)
    {
        m_stateModel = stateModel;
        string assetBundleName = AssetBundleUtility.GetDungeonBundleName(stateModel.SelectedDungeon.name);
        // Loading is asynchronous, so the room item exists only after OnBundleReady runs.
        AssetBundleUtility.LoadBundle(this, assetBundleName, OnBundleReady);
    }

    void OnBundleReady()
    {
        m_dummy.DestroyAllChildren();

        var lConfig = m_stateModel.SelectedDungeon;
        var lPrefab = lConfig.LoadDungeonRoomSelectedImmediate();

        m_roomId = m_stateModel.SelectedRoom;
        // The zero-based position of the selected room in the dungeon's room list picks both its
        // data and its illustration.
        m_index = lConfig.Data.Rooms.FirstIndexOf(r => r.RoomId == m_roomId); 
        var roomData = lConfig.Data.Rooms[m_index];

        m_roomItemUI =  UnityEngine.Object.Instantiate(lPrefab);
        m_sprite = lConfig.LoadIllustrationRoomImmediate(m_index);

        // The item shows a one-based number, for example the first room (index 0) shows 1.
        m_roomItemUI.Initialize(m_stateModel, m_stateModel.GetRoom(m_roomId), m_index+1, m_sprite);
        m_roomItemUI.SetDungeonName(i18n.DisplayedName(lConfig));
        m_roomItemUI.transform.SetParent(m_dummy);
        m_roomItemUI.transform.Reset();

        // Subscribers receive the zero-based index, not the displayed number.
        m_roomItemUI.OnProgressionClick += () => OnProgressionClick.SafeInvoke(roomData, m_index);
    }

    public void UpdateRoomInfos()
    {
        // Before the bundle has loaded there is no item, so the call is skipped.
        if (m_roomItemUI != null)
        {
            m_roomItemUI.UpdateCardCount();
        }
    }

    public override void Open()
    {
        base.Open();
        OnOpenSound.SafeInvoke();
    }

    private void Enter()
    {
        // The enter event is raised before the enter sound.
        OnEnterClick.SafeInvoke();
        OnEnterSound.SafeInvoke();
    }
}
