/*
 * Points a hand graphic at the end-of-turn button and waits until the turn ends. It listens both
 * to the button click and to the turn-ended executor. It also stops polling when the button
 * becomes non-interactable or it is no longer the player's turn. Afterwards the hand goes back
 * under the tutorial UI and both listeners are removed.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Events;
using UnityEngine;

/// <summary>
/// Wait for the end turn button to be pressed
/// </summary>
public class EndTurnRoutine
{
    protected bool m_finished = false;

    public EndTurnRoutine()
    {
    }

    public IEnumerator Execute()
    {
        EndOfTurnButtonUI endOfTurnButton = OmgMain.FrontGameUI.EndOfTurnButton;
        // Outside the player's turn nothing is set up and the routine ends at once.
        if (!OmgMain.FightInfo.IsMyTurn)
        {
            Debug.LogError("[EndTurnRoutine] Not my turn");
            yield break;
        }

        endOfTurnButton.Interactable = true;

        GameObject bigHand = TutoManager.Instance.Ui.BigHandLateral;

        endOfTurnButton.AddListener(EndTurnClick);
        TurnEndedExecutor.Instance.OnAfterEnd += EndTurnEvent;

        bigHand.transform.SetParent(endOfTurnButton.transform, false);

        RectTransform rect = bigHand.transform as RectTransform;

        rect.anchoredPosition = Vector2.zero;
        // On the mobile layout the hand gets a fixed offset and a 125 degree tilt; otherwise it
        // sits at the button's anchor.
        if (PlayerPreferences.UseMobileUI)
        {
            rect.offsetMin = new Vector2(93.0f, -85.0f);
            rect.offsetMax = new Vector2(93.0f, -85.0f);
            rect.localRotation = Quaternion.Euler(0, 0, 125);
        }

        bigHand.SetActive(true);

        while (!m_finished && endOfTurnButton.Interactable && OmgMain.FightInfo.IsMyTurn)
        {
            yield return null;
        }

        bigHand.transform.SetParent(TutoManager.Instance.Ui.transform, false);
        bigHand.SetActive(false);

        endOfTurnButton.RemoveListener(EndTurnClick);
        TurnEndedExecutor.Instance.OnAfterEnd -= EndTurnEvent;
    }

    private void EndTurnClick()
    {
        m_finished = true;
    }

    private IEnumerator EndTurnEvent(TurnEndedEvent evt)
    {
        m_finished = true;

        yield break;
    }
}
