/*
 * Drives the collection screen's top menu by turning three toggles and a return button into the
 * OnCardMenuSelect, OnDeckMenuSelect, OnOfferingMenuSelect and OnReturn events. While the menu is
 * enabled, it keeps a counter on the offerings toggle in step with the offerings manager's newly
 * owned count and routes the Cancel shortcut to OnReturn. OnEnable and OnDisable add and remove
 * these hooks as a pair, so a disabled menu neither refreshes the counter nor reacts to Cancel.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class CollectionMenuUI : AnimatedMenu
{
    public event Action OnCardMenuSelect;

    public event Action OnDeckMenuSelect;

    public event Action OnOfferingMenuSelect;

    public event Action OnReturn;

    public ToggleAnimated OfferingButton
    {
        get { return m_offeringsToggle; }
    }

    [Header("Return")]
    [SerializeField]
    Button m_returnButton;

    [Header("MainMenu")]
    [SerializeField]
    GameObject m_buttons;
    [SerializeField]
    ToggleAnimated m_cardToggle;
    [SerializeField]
    ToggleAnimated m_deckToggle;
    [SerializeField]
    ToggleAnimated m_offeringsToggle;

    /// <summary>
    /// The starting value of -1 matches no tab case in setTabIndex.
    /// </summary>
    int m_selectedIndex = -1;

    void Start()
    {
        m_returnButton.onClick.AddListener(() => OnReturn.SafeInvoke());

        setTabIndex(m_selectedIndex);

        // Each toggle raises its event only when it turns on; a switch to off is ignored.
        m_cardToggle.OnToggleReallyChanged.AddListener(
            (on) =>
            {
                if (on)
                    OnCardMenuSelect.SafeInvoke();
            }
        );
        m_deckToggle.OnToggleReallyChanged.AddListener(
            (on) =>
            {
                if (on)
                    OnDeckMenuSelect.SafeInvoke();
            }
        );
        m_offeringsToggle.OnToggleReallyChanged.AddListener(
            (on) =>
            {
                if (on)
                    OnOfferingMenuSelect.SafeInvoke();
            }
        );
    }

    /// <summary>
    /// The shortcut argument is not read, so whatever shortcut is routed here raises OnReturn;
    /// OnEnable registers only Cancel to this method.
    /// </summary>
    bool CallShortCut(Shortcut shortcut)
    {
        OnReturn.SafeInvoke();
        return true;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        if (OmgMain.OfferingsManager != null)
        {
            // The subscription happens only when the manager exists, and OnDisable removes it
            // under the same check.
            OmgMain.OfferingsManager.OnOfferingStateChanged += RefreshNewOfferingCounter;
        }

        // Refreshing once on enable makes the counter current even though state changes were not
        // followed while the menu was disabled.
        RefreshNewOfferingCounter();
        ShortcutManager.Register(Shortcut.Cancel, CallShortCut);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (OmgMain.OfferingsManager != null)
        {
            OmgMain.OfferingsManager.OnOfferingStateChanged -= RefreshNewOfferingCounter;
        }

        ShortcutManager.Unregister(Shortcut.Cancel, CallShortCut);
    }

    void RefreshNewOfferingCounter()
    {
        // The Counter is looked up among the toggle's children on every refresh; if none is found,
        // nothing is updated.
        Counter offeringCounter = m_offeringsToggle.transform.GetComponentInChildren<Counter>();
        if (offeringCounter != null)
        {
            int newCount = OmgMain.OfferingsManager.NewlyOwnedCount();
            offeringCounter.SetValue(newCount);
        }
    }

    /// <summary>
    /// This overload matches the offering-state event's signature; it ignores the id and status and
    /// recomputes the whole count.
    /// </summary>
    void RefreshNewOfferingCounter(OfferingId offeringId, OfferingStatus newStatus)
    {
        RefreshNewOfferingCounter();
    }

    public void setTabIndex(int index)
    {
        // Indices outside 0 to 2 fall through the switch and change no toggle.
        if (m_selectedIndex == index)
            return;
        switch (index)
        {
            case 0:
                m_cardToggle.isOn = true;
                break;
            case 1:
                m_deckToggle.isOn = true;
                break;
            case 2:
                m_offeringsToggle.isOn = true;
                break;
        }
    }

    public RectTransform GetDeckButtonTransform()
    {
        return m_deckToggle.GetComponent<RectTransform>();
    }

    public RectTransform GetCardButtonTransform()
    {
        return m_cardToggle.GetComponent<RectTransform>();
    }

    public void HideButtons(bool hide)
    {
        // The flag is inverted, so HideButtons(true) deactivates the button container.
        m_buttons.SetActive(!hide);
    }
}
