using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class OptionUI : AnimatedMenu
{
    #region Fields
    [Header("Option UI")]
    [SerializeField]
    protected CanvasScaler m_canvasScaler;

    [SerializeField]
    protected Vector2 m_referenceResolution;

    [SerializeField]
    protected float m_categoryFadeSpeed = 0.1f;

    [SerializeField]
    protected OptionCategoryButton[] m_categoryButtons;

    [SerializeField]
    protected Button m_closeButton;


    [SerializeField]
    private GameObject m_parentGooglePlayServices;

    [SerializeField]
    private Button m_buttonGPGSignIn;

    [SerializeField]
    private Button m_buttonGPGAchievements;

    [SerializeField]
    private Image m_imageGPGSignIn;

    private OptionCategory m_fadingOutCategory;

    private OptionCategory m_fadingInCategory;

    private Coroutine m_fadingCoroutine;
    #endregion // Fields


    protected override void Awake()
    {
        base.Awake();
#if UNITY_ANDROID
        m_parentGooglePlayServices.SetActive(true);
        m_buttonGPGAchievements.onClick.AddListener(ShowGPGAchievements);
        m_buttonGPGSignIn.onClick.AddListener(GPGSignIn);

        UpdateButtonColor();
#else
        m_parentGooglePlayServices.SetActive(false);
#endif


        OnRectTransformDimensionsChange();

        int buttonCount = m_categoryButtons.Length;
        bool foundFirstActiveCategory = false;
        for (int i = 0; i < buttonCount; ++i)
        {
            OptionCategoryButton button = m_categoryButtons[i];
            OptionCategory category = button.category;
            category.Initialize();

            if (category.enabled)
            {
                button.gameObject.SetActive(true);
                if (!foundFirstActiveCategory)
                {
                    button.active = true;
                    category.gameObject.SetActive(true);
                    foundFirstActiveCategory = true;
                }
                else
                {
                    button.active = false;
                    category.gameObject.SetActive(false);
                }
            }
            else
            {
                button.gameObject.SetActive(false);
                category.gameObject.SetActive(false);
            }
        }
    }

    private void GPGSignIn()
    {
        if (Social.localUser.authenticated)
        {
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
            UpdateButtonColor();

            PlayerPreferences.GPGLoginDisable = true;
            PlayerPreferences.Save();
        }
        else
        {
            Social.localUser.Authenticate(Authenthicated);
            PlayerPreferences.GPGLoginDisable = false;
            PlayerPreferences.Save();

        }

    }

    private void ShowGPGAchievements()
    {
        Social.ShowAchievementsUI();
    }

    void Authenthicated(bool success)
    {
        UpdateButtonColor();
    }

    private void UpdateButtonColor()
    {
        m_imageGPGSignIn.color = Social.localUser.authenticated ? Color.white : Color.red;
    }


    protected void OnRectTransformDimensionsChange()
    {
        if (PlayerPreferences.UseMobileUI)
        {
            int portraitWidth = Mathf.RoundToInt(m_referenceResolution.x / Screen.width * Screen.height);
            int portraitHeight = Mathf.RoundToInt(m_referenceResolution.y * Screen.height / Screen.width);
            Vector2 resolution = m_canvasScaler.referenceResolution;
            resolution.y = Mathf.Max(portraitWidth, portraitHeight);
            m_canvasScaler.referenceResolution = resolution;
        }
    }

    public override void Open()
    {
        base.Open();

        ShortcutManager.Register(Shortcut.Cancel, OnBackShortcutTriggered);
        m_closeButton.onClick.AddListener(OnCloseButtonClicked);
    }

    public override void Close()
    {
        base.Close();

        ShortcutManager.Unregister(Shortcut.Cancel, OnBackShortcutTriggered);
        m_closeButton.onClick.RemoveListener(OnCloseButtonClicked);
    }

    public void ShowCategory(OptionCategoryButton triggerer)
    {
        OptionCategoryButton activeButton = null;
        int buttonCount = m_categoryButtons.Length;
        for (int i = 0; i < buttonCount; ++i)
        {
            OptionCategoryButton button = m_categoryButtons[i];
            if (button.active)
            {
                activeButton = button;
                break;
            }
        }

        activeButton.active = false;
        triggerer.active = true;

        if (m_categoryFadeSpeed <= 0.0f)
        {
            activeButton.category.gameObject.SetActive(false);
            triggerer.category.gameObject.SetActive(true);
        }
        else
        {
            if (null != m_fadingCoroutine)
            {
                StopCoroutine(m_fadingCoroutine);
            }

            m_fadingInCategory = triggerer.category;
            if (null == m_fadingOutCategory)
            {
                m_fadingOutCategory = activeButton.category;
            }
            else if (m_fadingOutCategory == m_fadingInCategory)
            {
                m_fadingOutCategory = null;
            }

            m_fadingCoroutine = StartCoroutine(CategoryFade());
        }
    }

    public IEnumerator CategoryFade()
    {
        if (null != m_fadingOutCategory)
        {
            float fadeOutAlpha = m_fadingOutCategory.alpha;
            while (true)
            {
                fadeOutAlpha -= Time.deltaTime / m_categoryFadeSpeed;
                if (fadeOutAlpha <= 0.0f)
                {
                    m_fadingOutCategory.alpha = 0.0f;
                    m_fadingOutCategory.gameObject.SetActive(false);

                    m_fadingOutCategory = null;

                    break;
                }
                else
                {
                    m_fadingOutCategory.alpha = fadeOutAlpha;
                }

                yield return null;
            }
        }

        m_fadingInCategory.gameObject.SetActive(true);
        float fadeInAlpha = m_fadingInCategory.alpha;
        while (true)
        {
            fadeInAlpha += Time.deltaTime / m_categoryFadeSpeed;
            if (fadeInAlpha >= 1.0f)
            {
                m_fadingInCategory.alpha = 1.0f;
                m_fadingInCategory = null;

                break;
            }
            else
            {
                m_fadingInCategory.alpha = fadeInAlpha;
            }

            yield return null;
        }

        m_fadingCoroutine = null;
    }

    protected bool OnBackShortcutTriggered(Shortcut shortcut)
    {
        OnCloseButtonClicked();
        return true;
    }

    protected void OnCloseButtonClicked()
    {
        PlayerPreferences.Save();
        Close();
    }
}
