using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first login choice. Without a guest account on this device: create a guest account
/// (OnCreateGuest) or use a regular account; with one: play with it (OnConnectGuest) or use
/// another, regular account (OnRegularAccount).
/// </summary>
public class SelectLoginUI : AnimatedMenu
{
    public event Action OnCreateGuest;
    public event Action OnConnectGuest;
    public event Action OnRegularAccount;

    [SerializeField]
    private Button m_createGuestButton;

    [SerializeField]
    private Button m_playButton;

    [SerializeField]
    private Button m_regularAccountButton;

    [SerializeField]
    private Button m_anotherAccountButton;

    protected override void Awake()
    {
        base.Awake();
        m_createGuestButton.onClick.AddListener(() => Raise(OnCreateGuest));
        m_playButton.onClick.AddListener(() => Raise(OnConnectGuest));
        m_regularAccountButton.onClick.AddListener(() => Raise(OnRegularAccount));
        m_anotherAccountButton.onClick.AddListener(() => Raise(OnRegularAccount));
    }

    public override void Open()
    {
        bool hasGuest = !string.IsNullOrEmpty(PlayerPreferences.GuestLogin);
        m_createGuestButton.gameObject.SetActive(!hasGuest);
        m_regularAccountButton.gameObject.SetActive(!hasGuest);
        m_playButton.gameObject.SetActive(hasGuest);
        m_anotherAccountButton.gameObject.SetActive(hasGuest);
        base.Open();
    }

    /// <summary>
    /// The choice is made once: the buttons stay off until the state opens the screen again.
    /// </summary>
    private void Raise(Action choice)
    {
        SetInteractable(false);
        if (choice != null) choice();
    }

    private void SetInteractable(bool interactable)
    {
        m_createGuestButton.interactable = interactable;
        m_playButton.interactable = interactable;
        m_regularAccountButton.interactable = interactable;
        m_anotherAccountButton.interactable = interactable;
    }
}
