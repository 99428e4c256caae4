/*
 * Drives the offerings collection screen: a type menu, a paged grid of offering items with one
 * sheet per page, and a bar showing each sheet's reward. Selecting a type in the menu reaches
 * ChangeOfferingType, which opens that type's view. SetCurrentPage then rebuilds the grid for one
 * sheet, slides it in, and updates the arrows, the counter and the completion bar. Items on the
 * shown page are kept in m_items by offering id, so hover, click, a timer or leaving the page can
 * clear their newly-owned mark and report it to the offerings manager. OpenOnNewlyOwned preselects
 * a type and page before opening.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Core.UI.VideoPlayer;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

public class OfferingUI : AnimatedMenu
{
  [SerializeField] OfferingMenu m_menu;

  [Header("Sheet status bar")]
  [SerializeField] GameObject m_sheetCompleteBar;

  [SerializeField] Text m_sheetCompletedText;

  [SerializeField] GameObject m_sheetQuestsBar;

  [SerializeField] Image m_sheetCompletedBackground;
  [SerializeField] Button m_sheetRewardButton;
  [SerializeField] GameObject m_sheetRewardButtonPanel;

  [Header("Content")]
  [SerializeField] GridLayoutGroup m_grid10_horiz;

  [SerializeField] GridLayoutGroup m_grid8_vert;
  [SerializeField] GridLayoutGroup m_grid_puzzle_10;
  [SerializeField] GridLayoutGroup m_grid2;
  [Space(10)]
  [SerializeField] GridLayoutGroup m_starGrid;

  [Header("Page")]
  [SerializeField] Text m_pageCounter;
  [SerializeField] Button m_leftArrow;
  [SerializeField] Button m_rightArrow;

  [SerializeField] float m_transitionDuration;
  [SerializeField] LeanTweenType m_transitionType;
  [SerializeField] float m_transitionDistance;

  [SerializeField] float m_transitionApperanceDuration = 0.3f;
  [SerializeField] LeanTweenType m_transitionAppearanceType = LeanTweenType.easeInCubic;

  [Header("Info Window")]
  [SerializeField] OfferingInfoWindow m_infoWindow;

  [Space(10)]
  [SerializeField] float m_autoRemoveNewMarkTime = 3f;

  /// <summary>
  /// Fade time passed to each item when its new mark is removed.
  /// </summary>
  [SerializeField] float m_removeMarkDuration = 0.8f;

  bool m_initialized;

  /// <summary>
  /// Holds only the current page's items; FillGrid empties and refills it.
  /// </summary>
  readonly Dictionary<OfferingId, OfferingItemUI> m_items = new Dictionary<OfferingId, OfferingItemUI>();
  /// <summary>
  /// Page for the next ChangeOfferingType to open; -1 means none, and the value is reset after use.
  /// </summary>
  int m_forcePage = -1;

  /// <summary>
  /// Null until the first view opens; the CurrentType getter throws while it is null, because it
  /// reads Value.
  /// </summary>
  OfferingType? m_currentType;
  /// <summary>
  /// Set to -1 by OpenView, so the next SetCurrentPage always redraws and skips the slide-in.
  /// </summary>
  int m_currentPage;
  int m_pageCount;
  GridLayoutGroup m_currentGrid;
  List<OfferingsSheet> m_sheets;
  Coroutine m_autoRemoveMarkCoroutine;

  /// <summary>
  /// The setter stores nothing: it asks the menu to select the type, and the menu's change event
  /// reaches ChangeOfferingType, which sets the field. Setting the type already shown does nothing.
  /// </summary>
  public OfferingType CurrentType
  {
    get { return m_currentType.Value; }
    set
    {
      if (m_currentType != value)
        m_menu.Select(value);
    }
  }

  /// <summary>
  /// Subscribes to the manager's sheet-state event here; OnDestroy removes that handler.
  /// </summary>
  [UsedImplicitly]
  protected override void Awake()
  {
    base.Awake();
    m_infoWindow.gameObject.SetActive(false);

    m_menu.OnSelectionChanged += ChangeOfferingType;

    m_sheetCompletedBackground.gameObject.SetActive(false);
    m_sheetRewardButton.onClick.AddListener(()
      =>
    {
      // The sheet id is read when the button is clicked, so it follows whatever page is shown
      // then.
      OfferingSheetId sheetId = GetCurrentSheetId();
      ShowSheetReward(sheetId);
    });
    m_sheetRewardButtonPanel.SetActive(false);

    m_leftArrow.onClick.AddListener(()
      =>
    {
      GotoNextPrevPage(-1);
    });

    m_rightArrow.onClick.AddListener(()
      =>
    {
      GotoNextPrevPage(+1);
    });

    OmgMain.OfferingsManager.OnOfferingSheetStateChanged += SetSheetCompletion;
  }

  /// <summary>
  /// inc is -1 or +1 from the arrows; SetCurrentPage clamps the result and may jump further ahead
  /// to a page with new items.
  /// </summary>
  void GotoNextPrevPage(int inc)
  {
    RemoveAllNewMarkOnCurrentPage();

    SetCurrentPage(m_currentPage + inc);
  }

  [UsedImplicitly]
  void OnDestroy()
  {
    OmgMain.OfferingsManager.OnOfferingSheetStateChanged -= SetSheetCompletion;
  }

  /// <summary>
  /// Leaving the screen reveals the new items on the page that was shown.
  /// </summary>
  public override void Close()
  {
    base.Close();
    RemoveAllNewMarkOnCurrentPage();
  }

  /// <summary>
  /// A forced page is used once here. The same type only changes page. A new type first hides the
  /// grids, then opens the new view when the short tween completes. The first selection opens
  /// directly.
  /// </summary>
  void ChangeOfferingType(OfferingType type)
  {
    int pageIndex = 0;
    if (m_forcePage != -1)
    {
      pageIndex = m_forcePage;
      m_forcePage = -1;
    }

    if (m_currentType == type)
    {
      SetCurrentPage(pageIndex);
    }
    else if (m_currentType != null)
    {
      CloseCurrentView()
        .setOnComplete(() => OpenView(type, pageIndex));
    }
    else
    {
      OpenView(type, pageIndex);
    }
  }

  /// <summary>
  /// Both fields are set before SetCurrentPage, which reads CurrentType and compares against the -1
  /// page.
  /// </summary>
  void OpenView(OfferingType type, int pageIndex)
  {
    m_currentPage = -1;
    m_currentType = type;

    m_currentGrid = SelectGridFor(type);
    m_currentGrid.gameObject.SetActive(true);
    ApplyStars(m_currentGrid);

    m_sheets = OmgMain.OfferingsManager.GetSheets(type);
    m_pageCount = m_sheets.Count;

    SetCurrentPage(pageIndex);
  }

  void SetCurrentPage(int page)
  {
    // la page actuelle où je me trouve est plus petite que
    // que la page with newly offering, je redirige le curseur sur
    // cette page...
    if (page >= m_currentPage)
    {
      // For example, moving from page 1 to 2 when only sheet 4 has newly owned offerings lands on
      // 4; moving backward never redirects.
      var sheets = OmgMain.OfferingsManager.GetSheets(CurrentType);
      var pageWithNew = -1;
      for (int i = page; i < sheets.Count; i++)
      {
        if (sheets[i].Offerings.Any(o => o.Status == OfferingStatus.NewlyOwned))
        {
          pageWithNew = i;
          break;
        }
      }

      if (pageWithNew != -1)
        page = pageWithNew;
    }
    // The saved page is the value before clamping; the clamp below limits only what is displayed.
    OmgMain.OfferingsManager.SetLastOfferingPage(CurrentType, page);

    // Upper bound is the last page index, m_pageCount - 1.
    page = Mathf.Clamp(page, 0, m_pageCount - 1);
    // A request for the page already shown is a no-op. With no sheets the clamp gives -1, equal to
    // the reset page, so nothing is drawn.
    if (page == m_currentPage) return;

    // The offset stays 0 on a fresh view. Otherwise a forward move starts the grid one distance to
    // the left and a backward move one distance to the right, before it tweens to x 0.
    float xOffsetStart = 0;
    if (m_currentPage >= 0)
    {
      xOffsetStart = page > m_currentPage
        ? -m_transitionDistance
        : +m_transitionDistance;
    }

    m_currentPage = page;
    // The counter is 1-based: page index 2 of 5 sheets shows 3/5.
    m_pageCounter.text = (page + 1) + "/" + m_pageCount;
    m_leftArrow.gameObject.SetActive(m_currentPage > 0);
    m_rightArrow.gameObject.SetActive(m_currentPage < m_pageCount - 1);

    ClearGrid(m_currentGrid);
    FillGrid(m_currentGrid);
    m_currentGrid.transform.localPosition = m_currentGrid.transform.localPosition.WithX(xOffsetStart);

    // The fade and slide run only when an offset was set, never on the first page drawn after
    // OpenView.
    if (Math.Abs(xOffsetStart) > float.Epsilon)
    {
      var cg = m_currentGrid.GetComponent<CanvasGroup>();
      cg.tweenAlpha(0, 1, m_transitionApperanceDuration).setEase(m_transitionAppearanceType);
      LeanTween.moveLocalX(m_currentGrid.gameObject, 0, m_transitionDuration)
        .setEase(m_transitionType);
    }

    // Quest sheets show the quest bar in place of the completion bar.
    if (CurrentType == OfferingType.Quest)
    {
      m_sheetCompleteBar.gameObject.SetActive(false);
      m_sheetQuestsBar.gameObject.SetActive(true);
    }
    else
    {
      m_sheetQuestsBar.gameObject.SetActive(false);
      SetSheetCompletion();
    }
  }

  /// <summary>
  /// Hides the content grids and returns a 0-to-0 tween of 0.01 s; it exists only so the caller can
  /// chain OpenView with setOnComplete.
  /// </summary>
  LTDescr CloseCurrentView()
  {
    DisableAllGrids();

    return LeanTween.value(gameObject, 0, 0, 0.01f);
  }

  /// <summary>
  /// Also the manager's sheet-state handler; errors are logged, not thrown.
  /// </summary>
  void SetSheetCompletion()
  {
    try
    {
      OfferingSheetId sheetId = GetCurrentSheetId();
      OfferingSheetState state = OmgMain.OfferingsManager.GetSheetState(sheetId);
      SetSheetCompletion(sheetId, state);
    }
    catch (Exception e)
    {
      Debug.LogError(e);
    }
  }

  /// <summary>
  /// A NullRewardItemData sheet hides the bar, and this check must precede GetRewardInfo, which
  /// throws on that type. Running sheets show the reward inside the OFFERING_SHEET text. Any other
  /// state puts the complete text before the reward and shows the background. Only Done shows the
  /// claim button.
  /// </summary>
  void SetSheetCompletion(OfferingSheetId sheetId, OfferingSheetState state)
  {
    m_sheetQuestsBar.gameObject.SetActive(false);

    AbstractRewardItemData reward = OmgMain.OfferingsManager.GetRewardForSheet(sheetId);
    if (reward is NullRewardItemData)
    {
      m_sheetCompleteBar.gameObject.SetActive(false);
      return;
    }

    m_sheetCompleteBar.gameObject.SetActive(true);
    var active = state != OfferingSheetState.Running;
    var rewardText = OfferingRewardInfo.GetRewardInfo(reward).Text;
    var txt = active ? GameSingleton.GetText(i18nTextKey.OFFERING_SHEET_COMPLETE) : "";
    m_sheetCompletedText.text = active ? txt + rewardText : GameSingleton.GetText(i18nTextKey.OFFERING_SHEET, rewardText);
    m_sheetCompletedBackground.gameObject.SetActive(active);
    m_sheetRewardButtonPanel.SetActive(state == OfferingSheetState.Done);
  }
  void ShowSheetReward(OfferingSheetId sheetId)
  {
    // Claiming happens in the window's callback, which sends the reward command and hides the
    // button.
    m_infoWindow.OpenSheetCompleted(sheetId, ()=>
    {
      OmgMain.OfferingsFrame.RewardOfferingsSheetCmd(sheetId);
      m_sheetRewardButtonPanel.SetActive(false);
    });
  }

  /// <summary>
  /// Falls back to sheet id 0 with a warning when m_sheets is null or the page is out of range, for
  /// example before any view opens.
  /// </summary>
  OfferingSheetId GetCurrentSheetId()
  {
    try
    {
      return m_sheets[m_currentPage].Id;
    }
    catch (Exception e)
    {
      Debug.LogWarning(e);
      return new OfferingSheetId(0u);
    }
  }

  /// <summary>
  /// Keeps the slot objects and destroys only what sits inside each, so FillGrid finds the same
  /// slots.
  /// </summary>
  void ClearGrid(GridLayoutGroup grid)
  {
    int childCount = grid.transform.childCount;

    for (int i = 0; i < childCount; i++)
    {
      Transform child = grid.transform.GetChild(i);
      child.DestroyAllChildren();
    }
  }

  /// <summary>
  /// Marks on the old page are cleared before m_items is emptied, then the auto-remove timer
  /// restarts. Offerings beyond the grid's slot count are not shown, and a null item from the
  /// factory leaves its slot empty.
  /// </summary>
  void FillGrid(GridLayoutGroup grid)
  {
    RemoveAllNewMarkOnCurrentPage();
    m_items.Clear();
    if (m_autoRemoveNewMarkTime > 0f)
      m_autoRemoveMarkCoroutine = StartCoroutine(_autoRemoveMark());

    int childCount = grid.transform.childCount;

    OfferingsSheet sheet = m_sheets[m_currentPage];

    List<Offering> offers = sheet.Offerings;

    for (int i = 0; i < offers.Count; i++)
    {
      if (i < childCount)
      {
        Transform slot = grid.transform.GetChild(i);
        Offering offer = offers[i];
        OfferingItemUI item = OmgMain.OfferingsFactory.CreateItem(offer, inCollection: true);
        if (item == null) continue;

        item.transform.SetParent(
          slot.transform,
          Vector3.zero,
          Vector3.one
        );

        AttachItemMouseHandler(item);

        // Dictionary.Add throws if two items on one sheet share an offering id.
        m_items.Add(item.Offering.Asset.Id, item);

        // Stretches the item to fill its slot exactly.
        var rt = item.GetComponent<RectTransform>();
        rt.anchorMin = Vector2.zero;
        rt.anchorMax = Vector2.one;
        rt.sizeDelta = Vector2.zero;
      }
    }
  }

  /// <summary>
  /// Story, book, treasure and quest share m_grid10_horiz; any unlisted type throws.
  /// </summary>
  GridLayoutGroup SelectGridFor(OfferingType type)
  {
    switch (type)
    {
      case OfferingType.Story:
        return m_grid10_horiz;

      case OfferingType.Puzzle:
        return m_grid_puzzle_10;

      case OfferingType.Book:
        return m_grid10_horiz;

      case OfferingType.Video:
        return m_grid8_vert;

      case OfferingType.Treasure:
        return m_grid10_horiz;

      case OfferingType.Eliacube:
        return m_grid2;
      
      case OfferingType.Quest:
        return m_grid10_horiz;

      default:
        throw new ArgumentOutOfRangeException("type:" + type);
    }
  }

  /// <summary>
  /// The star grid gets one more column or row than the content constraint, and a step of one
  /// content cell plus its spacing. With 10 slots and a constraint of 5, itemPerPage is 2, so 6 × 3
  /// = 18 star children stay active.
  /// </summary>
  void ApplyStars(GridLayoutGroup grid)
  {
    m_starGrid.constraint = grid.constraint;
    m_starGrid.constraintCount = grid.constraintCount + 1;
    m_starGrid.spacing = (grid.cellSize + grid.spacing) - m_starGrid.cellSize;

    int itemPerPage = grid.transform.childCount / grid.constraintCount;
    int activeChildCount = (m_starGrid.constraintCount * (itemPerPage + 1));

    int childCount = m_starGrid.transform.childCount;
    for (int i = 0; i < childCount; i++)
      m_starGrid.transform.GetChild(i).gameObject.SetActive(i < activeChildCount);
  }

  /// <summary>
  /// The star grid is not hidden here.
  /// </summary>
  void DisableAllGrids()
  {
    m_grid10_horiz.gameObject.SetActive(false);
    m_grid8_vert.gameObject.SetActive(false);
    m_grid2.gameObject.SetActive(false);
    m_grid_puzzle_10.gameObject.SetActive(false);
  }


  /// <summary>
  /// Every item clears its new mark on click or hover. Only story and book items also open the info
  /// window, and only video items play; other types get no extra click action.
  /// </summary>
  void AttachItemMouseHandler(OfferingItemUI item)
  {
    item.OnClick.AddListener(() => RemoveNewMark(item));
    item.OnEnter.AddListener(() => RemoveNewMark(item));

    Offering offer = item.Offering;
    switch (offer.Type)
    {
      case OfferingType.Story:
      case OfferingType.Book: 
        item.OnClick.AddListener(() => OpenInfoWindow(item));
        break;
      
      case OfferingType.Video: 
        item.OnClick.AddListener(() => OpenVideo(item));
        break;
    }
  }

  void OpenInfoWindow(OfferingItemUI item)
  {
    // Only offerings in the Owned status open the window.
    if (item.Offering.Status != OfferingStatus.Owned) return;

    m_infoWindow.Open(item);
  }

  /// <summary>
  /// Plays the video full screen and sets the connection's KeepAlive flag; non-owned items and
  /// other detail types return quietly.
  /// </summary>
  void OpenVideo(OfferingItemUI item)
  {
    if (item.Offering.Status != OfferingStatus.Owned) return;

    var details = item.Offering.Asset.Data.Details as VideoOfferingDetailsData;
    if (details == null) return;

    VideoPlayer.PlayFullScreenMovie(details.Url);
    OmgMain.Connection.KeepAlive = true;
  }


  /// <summary>
  /// Items in any status other than NewlyOwned are left untouched.
  /// </summary>
  void RemoveNewMark(OfferingItemUI item)
  {
    Offering offer = item.Offering;
    if (offer.Status != OfferingStatus.NewlyOwned) return;

    OmgMain.OfferingsManager.RevealOffering(offer.Asset.Id);
    item.RemoveNewMark(m_removeMarkDuration);
    m_menu.RefreshCounter(offer.Type);
  }

  /// <summary>
  /// The pending timer is stopped first so it cannot fire later on another page.
  /// </summary>
  void RemoveAllNewMarkOnCurrentPage()
  {
    if (m_autoRemoveMarkCoroutine != null)
    {
      StopCoroutine(m_autoRemoveMarkCoroutine);
      m_autoRemoveMarkCoroutine = null;
    }

    foreach (var kv in m_items)
      RemoveNewMark(kv.Value);
  }

  /// <summary>
  /// Started once per filled page; after the delay it clears that page's marks.
  /// </summary>
  IEnumerator _autoRemoveMark()
  {
    yield return new WaitForSeconds(m_autoRemoveNewMarkTime);
    RemoveAllNewMarkOnCurrentPage();
  }

  /// <summary>
  /// Ignored for offerings not on the current page or whose item is inactive in the hierarchy.
  /// </summary>
  public void Refresh(OfferingId id, OfferingStatus status)
  {
    var item = m_items.GetIfExists(id);
    if (item != null && item.gameObject.activeInHierarchy)
    {
      item.SetStatus(status);
    }
  }

  /// <summary>
  /// Starts from the last saved type and page. If an offering was newly owned, its type and the
  /// index of the sheet containing it are used instead. Selecting the type lets ChangeOfferingType
  /// use m_forcePage. Exceptions are swallowed so the screen still opens.
  /// </summary>
  public void OpenOnNewlyOwned()
  {
    try
    {
      var offeringsManager = OmgMain.OfferingsManager;
      var paging = offeringsManager.LastOfferingPage;
      var type = paging._0;
      m_forcePage = paging._1;

      var newlyOwned = offeringsManager.LastNewlyOwned;
      if (newlyOwned != null)
      {
        type = newlyOwned.Type;
        m_forcePage = offeringsManager.GetSheets(type).FirstIndexOf(s => s.Offerings.Contains(newlyOwned));
      }

      m_menu.Select(type);
    }
    catch (Exception)
    {
    }

    Open();
  }
}
