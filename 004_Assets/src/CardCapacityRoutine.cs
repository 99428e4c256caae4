/*
 * Opens a capacity tooltip on a card plus an explanation panel, moves the card into the panel,
 * then waits until the panel's background blocker is clicked. The click handler only sets a flag,
 * which Execute polls each frame. After the click it removes the listener, closes both UI pieces
 * and puts the card back under its previous parent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Events;

/// <summary>
/// Show explanation card capacity on a selected card
/// </summary>
public class CardCapacityRoutine
{
    /// <summary>
    /// Set by OnClick and never reset, so each instance serves a single Execute.
    /// </summary>
    private bool m_finished = false;

    public CardCapacityRoutine()
    {
    }

    public IEnumerator Execute(CardView cardView, string description)
    {
        // Open capacity tooltip
        var tooltip = GameObject.Instantiate<CardCapacitiesTooltipUI>(OmgMain.TooltipFactory.CardCapacityTooltip);
        tooltip.attachToCard(cardView, CardCapacitiesTooltipUI.HorizontalAlignement.LEFT, CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM);
        tooltip.Open();

        // Open explanation tooltip
        TutoExplainPanelUI tutoPanel = TutoManager.Instance.Ui.ExplainPanel;
        tutoPanel.tooltipBig.setInfo(description);
        tutoPanel.Open();
        tutoPanel.BackgroundBlocker.onClick.AddListener(OnClick);

        // Store parent before animating card
        Transform oldTransform = cardView.transform.parent;
        // Passing true keeps the card's world position, so the tween below slides it from where it
        // was to the dummy's origin.
        cardView.transform.SetParent(tutoPanel.CardCapacityDummy, true);
        LeanTween.moveLocal(cardView.gameObject, Vector3.zero, 0.2f).setEase(LeanTweenType.easeInOutCubic);

        while (!m_finished)
        {
            yield return null;
        }
        LeanTween.cancel(cardView.gameObject);
        tutoPanel.BackgroundBlocker.onClick.RemoveListener(OnClick);

        tooltip.Close();
        tooltip.OnCloseComplete += () => { GameObject.Destroy(tooltip.gameObject); };

        yield return GameSingleton.Instance.StartCoroutine(tutoPanel.CloseCoroutine());
        tutoPanel.gameObject.SetActive(false);

        // Reset parent
        cardView.transform.SetParent(oldTransform, true);
    }

    private void OnClick()
    {
        m_finished = true;
    }
}
