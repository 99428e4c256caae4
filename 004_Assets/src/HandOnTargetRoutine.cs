/*
 * Shows a hand over a summon on the board while the player picks a target. The step ends once any
 * card is played or a turn starts for a fighter other than the allied one. The hand sits in the
 * world canvas at the summon's top bound and is hidden while the pointer targets that same summon.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using UnityEngine;

/// <summary>
/// Hand pointing on a target
/// </summary>
public class HandOnTargetRoutine
{
    private bool m_finished = false;
    private SummonController m_summon = null;
    private GameObject m_bigHand = null;

    public HandOnTargetRoutine() { }

    public IEnumerator Execute(SummonController summon)
    {
        m_summon = summon;
        var tutoUi = TutoManager.Instance.Ui;

        TurnStartedExecutor.Instance.OnBeforeStart += onBeforeTurnStarted;
        OmgMain.Playground.Board.OnMousePhysicalTargetChanged += OnMousePhysicalTargetChanged;
        GameSingleton.Instance.OnCardPlayed += cardPlayed;

        m_bigHand = GameObject.Instantiate(tutoUi.BigHandVertical);
        m_bigHand.transform.SetParent(GameSingleton.Instance.CanvasUIWorld.transform, false);
        m_bigHand.transform.localScale = Vector3.one * 0.5f;
        m_bigHand.transform.position = summon.GetTopBoundPos();
        m_bigHand.SetActive(true);

        while (!m_finished)
        {
            yield return null;
        }
        if (m_bigHand != null)
        {
            GameObject.Destroy(m_bigHand);
        }

        TurnStartedExecutor.Instance.OnBeforeStart -= onBeforeTurnStarted;
        OmgMain.Playground.Board.OnMousePhysicalTargetChanged -= OnMousePhysicalTargetChanged;
        GameSingleton.Instance.OnCardPlayed -= cardPlayed;

        yield return null;
    }

    private IEnumerator onBeforeTurnStarted(TurnStartedEvent evt)
    {
        if (evt.ConcernedFighter != OmgMain.FightInfo.Allied.Index)
        {
            m_finished = true;
        }
        yield break;
    }

    private void OnMousePhysicalTargetChanged(WithCardTargetLocation target)
    {
        if (target == null)
        {
            return;
        }
        // The hand shows when the target is not a FightObject or is a different one, and hides
        // only while hovering the summon itself; null targets leave its visibility unchanged.
        bool show = (null == target as FightObject || ((FightObject)target).Id != m_summon.Id);
        m_bigHand.SetActive(show);
    }

    private void cardPlayed(CardView obj)
    {
        // Any played card ends the step, not only one aimed at the summon.
        m_finished = true;
        m_bigHand.SetActive(false);
    }
}
