/*
 * Shell of the dungeon screen: it keeps three page components, shows only the return button for
 * the mobile or desktop UI mode, and re-raises the pages' progression and buy events as its own.
 * While open it registers the Cancel shortcut, which raises the same event as the return button.
 * WaitServerMessage and StopWaitingServerMessage toggle a waiting message and pointer input
 * through the CanvasGroup.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Datas.Dungeons;
using Assets.Code.Game.UI.Dungeon.Tooltip;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;


public class DungeonUI: AnimatedMenu
{
    #region Unity Public Fields

    [SerializeField]
    Button m_returnButton;

    [SerializeField]
    Button m_returnButtonMobile;

    [SerializeField]
    GameObject m_waitServerMessage;

    [SerializeField]
    DungeonTooltip m_tooltip;

    [Header("Pages")]
    [SerializeField]
    DungeonSelectionUI m_dungeonSelection;

    [SerializeField]
    DungeonRoomSelectedUI m_roomSelected;

    [SerializeField]
    DungeonRoomSelectionUI m_roomSelection;
    #endregion

    #region Public Events

    public event Action OnReturnClick;

    public event Action<DungeonConfigAsset> OnDungeonProgressionClick;

    /// <summary>
    /// Raised from m_roomSelection; the Selected variant below comes from m_roomSelected.
    /// </summary>
    public event Action<DungeonRoomData, int> OnDungeonRoomProgressionClick;
    public event Action<DungeonRoomData, int> OnDungeonSelectedProgressionClick;

    public event Action<DungeonRoomId> OnDungeonRoomBuy;

    #endregion

    #region Public Properties

    public DungeonSelectionUI DungeonSelection => m_dungeonSelection;


    public DungeonRoomSelectedUI RoomSelected => m_roomSelected;

    public DungeonRoomSelectionUI RoomSelection => m_roomSelection;

    public bool HideReturnButton
    {
        set
        {
            // Only the button for the current UI mode is touched; the other stays as Awake left
            // it, hidden.
            if (PlayerPreferences.UseMobileUI)
            {
                m_returnButtonMobile.gameObject.SetActive(!value);
            }
            else
            {
                m_returnButton.gameObject.SetActive(!value);
            }
        }
    }

    public bool blocksRaycasts
    {
        // Needs a CanvasGroup on this object, which is looked up on every set.
        set { GetComponent<CanvasGroup>().blocksRaycasts = value; }
    }

    public DungeonTooltip Tooltip => m_tooltip;

    #endregion

    #region Unity Methods


    protected override void Awake()
    {
        base.Awake();
        // Only the button shown for the current mode gets a click listener.
        if (PlayerPreferences.UseMobileUI)
        {
            m_returnButtonMobile.gameObject.SetActive(true);
            m_returnButton.gameObject.SetActive(false);
            m_returnButtonMobile.onClick.AddListener(() => { OnReturnClick.SafeInvoke(); });
        }
        else
        {
            m_returnButton.gameObject.SetActive(true);
            m_returnButtonMobile.gameObject.SetActive(false);
            m_returnButton.onClick.AddListener(() => { OnReturnClick.SafeInvoke(); });
        }

        // Forwards each page event to the matching event of this class, adding no logic.
        m_dungeonSelection.OnProgressionClick += d => OnDungeonProgressionClick.SafeInvoke(d);
        m_roomSelection.OnProgressionClick += (d, n) => OnDungeonRoomProgressionClick.SafeInvoke(d, n);
        m_roomSelection.OnBuy += r => OnDungeonRoomBuy.SafeInvoke(r);
        m_roomSelected.OnProgressionClick += (d, n) => OnDungeonSelectedProgressionClick.SafeInvoke(d, n);
    }

    protected void Start()
    {
        // All three pages start hidden.
        m_dungeonSelection.gameObject.SetActive(false);
        m_roomSelected.gameObject.SetActive(false);
        m_roomSelection.gameObject.SetActive(false);
    }

    #endregion
    public override void Open()
    {
        base.Open();
        // Register and Unregister pass the same method group, so Close removes what Open added.
        ShortcutManager.Register(Shortcut.Cancel, CallShortCut);
    }

    public override void Close()
    {
        base.Close();
        ShortcutManager.Unregister(Shortcut.Cancel, CallShortCut);
    }

    private bool CallShortCut(Shortcut shortcut)
    {
        OnReturnClick.SafeInvoke();
        // Reports true after raising OnReturnClick, whatever the shortcut.
        return true;
    }


    #region Public Methods

    public void WaitServerMessage()
    {
        // With blocksRaycasts off, the whole CanvasGroup ignores pointer input while the message
        // shows.
        blocksRaycasts    = false;
        m_waitServerMessage.SetActive(true);
    }

    public void StopWaitingServerMessage()
    {
        blocksRaycasts    = true;
        m_waitServerMessage.SetActive(false);

    }

    public void ActivateReturnButton(bool enabled)
    {
        // Unlike HideReturnButton, passing true shows the button.
        if (PlayerPreferences.UseMobileUI)
        {
            m_returnButtonMobile.gameObject.SetActive(enabled);
        }
        else
        {
            m_returnButton.gameObject.SetActive(enabled);
        }
    }

    #endregion
}
