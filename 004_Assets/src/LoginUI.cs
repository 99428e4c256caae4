using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Network;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The account login form: user name, password, remember password, the server list, and the links
/// to create an account, recover a password or go back to the guest choice. The debug part (shown
/// by SetDebugVisibility) can force the intro or a tutorial step.
/// </summary>
public class LoginUI : AnimatedMenu
{
    public event Action<ServerInfo> OnServerSelectionChanged;
    public event Action OnConnectClick;
    public event Action OnGotoGuestModeClick;
    public event Action OnCreateClick;
    public event Action OnForgetClick;
    public event Action OnForceIntroClick;

    [SerializeField]
    private InputField m_loginInput;

    [SerializeField]
    private InputField m_passwordInput;

    [SerializeField]
    private Toggle m_savePassword;

    [SerializeField]
    private Dropdown m_servers;

    [SerializeField]
    private Button m_connectButton;

    [SerializeField]
    private Button m_guestModeButton;

    [SerializeField]
    private Button m_createButton;

    [SerializeField]
    private Button m_forgetButton;

    [Header("Debug")]
    [SerializeField]
    private GameObject m_debugPanel;

    [SerializeField]
    private Button m_forceIntroButton;

    [SerializeField]
    private Dropdown m_forceTutoStep;

    private List<ServerInfo> m_serverList = new List<ServerInfo>();

    public string Username
    {
        get { return m_loginInput.text; }
        set { m_loginInput.text = value; }
    }

    public string Password
    {
        get { return m_passwordInput.text; }
        set { m_passwordInput.text = value; }
    }

    public bool SavePassword
    {
        get { return m_savePassword.isOn; }
        set { m_savePassword.isOn = value; }
    }

    public ServerInfo SelectedServer
    {
        get { return m_serverList.Count == 0 ? null : m_serverList[Mathf.Clamp(m_servers.value, 0, m_serverList.Count - 1)]; }
    }

    /// <summary>
    /// The tutorial step chosen in the debug part; null when none is (first entry of the list).
    /// </summary>
    public TutorialStep? ForceTutoStep
    {
        get
        {
            if (m_forceTutoStep == null || m_debugPanel == null || !m_debugPanel.activeSelf || m_forceTutoStep.value <= 0)
            {
                return null;
            }
            return (TutorialStep)(m_forceTutoStep.value - 1);
        }
    }

    protected override void Awake()
    {
        base.Awake();
        m_connectButton.onClick.AddListener(() => Raise(OnConnectClick));
        m_guestModeButton.onClick.AddListener(() => Raise(OnGotoGuestModeClick));
        m_createButton.onClick.AddListener(() => Raise(OnCreateClick));
        m_forgetButton.onClick.AddListener(() => Raise(OnForgetClick));
        if (m_forceIntroButton != null)
        {
            m_forceIntroButton.onClick.AddListener(() => Raise(OnForceIntroClick));
        }
        m_servers.onValueChanged.AddListener(index =>
        {
            if (OnServerSelectionChanged != null && SelectedServer != null) OnServerSelectionChanged(SelectedServer);
        });
        // The form stays off until the state enables it, once the screen is open.
        SetLoginFormInteractable(false);
    }

    /// <summary>
    /// Fills the server list and selects the server named lastServer, else the first one.
    /// </summary>
    public void SetServers(IEnumerable<ServerInfo> servers, string lastServer)
    {
        m_serverList = servers.ToList();
        m_servers.ClearOptions();
        m_servers.AddOptions(m_serverList.Select(s => s.Name).ToList());
        int index = m_serverList.FindIndex(s => s.Name == lastServer);
        m_servers.value = Math.Max(index, 0);
        m_servers.gameObject.SetActive(m_serverList.Count > 1);
    }

    public void SetLoginFormInteractable(bool interactable)
    {
        m_loginInput.interactable = interactable;
        m_passwordInput.interactable = interactable;
        m_savePassword.interactable = interactable;
        m_servers.interactable = interactable;
        m_connectButton.interactable = interactable;
    }

    public void SetDebugVisibility(bool visible)
    {
        if (m_debugPanel != null)
        {
            m_debugPanel.SetActive(visible);
        }
    }

    private static void Raise(Action action)
    {
        if (action != null) action();
    }
}
