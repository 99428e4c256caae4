/*
 * Paged menu listing the cards modified in the player's current version. Awake turns every
 * CompensationSummaryCard child of the container into a fixed page slot sharing one CardViewPool,
 * so the slot count sets the page size. Init loads the modified card ids, writes the
 * remaining-time text and draws the current page. Previous and Next go through SetPageIndex, which
 * ignores out-of-range indices. The close button starts disabled and is enabled once a page with
 * no next page has been shown.
 */
using System.Collections.Generic;
using Assets.Code.Game.Datas.Cards;
using UnityEngine.UI;
using UnityEngine;
using System;
using com.pelnerix.omg.data;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.UI.Compensation;

public class CompensationSummaryUI : AnimatedMenu
{
    [SerializeField]
    [Header("Controls")]
    private Button m_previousPageButton;
    [SerializeField]
    private Text m_currentPage;
    [SerializeField]
    private Button m_nextPageButton;
    [SerializeField]
    private Button m_closeButton;
    
    [SerializeField]
    [Header("Display")]
    private GameObject m_remainingTimeContainer;
    [SerializeField]
    private Text m_remainingTimeText;
    [SerializeField]
    private GameObject m_cardsContainer;
    
    /// <summary>
    /// One entry per child of m_cardsContainer, in child order; their count is the page size.
    /// </summary>
    private readonly List<CompensationSummaryCard> m_items = new List<CompensationSummaryCard>();

    private IList<TradingCardId> m_cardIds;
    private int m_currentIndex;
    private int m_numPages;
    private CardViewPool m_cardViewPool;
    
    private bool CanGoToPreviousPage
    {
        get
        {
            return m_currentIndex > 0;
        }
    }
    
    private bool CanGoToNextPage
    {
        get
        {
            return m_currentIndex < NumPages - 1;
        }
    }

    private int ItemsPerPage
    {
        get
        {
            return m_items.Count;
        }
    }

    private int NumPages
    {
        get
        {
            // For example, 7 ids and 3 slots give ceil(7 / 3.0) = 3 pages, and 0 ids give 0 pages.
            return Mathf.CeilToInt(m_cardIds.Count/(float) ItemsPerPage);
        }
    }

    protected override void Awake()
    {
        base.Awake();
        m_cardViewPool = new CardViewPool("CompensationSummaryPool_cardView");

        // Stays disabled until UpdateEntries draws a page with no next page.
        m_closeButton.interactable = false;
        m_closeButton.onClick.AddListener(Close);

        for (int i = 0, l = m_cardsContainer.transform.childCount; i < l; i++)
        {
            CompensationSummaryCard entry = m_cardsContainer.transform.GetChild(i).GetComponent<CompensationSummaryCard>();
            entry.name = "Card" + i;
            entry.SetCardPool(m_cardViewPool);
            m_items.Add(entry);
        }

        m_previousPageButton.onClick.AddListener(Previous);
        m_nextPageButton.onClick.AddListener(Next);
    }

    public override void Open()
    {
        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    protected void OnDestroy()
    {
        if (m_cardViewPool != null)
        {
            m_cardViewPool.releaseAllItem();
            m_cardViewPool = null;
        }
    }

    public void Init()
    {
        VersionModifications infos = GameSingleton.Instance.GetVersionModifications(OmgMain.PlayerProfile.VersionManager.CurrentVersion);
        m_cardIds = infos.ModifiedCards;
        
        // Turns the remaining seconds into a local end time for the localized date text.
        DateTime dt = DateTime.Now.AddSeconds(OmgMain.PlayerProfile.VersionManager.RemainingTime);
        string date = GameSingleton.GetText(i18nTextKey.DATE_TIME, dt);
        // Shows the end date while the version is still running, otherwise the text saying it is
        // too late to recycle.
        m_remainingTimeText.text = OmgMain.PlayerProfile.VersionManager.IsStillRunning ? GameSingleton.GetText(i18nTextKey.COMPENSATION_SUMMARY_DESCRIPTION_2, date) : GameSingleton.GetText(i18nTextKey.COMPENSATION_SUMMARY_DESCRIPTION_TOO_LATE_FOR_RECYCLE);
        UpdateEntries();
    }

    void Previous()
    {
        SetPageIndex(m_currentIndex - 1);
    }

    void Next()
    {
        SetPageIndex(m_currentIndex + 1);
    }

    void SetPageIndex(int index)
    {
        int pages = NumPages;
        // With no cards there is no valid index, so the page is just redrawn as empty.
        if (pages == 0)
        {
            UpdateEntries();
            return;
        }

        if (index < 0 || index >= pages)
        {
            return;
        }

        m_currentIndex = index;
        UpdateEntries();
    }
    
    void UpdateEntries()
    {
        int pages = NumPages;
        int rewardsPerPage = ItemsPerPage;

        m_previousPageButton.interactable = CanGoToPreviousPage;
        m_nextPageButton.interactable = CanGoToNextPage;

        if (pages == 0)
        {
            m_currentPage.text = "- / -";
        }
        else
        {
            // Same value as NumPages; the page number is 1-based, so index 1 of 3 pages reads "2 /
            // 3".
            m_currentPage.text = (m_currentIndex + 1) + " / " + Mathf.CeilToInt(m_cardIds.Count / (float)rewardsPerPage);
        }

        // For example, 7 ids, 3 slots and index 2 give start 6 and end min(7, 9) = 7, so one slot
        // is filled and the other two are hidden below.
        int startIndex = Mathf.Max(0, m_currentIndex * rewardsPerPage);
        int endIndex = Math.Min(m_cardIds.Count, startIndex + rewardsPerPage);
        int itemIndex = 0;

        for (int i = startIndex; i < endIndex; i++)
        {
            TradingCardId id = m_cardIds[i];
            CompensationSummaryCard entry = m_items[itemIndex++];
            entry.gameObject.SetActive(true);
            entry.Init(id);
        }
 
        for (int i = itemIndex; i < rewardsPerPage; i++)
        {
            m_items[i].gameObject.SetActive(false);
        }
        
        // On the last page, or when there are no pages, every card has been shown; once enabled,
        // the button is never disabled again here.
        if (!CanGoToNextPage)
        {
            m_closeButton.interactable = true;
        }
    }
}
