/*
 * Attaches a hand graphic to one card in the allied hand and waits until that card is played or a
 * turn starts for another fighter. It first polls each frame until the card view exists, then
 * subscribes to drag, preview and turn events. Each handler acts only on the tracked card, showing
 * or hiding the hand or setting the completion flag. The polling loop reads that flag, then
 * destroys the hand and unsubscribes every handler.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using UnityEngine;

/// <summary>
/// Hand i play a card
/// </summary>
public class HandOnCardRoutine
{
    private bool m_finished = false;
    private TutoUI m_tutoUi = null;
    private CardView m_cardView = null;
    private GameObject m_bigHand = null;

    public HandOnCardRoutine() { }

    public IEnumerator Execute(CardInstanceId cardInstanceId)
    {
        m_tutoUi = TutoManager.Instance.Ui;
        m_cardView = OmgMain.GetHandView(FightSide.Allied).GetCardView(cardInstanceId);
        // Waits across frames for the card to reach the hand, logging a warning on each frame it
        // is missing; there is no limit on the wait.
        while (m_cardView == null)
        {
            m_cardView = OmgMain.GetHandView(FightSide.Allied).GetCardView(cardInstanceId);
            Debug.LogWarning("Card not in hand, waiting ...");
            yield return null;
        }

        TurnStartedExecutor.Instance.OnBeforeStart += onBeforeTurnStarted;
        GameSingleton.Instance.OnCardDragBegin += cardDragBegin;
        GameSingleton.Instance.OnCardDrag += OnCardDrag;
        GameSingleton.Instance.OnCardDragCancelled += cardDragCancel;
        GameSingleton.Instance.OnCardDragEnd += cardDragEnd;
        GameSingleton.Instance.OnCardPreviewBegin += cardPreviewBegin;
        GameSingleton.Instance.OnCardPreviewEnd += cardPreviewEnd;

        var mouseHandler = m_cardView.gameObject.GetOrAddComponent<MouseHandler>();

        // Parented to the card's visual with worldPositionStays false, so the scale and local
        // position below are relative to that visual and the hand moves with the card.
        m_bigHand = GameObject.Instantiate(m_tutoUi.BigHandVertical);
        m_bigHand.transform.SetParent(m_cardView.Visual.transform, false);
        m_bigHand.transform.localScale = Vector3.one * 2.5f;
        m_bigHand.transform.localPosition = new Vector3(0, 939, 0);
        // Visible only if the pointer is not already over the card; from then on the drag and
        // preview handlers drive its visibility.
        m_bigHand.SetActive(!mouseHandler.MouseOver);

        while (!m_finished)
        {
            yield return null;
        }
        if (m_bigHand != null)
        {
            GameObject.Destroy(m_bigHand);
        }

        TurnStartedExecutor.Instance.OnBeforeStart -= onBeforeTurnStarted;
        GameSingleton.Instance.OnCardDragBegin -= cardDragBegin;
        GameSingleton.Instance.OnCardDrag -= OnCardDrag;
        GameSingleton.Instance.OnCardDragCancelled -= cardDragCancel;
        GameSingleton.Instance.OnCardDragEnd -= cardDragEnd;
        GameSingleton.Instance.OnCardPreviewBegin -= cardPreviewBegin;
        GameSingleton.Instance.OnCardPreviewEnd -= cardPreviewEnd;


        yield return null;
    }

    private IEnumerator onBeforeTurnStarted(TurnStartedEvent evt) {
        // A turn starting for any fighter other than the allied one ends the step, even if the
        // card was never played.
        if (evt.ConcernedFighter != OmgMain.FightInfo.Allied.Index)
        {
            m_finished = true;
        }

        yield break;
    }

    private void cardDragBegin(CardView cardView)
    {
        if (cardView == m_cardView)
        {
            m_bigHand.SetActive(false);
        }
    }

    private void cardDragCancel(CardView cardView)
    {
        if (cardView == m_cardView)
        {
            m_bigHand.SetActive(false);
        }
    }

    private void OnCardDrag(CardView cardView)
    {
    }

    private void cardDragEnd(CardView cardView, Vector3 position, CardPlayingState playingState)
    {
        if (cardView == m_cardView)
        {
            // A drop that plays the card finishes the step and hides the hand; a drop that does
            // not play it shows the hand again for another try.
            m_finished = playingState.Played;
            m_bigHand.SetActive(!playingState.Played);
        }
    }

    private void cardPreviewBegin(CardView cardView)
    {
        if (cardView == m_cardView)
        {
            m_bigHand.SetActive(false);
        }
    }

    private void cardPreviewEnd(CardView cardView)
    {
        if (cardView == m_cardView)
        {
            m_bigHand.SetActive(true);
        }
    }
}
