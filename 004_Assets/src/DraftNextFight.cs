/*
 * Shows the card for the next fight, with its step and token reward. It shows the single Play
 * button, the pair of all-in buttons, or a closed panel with the next opening text. Any play click
 * disables all three buttons and raises OnPlayRequested or OnAllInPlayRequested.
 * NotifyAllInPlayRequestCancelled turns back on only the all-in pair. Hovering either all-in
 * button raises the over and out callbacks. The animator stays off until PrepareForAnimation, and
 * LaunchAnimation plays Show and waits for it to finish.
 */
using Assets.Code.Game.UI.Common;
using Pelnerix.Framework.Helpers.Extensions;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DraftNextFight : MonoBehaviour
{
    [SerializeField]
    protected Animator m_animator;

    [Header("Details")]
    [SerializeField]
    protected Image m_background;
    [SerializeField]
    protected Image m_backgroundTokens;
    [SerializeField]
    protected Text m_stepText;
    [SerializeField]
    protected Text m_tokenText;

    [Header("Buttons")]
    [SerializeField]
    protected GameObject m_normalButtonContainer;
    [SerializeField]
    protected Button m_playButton;

    [SerializeField]
    protected GameObject m_allInButtonsContainer;
    [SerializeField]
    protected Button m_allInPlayButton;
    [SerializeField]
    protected Button m_allInAllInButton;

    [Header("Closed Panel")]
    [SerializeField]
    protected GameObject m_closedPanel;
    [SerializeField]
    protected Text m_nextOpeningDateTime;

    [Header("Resources")]
    [SerializeField]
    protected DraftFightResultResources m_resources;
    public System.Action OnPlayRequested;
    public System.Action OnAllInPlayRequested;
    public System.Action OnAllInMouseOver;
    public System.Action OnAllInMouseOut;

    /// <summary>
    /// Picks which button set OnDraftOpenedStateChanged shows; SetInfos sets it first, and later
    /// direct calls reuse the last value.
    /// </summary>
    private bool m_allIn;

    void Awake()
    {
        // Keeps the card still until PrepareForAnimation turns the animator back on.
        m_animator.enabled = false;

        // A listener component is added to each all-in button, and both buttons raise the same
        // hover callbacks.
        var listener = m_allInPlayButton.gameObject.AddComponent<EventListener>();
        listener.onPointerEnter += (PointerEventData e) => OnAllInMouseOver.SafeInvoke();
        listener.onPointerExit += (PointerEventData e) => OnAllInMouseOut.SafeInvoke();
        listener = m_allInAllInButton.gameObject.AddComponent<EventListener>();
        listener.onPointerEnter += (PointerEventData e) => OnAllInMouseOver.SafeInvoke();
        listener.onPointerExit += (PointerEventData e) => OnAllInMouseOut.SafeInvoke();
    }

    public void SetInfos(int phase, int step, uint tokenModification, bool allIn, uint tokens, bool opened, string nextOpening)
    {
        // Always uses the win background for the phase, and the plain background is hidden.
        m_backgroundTokens.sprite = m_resources.getResulLeftBackground(true, phase);
        m_backgroundTokens.gameObject.SetActive(true);
        m_background.gameObject.SetActive(false);

        m_allIn = allIn;
        OnDraftOpenedStateChanged(opened, nextOpening);

        m_stepText.text = step.ToString() + "/3";
        // The value is unsigned, so it always shows a plus sign: 20 becomes "+20".
        m_tokenText.text = "+" + tokenModification;
    }

    /// <summary>
    /// Can also be called on its own when the draft opens or closes; it reuses the stored all-in
    /// flag.
    /// </summary>
    public void OnDraftOpenedStateChanged(bool opened, string nextOpening)
    {
        if (opened)
        {            
            m_normalButtonContainer.SetActive(!m_allIn);
            m_allInButtonsContainer.SetActive(m_allIn);
            if (m_allIn)
            {
                if (null != m_allInPlayButton)
                {
                    // Any earlier registration is removed first, so each click fires the handler once.
                    m_allInPlayButton.onClick.RemoveListener(OnPlayButtonClicked);
                    m_allInPlayButton.onClick.AddListener(OnPlayButtonClicked);
                }
                if (null != m_allInAllInButton)
                {
                    m_allInAllInButton.onClick.RemoveListener(OnAllInButtonClicked);
                    m_allInAllInButton.onClick.AddListener(OnAllInButtonClicked);
                }
            }
            else if(null != m_playButton)
            {
                // Removing before adding keeps the Play button at one handler per click, however
                // often this runs.
                m_playButton.onClick.RemoveListener(OnPlayButtonClicked);
                m_playButton.onClick.AddListener(OnPlayButtonClicked);
            }
            m_closedPanel.SetActive(false);            
        }
        else
        {
            // While closed, both button sets are hidden and only the next opening text is shown.
            m_nextOpeningDateTime.text = nextOpening;
            m_normalButtonContainer.SetActive(false);
            m_allInButtonsContainer.SetActive(false);
            m_closedPanel.SetActive(true);
        }
    }

    private void OnPlayButtonClicked()
    {
        // All three buttons are disabled, whichever set is visible, so no second request goes out
        // while one is pending.
        m_playButton.interactable = false;
        m_allInPlayButton.interactable = false;
        m_allInAllInButton.interactable = false;
        OnPlayRequested.SafeInvoke();
    }

    private void OnAllInButtonClicked()
    {
        m_playButton.interactable = false;
        m_allInPlayButton.interactable = false;
        m_allInAllInButton.interactable = false;
        OnAllInPlayRequested.SafeInvoke();
    }

    public void NotifyAllInPlayRequestCancelled()
    {
        // Only the all-in pair is turned back on; the normal Play button stays disabled.
        m_allInPlayButton.interactable = true;
        m_allInAllInButton.interactable = true;
    }

    public void PrepareForAnimation()
    {
        m_animator.enabled = true;
    }

    public IEnumerator LaunchAnimation()
    {
        //Animation
        m_animator.Play("Show", 0, 0);

        WaitForEndOfFrame waitEOF = new WaitForEndOfFrame();

        // Waits until the current state has run one full pass, with normalizedTime above 1.
        while (m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime <= 1)
        {
            yield return waitEOF;
        }
    }
}
