/*
 * Pages through the tutorial intro: Init resets the page index to the first of PAGES and shows its
 * text, and each click on next moves that index on, so Init has to run before the clicks count.
 */
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The story told before the first tutorial fight, one text per click on next; the last click
/// closes it.
/// </summary>
public class TutoIntroUI : AbstractTutoUI
{
    private static readonly i18nTextKey[] PAGES =
    {
        i18nTextKey.TUTO_INTRO_1,
        i18nTextKey.TUTO_INTRO_2,
        i18nTextKey.TUTO_INTRO_3,
        i18nTextKey.TUTO_INTRO_4,
        i18nTextKey.TUTO_INTRO_5,
        i18nTextKey.TUTO_INTRO_6
    };

    [SerializeField]
    private Text m_text;

    [SerializeField]
    private Button m_nextButton;

    private int m_page;

    protected override void Awake()
    {
        base.Awake();
        m_nextButton.onClick.AddListener(OnNextClick);
    }

    public override void Init(TutorialStep step)
    {
        m_page = 0;
        m_text.text = GameSingleton.GetText(PAGES[0]);
        base.Init(step);
    }

    private void OnNextClick()
    {
        m_page++;
        // With six pages, clicks one to five show pages two to six; the sixth click makes m_page
        // 6, which equals PAGES.Length, so the intro closes.
        if (m_page < PAGES.Length)
        {
            m_text.text = GameSingleton.GetText(PAGES[m_page]);
        }
        else
        {
            Close();
        }
    }
}
