/*
 * Intro screen built on AnimatedMenu. It shows a loading bar and text that the caller updates, and
 * later a start button whose click raises OnStart. The animator bools "ShowProgressBar" and
 * "ShowStartButton" control what is shown. ShowProgressBarCoroutine lets the caller wait until the
 * progress bar's open animation has played through.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class IntroUI : AnimatedMenu {
    [SerializeField] protected Button m_startButton;
    [SerializeField] protected LoadingBar m_loadingBar;
    [SerializeField] protected Text m_loadingText;
    [HideInInspector] public UnityEvent AnimOpenSound;
    [HideInInspector]
    public UnityEvent ButtonStartShowSound;


    public Action OnStart;

    /// <summary>
    /// Compared with shortNameHash of animator layer 0.
    /// </summary>
    private int m_showProgressBarHash = Animator.StringToHash("IntroUI_Open_ProgressBar");

    public bool IsIdle() {
        return CurrentState == State.IDLE;
    }

    private void Start() {
        m_loadingText.text = GameSingleton.GetText(i18nBootKey.LOADING_INIT);
        m_loadingBar.value = 0;
    }

    /// <summary>
    /// The listener disables the button before raising OnStart, so later clicks don't raise it
    /// again. Each call adds one more listener.
    /// </summary>
    public void ShowStartButton() {
        m_startButton.onClick.AddListener(() => {
            m_startButton.interactable = false;
            OnStart.SafeInvoke();
        });
        Animator.SetBool("ShowStartButton", true);
        ButtonStartShowSound.SafeInvoke();
    }

    public void UpdateProgressBar(float value, string text) {
        m_loadingBar.value = value;
        m_loadingText.text = text;
    }

    /// <summary>
    /// Finishes once layer 0 is in the progress bar open state and normalizedTime passes 1, which
    /// means one full play of the clip. It checks once per frame and keeps waiting until both hold.
    /// </summary>
    public IEnumerator ShowProgressBarCoroutine() {
        ShowProgressBar();
        bool finishAnim = false;
        while (!finishAnim) {
            AnimatorStateInfo info = Animator.GetCurrentAnimatorStateInfo(0);
            finishAnim = info.normalizedTime > 1 && info.shortNameHash == m_showProgressBarHash;
            yield return null;
        }
    }
    
    public void ShowProgressBar() {
        Animator.SetBool("ShowProgressBar", true);
    }

    public void HideProgressBar() {
        Animator.SetBool("ShowProgressBar", false);
    }

    private void AnimBegin() {
        AnimOpenSound.SafeInvoke();
    }
}
