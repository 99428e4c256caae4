/*
 * Opens a mission panel and closes it after its next button is clicked or the duration runs out,
 * whichever comes first.
 */
using System.Collections;
using Assets.Code.Game.Events;
using UnityEngine;

/// <summary>
/// Show mission tooltip
/// </summary>
public class MissionRoutine
{
    //after continue button is pressed
    protected bool m_click = false;

    public MissionRoutine()
    {
    }

    public IEnumerator Execute(TutoMissionUI missionUI, float duration = 10.0f)
    {
        missionUI.Open();

        missionUI.OnNextClick += onMisionNextClick;

        float startTime = Time.time;
        // With the default 10 seconds, the loop exits on the first frame after more than 10
        // seconds of scaled game time. SentenceRoutine uses the real-time clock instead.
        while (!m_click && (Time.time - startTime) <= duration)
        {
            //reset timeout
            GameEventLogicExecutor.Current.ResetExecutionTimeout();
            yield return null;
        }

        missionUI.OnNextClick -= onMisionNextClick;

        missionUI.Close();
    }

    private void onMisionNextClick()
    {
        m_click = true;
    }
}
