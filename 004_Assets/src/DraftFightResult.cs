/*
 * Displays one finished fight as a result card. SetResult fills the texts, sprites and colors from
 * the outcome, phase and all-in flag, and stores the outcome and all-in flag for the animation.
 * Awake turns the animator off, so the card stays still until PrepareForAnimation turns it on.
 * LaunchAnimation is a coroutine that plays Victory, VictoryAllIn or Defeat and yields once per
 * frame until the animation is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.i18n;


public class DraftFightResult : MonoBehaviour
{
    [SerializeField]
    protected Animator m_animator;
    [SerializeField]
    protected Image m_selection;

    [Header("Details")]
    [SerializeField]
    protected Image m_resultLeftBackground;
    [SerializeField]
    protected Text m_stepText;
    [SerializeField]
    protected Text m_victoryText;
    [SerializeField]
    protected Text m_playerText;
    [SerializeField]
    protected Text m_opponentText;
    [SerializeField]
    protected Text m_fightStatsText;

    [Header("Result")]
    [SerializeField]
    protected Image m_resultRightBackground;
    [SerializeField]
    protected Image m_victoryPicto;
    [SerializeField]
    protected Image m_defeatPicto;

    [SerializeField]
    protected GameObject m_tokens;
    [SerializeField]
    protected Text m_tokenText;

    [Header("Resources")]
    [SerializeField]
    protected DraftFightResultResources m_resources;

    bool m_allIn;
    /// <summary>
    /// Starts at true, so LaunchAnimation without a prior SetResult plays Victory.
    /// </summary>
    bool m_win = true;


    public void SetResult(int phase, int step, bool win, string opponentName, uint turnCount, uint duration, bool allIn, int tokenModification)
    {
        m_win = win;
        m_allIn = allIn;
        m_selection.gameObject.SetActive(false);
        // Steps are shown out of three, so step 2 becomes "2/3".
        m_stepText.text = step.ToString() + "/3";
        m_resultLeftBackground.sprite = m_resources.getResulLeftBackground(win, phase);
        m_resultRightBackground.sprite = m_resources.getResultRightBackground(win, allIn);
        if (win)
        {
            m_victoryPicto.gameObject.SetActive(true);
            m_victoryPicto.sprite = m_resources.getResultRightPicto(true, allIn);
            m_victoryPicto.SetNativeSize();

            m_defeatPicto.gameObject.SetActive(false);
        }
        else
        {
            m_defeatPicto.gameObject.SetActive(true);

            m_victoryPicto.gameObject.SetActive(false);
        }
        
        m_victoryText.text = GameSingleton.GetText(win ? i18nTextKey.DRAFT_PROGRESSION_VICTORY : i18nTextKey.DRAFT_PROGRESSION_DEFEAT);
        m_victoryText.color = win ? m_resources.m_positiveColor : m_resources.m_negativeColor;
        m_playerText.text = OmgMain.PlayerProfile.NickName.ToUpperInvariant();
        m_opponentText.text = opponentName.ToUpperInvariant();
        // Integer division drops the seconds: 150 seconds gives 2 minutes, and anything under 60
        // gives 0.
        uint minutes = duration / 60;
        m_fightStatsText.text = GameSingleton.GetText(i18nTextKey.DRAFT_PROGRESSION_FIGHT_STATS, turnCount, minutes);

        // The token panel is visible only on a win, although its text is filled in on every call.
        m_tokens.SetActive(win);
        // A sign is added only for zero or more: 5 becomes "+5", 0 becomes "+0", and -3 already
        // prints as "-3".
        m_tokenText.text = (tokenModification >= 0) ? "+" + tokenModification : tokenModification.ToString();
    }

    public void PrepareForAnimation()
    {
        m_animator.enabled = true;
    }

    public IEnumerator LaunchAnimation()
    {
        //Animation
        m_animator.Play(m_win ? (m_allIn ? "VictoryAllIn" : "Victory") : "Defeat", 0, 0);

        WaitForEndOfFrame waitEOF = new WaitForEndOfFrame();

        int hash = Animator.StringToHash("HideSelection");
        // The wait ends when the current state is HideSelection, or when whatever state is current
        // has run past one full pass (normalizedTime above 1).
        while (m_animator.GetCurrentAnimatorStateInfo(0).shortNameHash != hash
            && m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime <= 1)
        {
            yield return waitEOF;
        }
    }

    void Awake()
    {
        // Keeps the card from animating when it appears; PrepareForAnimation turns the animator
        // back on.
        m_animator.enabled = false;
    }
}
