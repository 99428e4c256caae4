/*
 * Modal window that either describes a selected offering or announces a completed offering sheet.
 * It holds three content panels, and every fill path first hides all three, then shows one and
 * fills it. Open and OpenSheetCompleted activate the GameObject, fill the content and then play
 * the AnimatedMenu open animation, while Close only plays the close animation. The close button's
 * visibility also gates outside clicks: when it is hidden for the sheet-completed view, clicking
 * outside the window does not close it, and the reward button closes it.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using Assets.Code.Game.Offerings;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

class OfferingInfoWindow : MonoBehaviour
{
    [SerializeField]
    private GameObject m_window;

    [SerializeField]
    private Button m_closeButton;

    [SerializeField]
    private GameObject m_contentStory;

    [SerializeField]
    private GameObject m_contentBook;

    [SerializeField]
    private GameObject m_contentSheetCompleted;

    [SerializeField]
    [Header("story")]
    private Text m_storyNameImage;

    [SerializeField]
    private Image m_storyImage;

    [SerializeField]
    private Text m_storyNameDesc;

    [SerializeField]
    private Text m_storyDescription;

    [SerializeField]
    [Header("book")]
    private Image m_bookImage;

    [SerializeField]
    private Image m_bookImageMini;

    [SerializeField]
    private Text m_bookNameDesc;

    [SerializeField]
    private Text m_bookDescription;

    [SerializeField]
    private Button m_btnShopLink;

    [Header("sheet completed")]
    [SerializeField]
    private Text m_sheetCompletedReward;

    [SerializeField]
    private Image m_sheetCompletedImage;

    [SerializeField]
    private Transform m_sheetCompletedCardDummy;

    [SerializeField]
    private Button m_sheetCompletedGetButton;

    private AnimatedMenu m_animatedMenu;

    public Button.ButtonClickedEvent OnClickClose { get { return m_closeButton.onClick; } }

    void Awake()
    {
        m_btnShopLink.onClick.AddListener(OpenShopPage);
        // Open, Close and Update all use m_animatedMenu without a null check, so it must be
        // resolved here.
        m_animatedMenu = GetComponent<AnimatedMenu>();

        // Hidden at start, so no panel shows until Set or OpenSheetCompleted chooses one.
        DeactivateContents();

        OnClickClose.AddListener(() =>
        {
            Close();
        });
    }

    void DeactivateContents()
    {
        m_contentBook.SetActive(false);
        m_contentStory.SetActive(false);
        m_contentSheetCompleted.SetActive(false);
    }


    void SetStory(string name, string description, Sprite image)
    {
        DeactivateContents();
        m_contentStory.SetActive(true);

        m_storyNameImage.text = name;
        m_storyNameDesc.text = name;
        m_storyDescription.text = description;
        m_storyImage.sprite = image;
    }

    void SetBook(string name, string description, Sprite image, OfferingId id)
    {
        DeactivateContents();
        m_contentBook.SetActive(true);

        m_bookNameDesc.text = name;
        m_bookDescription.text = description;
        m_bookImage.sprite = image;

        // The mini image path is built from the offering id's string form. The sprite is assigned
        // only once the bundle has loaded, so until then m_bookImageMini keeps whatever sprite it
        // showed before.
        var assetName = "Assets/Art/Offerings/Book/book_mini_" + id + ".png";
        const string bundleName = "offerings/book";
        AssetBundleUtility.LoadBundle(GameSingleton.Instance, bundleName,
            () =>
            {
                m_bookImageMini.sprite = AssetBundleManager.LoadAssetImmediate<Sprite>(bundleName, assetName);
            });
    }


    void OpenShopPage()
    {
        GameSingleton.OpenUrl(KrosmagaUrls.PelnerixShopUrl);
    }

    public void Set(OfferingItemUI item)
    {
        // Shown again because OpenSheetCompleted hides it; with the button back, Update again
        // closes the window on clicks outside it.
        m_closeButton.gameObject.SetActive(true);

        var offering = item.Offering;
        var offeringAsset = offering.Asset;
        // Only Story and Book fill a panel; other offering types leave the panels as they were.
        switch (offering.Type)
        {
            case OfferingType.Story:
                SetStory(item.OfferingName, i18n.DisplayedDescription(offeringAsset), item.OfferingImage);
                break;
            case OfferingType.Book:
                SetBook(item.OfferingName, i18n.DisplayedDescription(offeringAsset), item.OfferingImage, offeringAsset.Id);
                break;
        }
    }

    public void Open(OfferingItemUI offeringItem)
    {
        gameObject.SetActive(true);

        Set(offeringItem);

        m_animatedMenu.Open();
    }

    public void OpenSheetCompleted(OfferingSheetId sheetId, UnityAction onClick)
    {
        gameObject.SetActive(true);

        DeactivateContents();
        m_contentSheetCompleted.SetActive(true);
        m_closeButton.gameObject.SetActive(false);

        m_sheetCompletedGetButton.interactable = true;
        // Listeners are cleared first so callbacks from earlier opens do not fire again. The click
        // disables the button before calling onClick and Close, so a second click cannot call
        // onClick again.
        m_sheetCompletedGetButton.onClick.RemoveAllListeners();
        m_sheetCompletedGetButton.onClick.AddListener(() =>
                                  {
                                      m_sheetCompletedGetButton.interactable = false;
                                      onClick();
                                      Close();
                                  });
        var rewardItem = OmgMain.OfferingsManager.GetRewardForSheet(sheetId);

        var offering = OfferingRewardInfo.GetRewardInfo(rewardItem);
        m_sheetCompletedReward.text = offering.Text;

        // Cleared on every open, so a card view from an earlier sheet never stays behind the new
        // reward, even when the new reward is an image.
        m_sheetCompletedCardDummy.DestroyAllChildren();
        // A non-null TradingCardIds means the reward is shown as a card built from its first
        // option. Otherwise the image is shown and is filled when LoadSpriteAsync calls back.
        if (offering.TradingCardIds != null)
        {
            m_sheetCompletedImage.gameObject.SetActive(false);

            var firstOption = offering.TradingCardIds.FirstOption();
            if (firstOption.HasValue)
            {
                var card = new CardInstance(0, GameSingleton.Instance.GetTradingCard(firstOption.Value));
                var cardView = OmgMain.PrefabFactory.CreateCardView(card, null, null);
                {
                    // SetParent keeps the world position by default, so the card view is reset to
                    // the dummy's origin with unit scale.
                    cardView.transform.SetParent(m_sheetCompletedCardDummy);
                    cardView.transform.localPosition = Vector3.zero;
                    cardView.transform.localScale = Vector3.one;
                }
            }
            else
            {
                Debug.LogError("No card ids");
            }

        }
        else
        {
            m_sheetCompletedImage.gameObject.SetActive(true);
            offering.LoadSpriteAsync(this,
                                     sprite =>
                                     {
                                         m_sheetCompletedImage.sprite = sprite;
                                     });
        }

        m_animatedMenu.Open();
    }

    public void Close()
    {
        m_animatedMenu.Close();
    }

    public void Update()
    {
        // Outside clicks are handled only while the window is open and the close button is shown,
        // so the sheet-completed view ignores them.
        if (m_animatedMenu.IsOpen && m_closeButton.isActiveAndEnabled)
        {
            m_window.transform.ClickAnyWhereExcept(Close, false);
        }
    }
}
