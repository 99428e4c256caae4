/*
 * Shows one offering as a UI tile with a locked view, a revealed view, a highlight used as a "new"
 * mark, and text and image slots. SetStatus is the entry point: it starts the subclass's
 * ApplyDetails coroutine with Details and the status, then switches between the locked and
 * revealed views and adds the new mark for NewlyOwned. Subclasses fill the tile through the
 * protected helpers. LoadImage loads an asset bundle first and only then calls the overridable
 * SetImageSpriteFromBundle, so the image appears after the bundle is ready rather than during the
 * call.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public abstract partial class OfferingItemUI<T> : OfferingItemUI where T : OfferingDetailsData
{
    protected bool InCollection {get; set;}

    public T Details { get; private set; }

    private static TradingCardAsset GetTradingCard(TradingCardId cardId)
    {
        return GameSingleton.Instance.GetTradingCard(cardId);
    }

    [SerializeField]
    [Header("View")]
    private GameObject m_lockedView;

    [SerializeField]
    private GameObject m_revealedView;

    [SerializeField]
    private GameObject m_highlight;

    [SerializeField]
    [Header("Locked info")]
    protected Text m_textId;

    [SerializeField]
    private Text m_name;

    [SerializeField]
    private Text m_obtention;

    [SerializeField]
    [Header("Revealed info")]
    private Image m_image;

    public override string OfferingName
    {
        get { return m_name.text; }
    }

    public override Sprite OfferingImage
    {
        get { return m_image.sprite; }
    }

    private Offering m_offering;

    public abstract i18nTextKey ObtentionTextKey
    {
        get;
    }

    /// <summary>
    /// Starting hidden matters because AddNewMark and RemoveNewMark both decide what to do from the
    /// highlight's activeSelf.
    /// </summary>
    private void Awake()
    {
        m_highlight.SetActive(false);
    }

    protected void SetTextId(string text)
    {
        m_textId.text = text;
    }    

    /// <summary>
    /// Leaves the text unchanged when there is no obtention label or when the origin is neither an
    /// evolutive card nor a quest. For a card origin the localized ObtentionTextKey is filled with
    /// the card's displayed name and the level. For a quest origin the quest's description is used.
    /// </summary>
    protected void SetObtentionText(Offering offering)
    {
        if (m_obtention == null)
        {
            return;
        }

        OfferingOriginEvolutiveCard origin = offering.Origin as OfferingOriginEvolutiveCard;
        if (origin != null)
        {
            string nameCard = i18n.DisplayedName(origin.EvolutiveCard);
            m_obtention.text = GameSingleton.GetText(ObtentionTextKey, nameCard, origin.Level);
            return;
        }

        OfferingOriginQuest originQuest = offering.Origin as OfferingOriginQuest;
        if (originQuest != null)
        {
            m_obtention.text = i18n.DisplayedDescription(originQuest.Quest);
            return;
        }
    }

    protected void SetNameText(string displayedName)
    {
        if (m_name != null)
        {
            m_name.text = displayedName;
        }
    }

    public override Offering Offering
    {
        get { return m_offering; }
    }

    /// <summary>
    /// Unity runs a coroutine immediately up to its first yield. The subclass bodies shown have no
    /// yield return, so their whole work runs inside this call, before the views are toggled.
    /// </summary>
    public override void SetStatus(OfferingStatus status)
    {
        StartCoroutine(ApplyDetails(Details, status));

        m_lockedView.SetActive(status == OfferingStatus.Locked);
        m_revealedView.SetActive(status != OfferingStatus.Locked);

        if (status == OfferingStatus.NewlyOwned)
        {
            AddNewMark();
        }
    }

    /// <summary>
    /// Scale is reset to one because RemoveNewMark shrinks the highlight to zero before hiding it.
    /// When the mark is already showing, the call does nothing.
    /// </summary>
    public override void AddNewMark()
    {
        if (m_highlight != null && !m_highlight.activeSelf)
        {
            m_highlight.transform.localScale = Vector3.one;
            m_highlight.SetActive(true);
        }
    }

    /// <summary>
    /// The highlight shrinks over the given duration and is deactivated only when the tween
    /// completes, so it still counts as active until then.
    /// </summary>
    public override void RemoveNewMark(float removeMarkDuration)
    {
        if (m_highlight != null && m_highlight.activeSelf)
        {
            LeanTween.scale(m_highlight, Vector3.zero, removeMarkDuration).setOnComplete(()=> m_highlight.SetActive(false));
        }
    }

    protected Image Image
    {
        get { return m_image; }
    }

    /// <summary>
    /// Asynchronous: the sprite is set in the callback once the bundle has loaded, not when this
    /// method returns.
    /// </summary>
    protected void LoadImage(string bundle, string assetName)
    {
        AssetBundleUtility.LoadBundle(GameSingleton.Instance, bundle, () =>
        {
            SetImageSpriteFromBundle(assetName, bundle);
        });
    }

    /// <summary>
    /// This is the hook that runs after the bundle has loaded. The base version takes the asset as
    /// a ready-made Sprite, and subclasses can override it to build the sprite another way.
    /// </summary>
    protected virtual void SetImageSpriteFromBundle(string assetName, string bundleName)
    {
        m_image.sprite = AssetBundleManager.LoadAssetImmediate<Sprite>(bundleName, assetName);
    }

    protected abstract IEnumerator ApplyDetails(T data, OfferingStatus status);
}
