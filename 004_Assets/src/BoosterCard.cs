/*
 * Represents one card slot in an opened booster. Init places a CardView turned 180° inside the
 * container and picks the flip speed from its rarity. Pointer events are forwarded through actions
 * to whoever subscribed. rotateCard flips the slot once, and burnCard starts the disappear effect
 * after a delay. m_isRotating and m_isBurning make each of these a one-shot, and cardsEffects
 * receives the hover, reveal and disappear flags.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;

public class BoosterCard : MonoBehaviour, IPointerClickHandler, IDragHandler, IPointerEnterHandler, IPointerExitHandler,ICancelHandler
{
    [SerializeField]
    private GameObject m_cardContainer;
    [SerializeField]
    private float rotationAngle;
    [SerializeField]
    private AnimationCurve rotationCurve;
    private bool m_isRotating;
    private bool m_isBurning;
    [SerializeField]
    private CardsEffects cardsEffects;
    [SerializeField]
    private float commonRotationSpeed;
    [SerializeField]
    private float silverRotationSpeed;
    [SerializeField]
    private float goldenRotationSpeed;
    [SerializeField]
    private float krosmicRotationSpeed;
    [SerializeField]
    private float infiniteRotationSpeed;
    private float rotationSpeed;

    private CardView m_cardView;
    private GameObject m_card;
    private bool fade;

    public Action<CardView> onTurneCardFinished = null;
    public Action<CardView> onBurnCardFinished = null;
    public Action<PointerEventData, BoosterCard> onOverCard = null;
    public Action<PointerEventData, BoosterCard> onClickCard = null;
    public Action<PointerEventData, BoosterCard> onDragCard = null;

    public CardView CardView
    {
        get
        {
            return m_cardView;
        }
    }

    /// <summary>
    /// Becomes true as soon as the flip starts, not when it ends, so clicks during the turn are
    /// already treated as revealed.
    /// </summary>
    public bool IsRevealed
    {
        get
        {
            return m_isRotating;
        }
    }

    void Start()
    {
        m_isBurning = false;
        m_isRotating = false;
        cardsEffects.reset = true;
    }

    public void Init(CardView cardview)
    {
        this.m_cardView = cardview;
        cardview.transform.SetParent(m_cardContainer.transform, false);
        RectTransform rectTransform = cardview.GetComponent<RectTransform>();
        rectTransform.anchoredPosition = Vector3.zero;
        rectTransform.localScale = Vector3.one;
        // The view starts turned half a revolution around Y inside the slot. The flip then rotates
        // the whole slot by rotationAngle.
        rectTransform.localRotation = Quaternion.Euler(0, 180, 0);
        cardview.gameObject.SetActive(true);
        cardsEffects.Init(cardview);
        // A rarity that has no case here leaves rotationSpeed at its previous value.
        switch (cardview.TradingCard.CardData.Rarity)
        {
            case CardRarity.Common:
                rotationSpeed = commonRotationSpeed;
                break;
            case CardRarity.Silver:
                rotationSpeed = silverRotationSpeed;
                break;
            case CardRarity.Gold:
                rotationSpeed = goldenRotationSpeed;
                break;
            case CardRarity.Krosmic:
                rotationSpeed = krosmicRotationSpeed;
                break;
            case CardRarity.Infinite:
                rotationSpeed = infiniteRotationSpeed;
                break;

        }
    }
    public void rotateCard()
    {
        // A second call is ignored, so each card flips only once.
        if (m_isRotating) return;
        m_isRotating = true;
        StartCoroutine(RotateCardCoroutine());
    }

    private IEnumerator RotateCardCoroutine()
    {
        // Mouse x is sampled across one frame to choose the flip direction.
        Vector2 mousePos1 = Input.mousePosition;
        yield return null;
        Vector2 mousePos2 = Input.mousePosition;
        // For example, a move from x=100 to x=120 gives Sign(-20) = -1, so the slot turns by
        // -rotationAngle. Mathf.Sign(0) is 1, so a still pointer turns it positively.
        float rotDir = Mathf.Sign(mousePos1.x - mousePos2.x);
        float value = 0f;
        Vector3 currentRot = transform.localRotation.eulerAngles;
        cardsEffects.cardReveal = true;
        while (value < 1)
        {
            // The flip lasts about 1/rotationSpeed seconds; a speed of 2 gives roughly half a
            // second. The curve maps progress to the lerp factor.
            value += Time.deltaTime * rotationSpeed;
            transform.localRotation = Quaternion.Euler(new Vector3(currentRot.x, Mathf.Lerp(currentRot.y, currentRot.y + (rotationAngle * rotDir), rotationCurve.Evaluate(value)), currentRot.z));
            yield return null;
        }
        // Fires after the last rotation frame; the controller counts turned cards from this.
        onTurneCardFinished.SafeInvoke(this.m_cardView);
    }

    public void burnCard(float delay)
    {
        if (m_isBurning) return;
        m_isBurning = true;
        StartCoroutine(BurnCardCoroutine(delay));
    }

    private IEnumerator BurnCardCoroutine(float delay)
    {
        // The delay staggers burns across cards. The finished callback fires right after the
        // disappear flag is set, not when the effect ends.
        yield return new WaitForSeconds(delay);
        cardsEffects.cardDisappear = true;
        onBurnCardFinished.SafeInvoke(this.m_cardView);
    }

    #region IPointerClickHandler implementation
    public void OnPointerClick(PointerEventData eventData)
    {
        onClickCard.SafeInvoke(eventData, this);
    }
    #endregion

    #region IEnterHandler and IExitHandler implementation
    public void OnPointerEnter(PointerEventData eventData)
    {
        onOverCard.SafeInvoke(eventData, this);
        // The hover highlight is shown only before the flip has started.
        if (!m_isRotating)
        {
            cardsEffects.cardMouseOver = true;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        cardsEffects.cardMouseOver = false;
    }
    #endregion
    #region ICancelHandler implementation
    public void OnCancel(BaseEventData eventData)
    {
        cardsEffects.cardMouseOver = false;
    }
    #endregion
    #region IDragHandler implementation
    public void OnDrag(PointerEventData eventData)
    {
        onDragCard.SafeInvoke(eventData, this);
    }
    #endregion
}
