/*
 * Popup menu whose two buttons, wired in Start, only forward their clicks to subscribers of the
 * OnBetaClick and OnProdClick events.
 */
using System;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class BetaPopupUI : AnimatedMenu
{
    #region Events

    public event Action OnBetaClick;
    public event Action OnProdClick;

    #endregion

    [SerializeField]
    protected Button m_betaButton;

    [SerializeField]
    protected Button m_prodButton;

    private void Start()
    {
        m_betaButton.onClick.AddListener(() => OnBetaClick.SafeInvoke());
        m_prodButton.onClick.AddListener(() => OnProdClick.SafeInvoke());
    }
}
