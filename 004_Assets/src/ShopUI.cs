/*
 * Top-level shop menu. It routes tab toggles to ShopModel state and forwards return and gift-code
 * clicks as events. Start picks the desktop or mobile return button, selects the
 * kamas-and-boosters tab and labels the other two tabs with localized category titles. While the
 * menu is open, the Cancel shortcut is registered and acts like the return button. Close
 * unregisters it, so every Open needs a matching Close or the handler stays registered.
 */
using Pelnerix.Framework.i18n;
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

public class ShopUI : AnimatedMenu
{
    [Header("Misc")]
    [SerializeField] private Button m_returnButton;
    [SerializeField] private Button m_returnButtonMobile;

    [SerializeField] private ToggleAnimated m_kamaAndBoostersButton;

    [SerializeField] private ToggleAnimated m_kamasButton;
    [SerializeField] private Text m_kamasButtonText;

    [SerializeField] private ToggleAnimated m_customisationsButton;
    [SerializeField] private Text m_customisationsButtonText;

    [SerializeField] private Button m_giftCodeButton;

    private static readonly ShopCategoryId CustomisationCategoryId = new ShopCategoryId(695);
    private static readonly ShopCategoryId KamasCategoryId = new ShopCategoryId(817);

    public event Action OnReturn;
    public event Action OnGiftCode;

    [UsedImplicitly]
    private void Start()
    {
        // On mobile, only the mobile return button is shown and wired. On desktop, the regular
        // button is wired and its visibility is left as set in the scene.
        if (PlayerPreferences.UseMobileUI)
        {
            m_returnButton.gameObject.SetActive(false);
            m_returnButtonMobile.gameObject.SetActive(true);

            m_returnButtonMobile.onClick.AddListener(() => OnReturn.SafeInvoke());
        }
        else
        {
            m_returnButton.onClick.AddListener(() => OnReturn.SafeInvoke());
        }

        // The initial states are set before any listener is attached, so none of the Goto handlers
        // runs here.
        m_kamasButton.isOn = false;
        m_customisationsButton.isOn = false;
        m_kamaAndBoostersButton.isOn = true;

        m_kamaAndBoostersButton.OnToggleReallyChanged.AddListener(GotoKamaAndBoosters);

        m_customisationsButton.OnToggleReallyChanged.AddListener(GotoCustomisations);
        m_customisationsButtonText.text = i18n.DisplayedTitle(CustomisationCategoryId);

        m_kamasButton.OnToggleReallyChanged.AddListener(GotoKamas);
        m_kamasButtonText.text = i18n.DisplayedTitle(KamasCategoryId);

        m_giftCodeButton.onClick.AddListener(() => this.OnGiftCode.SafeInvoke());
    }

    /// <summary>
    /// Each handler ignores the switch to off, because the on event of the newly selected tab sets
    /// the state. The customisation and kamas tabs set the category before the state, while the
    /// boosters tab sets only the state.
    /// </summary>
    private void GotoCustomisations(bool isOn)
    {
        if (isOn)
        {
            ShopModel.CurrentShopCategory = CustomisationCategoryId;
            ShopModel.CurrentState = Assets.Code.Game.Main.ShopModel.State.ArticlesListCustos;
        }
    }

    private void GotoKamas(bool isOn)
    {
        if (isOn)
        {
            ShopModel.CurrentShopCategory = KamasCategoryId;
            ShopModel.CurrentState = Assets.Code.Game.Main.ShopModel.State.ArticlesListKamas;
        }
    }

    private void GotoKamaAndBoosters(bool isOn)
    {
        if (isOn)
        {
            ShopModel.CurrentState =  Assets.Code.Game.Main.ShopModel.State.Booster;
        }
    }

    public override void Open()
    {
        base.Open();
        ShortcutManager.Register(Shortcut.Cancel, CallShortCut);
    }

    public override void Close()
    {
        base.Close();
        ShortcutManager.Unregister(Shortcut.Cancel, CallShortCut);
    }

    /// <summary>
    /// Returns true for any shortcut passed in, after raising OnReturn.
    /// </summary>
    private bool CallShortCut(Shortcut shortcut)
    {
        OnReturn.SafeInvoke();
        return true;
    }

    /// <summary>
    /// Always the desktop return button's transform, whichever layout is active.
    /// </summary>
    public RectTransform GetBackButtonTransform()
    {
        return m_returnButton.transform.GetComponent<RectTransform>();
    }

    /// <summary>
    /// Both return buttons are set together, which covers whichever one the current layout shows.
    /// </summary>
    public void SetButtonsInteractable(bool interactable)
    {
        m_returnButton.interactable = interactable;
        m_returnButtonMobile.interactable = interactable;
    }

    public void SetBackButtonInteractable(bool interactable)
    {
        m_returnButton.interactable = interactable;
        m_returnButtonMobile.interactable = interactable;
    }
}
