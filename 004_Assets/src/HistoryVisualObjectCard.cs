using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// If the HistoryVisualObject use to display a CardView (card or dofus).
/// </summary>
public class HistoryVisualObjectCard : HistoryVisualObject
{
    /// <summary>
    /// Dummy for CardView instance
    /// </summary>
    [SerializeField]
    [Header("Card Part")]
    private RectTransform m_cardViewDummy;

    [SerializeField]
    private Image m_outline;

    [SerializeField]
    protected HistoryCardObjectResources m_resources;

    /// <summary>
    /// CardView instance.
    /// </summary>
    private CardView m_cardView;

    /// <summary>
    /// The outline color to put back when fading.
    /// </summary>
    private Color m_outlineColor = Color.white;

    /// <summary>
    /// The CardView instance CustomColor to put back when fading.
    /// </summary>
    private Color m_cardColor = Color.white;


    /// <summary>
    /// CardView instance.
    /// </summary>
    public CardView CardView
    {
        get{ return m_cardView; }
    }

    /// <summary>
    /// To set information for the CardView instance.
    /// </summary>
    /// <param name="historyObj">The HistoryCardObject associated to this Card</param>
    public void setInfo(HistoryCardObject historyObj)
    {
        TradingCardAsset asset = GameSingleton.Instance.GetTradingCard(historyObj.TradingCardId);
        CardInstance inst = new CardInstance(historyObj.CardInstanceId, asset);

        // The view is a display copy: colliders, raycasts and interaction are turned off.
        m_cardView = OmgMain.PrefabFactory.CreateCardView(inst);
        m_cardView.transform.SetParent(m_cardViewDummy,false);
        m_cardView.EnableCollider(false);

        var group =  m_cardView.GetComponent<CanvasGroup>();
        group.blocksRaycasts = false;
        group.interactable = false;

        var rt = m_cardView.GetComponent<RectTransform>();
        // Shifted down by half its height so it sits centred on the dummy.
        rt.anchoredPosition = Vector2.up * rt.sizeDelta.y * -0.5f;

        var charac = OmgMain.GetCardCharac(inst);

        if (historyObj is HistorySummonObject)
        {
            HistorySummonObject summonHistoryObj = historyObj as HistorySummonObject;
            // A summon object is assumed to carry SummonCardData; otherwise this cast yields null
            // and the next line throws.
            var summonCard = inst.TradingCard.CardData as com.pelnerix.omg.data.SummonCardData;
            m_cardView.SetMovementPoints(summonHistoryObj.Movement, charac, summonCard.HasMovement());
            m_cardView.SetLifePoints(summonHistoryObj.Life, charac);
            m_cardView.SetAttackPoints(summonHistoryObj.Attack, charac);
            m_cardView.SetSilenced(summonHistoryObj.Silenced);
        }

        m_cardView.SetActionPoints(historyObj.Cost, charac);
        m_cardView.Shadow.gameObject.SetActive(false);

        m_outlineColor = historyObj.IsMine ? m_resources.m_alliedColor : m_resources.m_opponentColor;
        m_outline.sprite = m_cardView.HighlightImage.sprite;
        m_outline.color = m_outlineColor;
        // The outline is copied onto the card's highlight image in local space, with z flattened,
        // and grown by the resource offset.
        m_outline.rectTransform.localPosition = m_outline.rectTransform.parent.InverseTransformPoint(m_cardView.HighlightImage.rectTransform.position).WithZ(0);
        m_outline.rectTransform.sizeDelta = m_cardView.HighlightImage.rectTransform.rect.size + m_resources.m_outlineOffset;
    }

    /// <summary>
    /// To set the color overlay this HistoryVisualObjectCard should use.
    /// </summary>
    /// <param name="value">The color to apply on this object</param>
    public void setColor(Color value)
    {
        // The tint is stored so that setFadeColor can multiply it with the fade instead of losing
        // it.
        m_cardColor = value;
        m_cardView.SetColor(value);
    }

    /// <summary>
    /// To set the color overlay this HistoryVisualObject should use.
    /// </summary>
    /// <param name="value">The color to apply on this object</param>
    public override void setFadeColor(Color value)
    {
        base.setFadeColor(value);

        // Multiplying keeps any trigger tint under the grey fade.
        m_cardView.SetColor(m_cardColor * value);

        m_outline.color = m_outlineColor * value;
    }
}
