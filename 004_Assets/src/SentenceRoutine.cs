/*
 * Shows one line of a dialog in a god's dialog box and keeps it up until its voice clip ends, its
 * duration elapses, the blocker is clicked or ForceStop is called. Execute stores its settings in
 * fields, which Clean, NeedsToStop and the click handler share. Clean guards itself, so ForceStop
 * and the normal end close the box only once.
 */
using System.Collections;
using System.Collections.Generic;
using FMOD.Studio;
using Pelnerix.OMG.Audio;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Events;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A sentence of the dialog, by one god.
/// </summary>
public class SentenceRoutine
{
    private bool m_stop = false;
    private bool m_cleaned = false;
    /// <summary>
    /// -1 means no timer is running, so NeedsToStop reacts only to m_stop.
    /// </summary>
    private float m_startTime = -1.0f;
    private float m_duration;
    private bool m_withBlocker;
    private GodDialogUI m_godDialog;

    public SentenceRoutine()
    {
    }

    /// <summary>
    /// Display sentence
    /// </summary>
    public IEnumerator Execute(GodDialogUI goddialogUI, string sentence, bool withBlocker, float duration, FMODAsset audio = null)
    {
        m_duration = duration;
        m_withBlocker = withBlocker;
        m_godDialog = goddialogUI;

        m_stop = false;
        m_cleaned = false;

        DialogUI dialogUI = TutoManager.Instance.DialogUi;

        goddialogUI.setInfo(sentence);
        goddialogUI.Open();

        yield return new WaitForSeconds(0.1f); // Time after show

        Button blocker = dialogUI.Blocker;
        if (withBlocker)
        {
            blocker.gameObject.SetActive(true);
            blocker.onClick.AddListener(onDialogClick);
        }
        else
        {
            blocker.gameObject.SetActive(false);
        }

        // With audio, the clip's playback decides the length and duration is ignored; with no
        // audio manager, nothing waits and the sentence closes right after the short show delay.
        if (audio != null)
        {
            var manager = OmgMain.AudioManager;
            if (null != manager)
            {
                EventInstance instance = manager.PlayAsset(audio);
                if (instance == null)
                {
                    Debug.LogError("[SentenceRoutine] cannot play : " + audio.name);
                    // When the clip cannot be played, the routine falls back to the timed wait.
                    StartTimer();
                    while (!NeedsToStop())
                    {
                        yield return null;
                    }
                }
                else
                {
                    // Clears any timer, so NeedsToStop here is true only after a click or
                    // ForceStop. That stops the clip immediately, and the loop then sees it leave
                    // the playing states.
                    m_startTime = -1.0f;

                    PLAYBACK_STATE playbackState;
                    instance.getPlaybackState(out playbackState);

                    while (PLAYBACK_STATE.STARTING == playbackState || PLAYBACK_STATE.PLAYING == playbackState)
                    {
                        if (NeedsToStop())
                        {
                            instance.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
                        }

                        instance.getPlaybackState(out playbackState);
                        yield return null;
                    }
                    // Released once playback has left STARTING and PLAYING, whatever ended it.
                    instance.release();
                }
            }
        }
        else
        {
            StartTimer();
            while (!NeedsToStop())
            {
                yield return null;
            }
        }

        Clean();

        yield return new WaitForSeconds(0.1f); // Time before close
    }

    /// <summary>
    /// Close dialog
    /// </summary>
    private void Clean()
    {
        if (m_cleaned)
        {
            return;
        }
        if (m_withBlocker)
        {
            TutoManager.Instance.DialogUi.Blocker.onClick.RemoveListener(onDialogClick);
        }
        m_godDialog.Close();
        m_cleaned = true;
    }

    /// <summary>
    /// Start timer
    /// </summary>
    private void StartTimer()
    {
        m_startTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Interupe action
    /// </summary>
    public void ForceStop()
    {
        m_stop = true;
        Clean();
    }

    /// <summary>
    /// True if we need to stop
    /// </summary>
    /// <returns></returns>
    public bool NeedsToStop()
    {
        // reset timeout
        GameEventLogicExecutor.Current.ResetExecutionTimeout();
        // With a timer started at 10.0 and duration 3, this returns true on the first call after
        // real time passes 13.0. Each call also resets the event executor's timeout, so the
        // polling loops keep it from expiring.
        return m_stop || (m_startTime != -1.0f && (Time.realtimeSinceStartup > m_startTime + m_duration));
    }

    /// <summary>
    /// On Click action succeed
    /// </summary>
    private void onDialogClick()
    {
        m_stop = true;
    }
}
