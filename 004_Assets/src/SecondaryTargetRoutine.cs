/*
 * Shows an instruction tooltip and waits until the game singleton reports the end of a secondary
 * target selection. It then unsubscribes and waits for the tooltip to close.
 */
using System.Collections;
using Assets.Code.Game.Main;
using UnityEngine;

/// <summary>
/// Choosing a secondary target
/// </summary>
public class SecondaryTargetRoutine
{
    private bool m_finished = false;

    public SecondaryTargetRoutine()
    {
    }

    public IEnumerator Execute(string selectText)
    {
        GameSingleton.Instance.OnSecondaryTargetEnd += OnSecondaryTargetSelected;

        TooltipUIBigInfo tooltipBigInfo = TutoManager.Instance.Ui.TooltipBigInfo;
        tooltipBigInfo.setInfo(selectText);
        tooltipBigInfo.Open();

        while (!m_finished)
        {
            yield return null;
        }

        GameSingleton.Instance.OnSecondaryTargetEnd -= OnSecondaryTargetSelected;

        yield return GameSingleton.Instance.StartCoroutine(tooltipBigInfo.CloseCoroutine());
    }

    /// <summary>
    /// Any end of secondary targeting finishes the step; the card, locations and state are not
    /// inspected.
    /// </summary>
    private void OnSecondaryTargetSelected(CardView cardView, CardTargetLocation location, CardTargetLocation secondaryLocation, CardPlayingState state)
    {
        m_finished = true;
    }
}
