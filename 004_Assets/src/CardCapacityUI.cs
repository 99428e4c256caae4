/*
 * Fills one tooltip row in one of two ways: from a capacity, with its localized name, description
 * and a picto when the dictionary has one, or from a linked-card kind, with only a title and a
 * given card view moved under the side or inside anchor. Both paths end in UpdateAlignement, which
 * mirrors the row's parts for any alignment other than RIGHT. Open and Close fade the CanvasGroup
 * alpha with LeanTween and return the tween, so CardCapacitiesTooltipUI can attach its completion
 * callback to whichever row it started last.
 */
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers;
using Assets.Code.Game.Datas.Cards;
using com.pelnerix.omg.data;

using UnityEngine;
using UnityEngine.UI;

public class CardCapacityUI : MonoBehaviour
{
    #region Fields

    [SerializeField]
    protected Text m_title;

    [SerializeField]
    protected Text m_text;

    [SerializeField]
    protected Image m_picto;

    [SerializeField]
    protected RectTransform m_linkedCardDummySide;

    [SerializeField]
    protected RectTransform m_linkedCardDummyInside;


    [SerializeField]
    protected VerticalLayoutGroup m_verticalLayout;

    [SerializeField]
    private CardCapacitiesPictos m_pictosDictionnary;

    [SerializeField]
    protected CanvasGroup m_canvasGroup;

    private CardView m_cardViewLinked;


    #endregion Fields

    #region Methods
    public enum CardMode
    {
        Side,
        Inside
    }

    public void releaseCardViewLinked()
    {
        // Only drops the reference, so UpdateAlignement stops flipping that card; the view is not
        // moved or deactivated here.
        m_cardViewLinked = null;
    }

    public void setInfo(CardCapacity capacity, CardCapacitiesTooltipUI.HorizontalAlignement hAlignement)
    {
        m_title.text = i18n.DisplayedName(capacity);
        m_title.gameObject.SetActive(true);

        m_text.text = i18n.DisplayeDescription(capacity);
        m_text.gameObject.SetActive(true);

        m_picto.sprite = m_pictosDictionnary.Get(capacity);
        // The picto is hidden when the dictionary returns no sprite for this capacity.
        m_picto.gameObject.SetActive(m_picto.sprite != null);

        // Both linked-card anchors are hidden so a capacity row shows no empty card slot.
        m_linkedCardDummySide.gameObject.SetActive(false);
        m_linkedCardDummyInside.gameObject.SetActive(false);

        UpdateAlignement(hAlignement);
    }

    public void setInfo(LinkedCardCapacity likedType, CardView cardView, CardCapacitiesTooltipUI.HorizontalAlignement hAlignement, CardMode cardMode)
    {
        // For any kind other than these three, the title keeps whatever text it had before.
        switch (likedType)
        {
            case LinkedCardCapacity.Summon:
                m_title.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TOOLTIP_CARD_SUMMON_EFFECT);
                break;
            case LinkedCardCapacity.Draw:
                m_title.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TOOLTIP_CARD_DRAW_EFFECT);
                break;
            case LinkedCardCapacity.Transform:
                m_title.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TOOLTIP_CARD_TRANSFORM_EFFECT);
                break;
        }

        m_title.gameObject.SetActive(true);

        m_text.gameObject.SetActive(false);
        m_picto.gameObject.SetActive(false);

        m_linkedCardDummySide.gameObject.SetActive(cardMode == CardMode.Side);
        m_linkedCardDummyInside.gameObject.SetActive(cardMode == CardMode.Inside);

        // Stored before reparenting so that UpdateAlignement, called last, also flips this card.
        m_cardViewLinked = cardView;
        switch (cardMode)
        {
            case CardMode.Side:
                m_cardViewLinked.transform.SetParent(m_linkedCardDummySide, false);
                m_cardViewLinked.transform.localPosition = Vector3.zero;
                // Scale is reset to one here; UpdateAlignement then sets x to -1 when the
                // alignment is not RIGHT.
                m_cardViewLinked.transform.localScale = Vector3.one;
                break;

            case CardMode.Inside:
                RectTransform rectTransform = m_cardViewLinked.transform as RectTransform;
                rectTransform.transform.SetParent(m_linkedCardDummyInside, false);
                rectTransform.localPosition = Vector3.zero;
                rectTransform.localScale = Vector3.one;
                break;
        }

        UpdateAlignement(hAlignement);
    }

    private void UpdateAlignement(CardCapacitiesTooltipUI.HorizontalAlignement hAlignement)
    {
        // The container sets its own x scale to -1 for every alignment other than RIGHT, so this
        // second -1 turns the text back: -1 times -1 gives 1 and it reads normally.
        m_title.transform.localScale = new Vector3(hAlignement == CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT ? 1 : -1, 1, 1);
        m_text.transform.localScale = new Vector3(hAlignement == CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT ? 1 : -1, 1, 1);
        if (m_cardViewLinked != null)
        {
            m_cardViewLinked.transform.localScale = new Vector3(hAlignement == CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT ? 1 : -1, 1, 1);
        }

        // RIGHT stacks children from the upper left, every other value from the upper right; the
        // container's mirroring turns this side around on screen.
        m_verticalLayout.childAlignment = hAlignement == CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT ?
            TextAnchor.UpperLeft : TextAnchor.UpperRight;
    }

    private void SetAlpha(float value)
    {
        m_canvasGroup.alpha = value;
    }

    public LTDescr Open(float delay = 0f, float duration = 0.2f)
    {
        // Cancelling first stops a running Close from fighting the new fade; alpha is then forced
        // to 0, so the tween always runs 0 to 1 and the row stays invisible during the delay.
        LeanTween.cancel(gameObject);
        SetAlpha(0f);
        LTDescr descr = LeanTween.value(gameObject, SetAlpha, m_canvasGroup.alpha, 1f, duration).setDelay(delay);
        return descr;
    }

    public LTDescr Close(float delay, float duration)
    {
        LeanTween.cancel(gameObject);
        // Starts from the current alpha, so closing halfway through an Open fades out from where
        // it stopped.
        LTDescr descr = LeanTween.value(gameObject, SetAlpha, m_canvasGroup.alpha, 0f, duration).setDelay(delay);
        return descr;
    }

    #endregion Methods
}
