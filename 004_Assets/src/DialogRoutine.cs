/*
 * Plays a tutorial dialog between the allied and opposing gods, or a single-god comment, by
 * starting ExecuteDialog or ExecuteComment on the game singleton and running a SentenceRoutine for
 * each sentence. Execute refuses to overlap dialogs through TutoManager's IsInDialog flag and
 * turns off card dragging in the player's hand meanwhile. Blocking dialogs are awaited;
 * non-blocking ones keep running and are stored so that Stop can cancel them together with the
 * sentence in progress. IsPlaying follows the inner coroutine, not Execute.
 */
using System.Collections;
using Pelnerix.OMG.Audio;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

/// <summary>
/// Dialog between two gods
/// </summary>
public class DialogRoutine
{
    private const float DELAY_AFTER_BACKGROUND_FADEIN = 0.5f;
    private const float DELAY_BEFORE_BACKGROUND_FADEOUT = 0f;
    private const float DELAY_BETWEEN_SENTENCES = 0.1f;

    /// <summary>
    /// Hand drag state captured before the dialog so it can be put back afterwards.
    /// </summary>
    private bool m_previousCardDragValue = false;

    /// <summary>
    /// Only set for non-blocking dialogs; Stop uses it to cancel the running coroutine.
    /// </summary>
    private Coroutine m_currentDialog = null;
    private SentenceRoutine m_currentSentence = null;

    // use to know when the routine has ended
    private bool m_isPlaying = false;

    public DialogRoutine()
    {
    }

    public bool IsPlaying { get { return m_isPlaying; } }

    public IEnumerator Execute(TutoDialog dialog, bool background = false, bool isComment = false)
    {
        if (null == dialog)
        {
            Debug.LogError("[DialogRoutine] TutoDialog is Null");
            yield break;
        }

        // A non-blocking dialog clears this flag as soon as it is launched, so only blocking
        // dialogs keep it set while they run.
        if (TutoManager.Instance.IsInDialog)
        {
            Debug.LogError("[DialogRoutine] Dialog still playing");
            yield break;
        }
        //store DragEnabled of the PlayerHand
        HandView playerHandView = OmgMain.FrontGameUI.PlayerHandView;
        m_previousCardDragValue = playerHandView.IsDragEnabled;
        playerHandView.SetDragEnabled(false);

        TutoManager.Instance.IsInDialog = true;

        Coroutine currentDialog;
        if (isComment)
        {
            currentDialog = GameSingleton.Instance.StartCoroutine(ExecuteComment(dialog, background));
        }
        else
        {
            currentDialog = GameSingleton.Instance.StartCoroutine(ExecuteDialog(dialog, background));
        }

        // Blocking dialogs suspend Execute until the inner coroutine ends. Non-blocking ones are
        // stored and Execute continues at once, so the flag and drag state below are restored
        // while that dialog may still be on screen.
        if (dialog.Blocking)
        {
            yield return currentDialog;
        }
        else
        {
            m_currentDialog = currentDialog;
        }

        TutoManager.Instance.IsInDialog = false;

        // Restore DragEnabled
        if (!playerHandView.IsDragEnabled)
        {
            playerHandView.SetDragEnabled(m_previousCardDragValue);
        }
    }

    public void Stop()
    {
        // Stopping the coroutine skips its remaining steps, so m_isPlaying is cleared here by hand
        // and the sentence is closed through ForceStop.
        if (null != m_currentDialog)
        {
            GameSingleton.Instance.StopCoroutine(m_currentDialog);
        }
        if (null != m_currentSentence)
        {
            m_currentSentence.ForceStop();
        }
        m_isPlaying = false;
    }

    private IEnumerator ExecuteDialog(TutoDialog dialog, bool background = false)
    {
        m_isPlaying = true;

        DialogUI dialogUI = TutoManager.Instance.DialogUi;
        var blocker = dialogUI.Blocker.gameObject;

        // Wait before display
        if (dialog.Delay > 0.0f)
        {
            yield return new WaitForSeconds(dialog.Delay);
        }

        dialogUI.gameObject.SetActive(true);
        // The click blocker is shown only for blocking dialogs; each sentence then sets the same
        // blocker on or off again from the Blocking value.
        blocker.gameObject.SetActive(dialog.Blocking);

        // The focus background fades in only for a blocking dialog that asked for a background;
        // the same condition governs its closing below.
        if (dialog.Blocking && background)
        {
            dialogUI.FocusGodBackground.Open();
            yield return new WaitForSeconds(DELAY_AFTER_BACKGROUND_FADEIN);
        }

        // Read all sentences
        for (int i = 0; i < dialog.sentences.Count; i++)
        {
            if (background)
            {
                // Tells the background animator which side speaks: allied sentences trigger Right,
                // all others Left.
                dialogUI.FocusGodBackground.Animator.SetTrigger(dialog.sentences[i].Side == FightSide.Allied ? "Right" : "Left");
            }
            var sentence = dialog.sentences[i];
            var dialogUi = sentence.Side == FightSide.Allied ? dialogUI.AlliedDialog : dialogUI.OpponentDialog;
            m_currentSentence = new SentenceRoutine();
            // Each sentence is awaited in turn; three sentences get two gaps of
            // DELAY_BETWEEN_SENTENCES, with none after the last.
            yield return GameSingleton.Instance.StartCoroutine(m_currentSentence.Execute(dialogUi, GameSingleton.GetText(sentence.TradKey), dialog.Blocking, sentence.Duration, sentence.Audio));
            if (i < dialog.sentences.Count - 1)
            {
                yield return new WaitForSeconds(DELAY_BETWEEN_SENTENCES);
            }
        }
        m_currentSentence = null;

        if (dialog.Blocking && background)
        {
            yield return new WaitForSeconds(DELAY_BEFORE_BACKGROUND_FADEOUT);
            yield return GameSingleton.Instance.StartCoroutine(dialogUI.FocusGodBackground.CloseCoroutine());
        }

        dialogUI.gameObject.SetActive(false);
        blocker.gameObject.SetActive(false);

        m_isPlaying = false;
    }

    private IEnumerator ExecuteComment(TutoDialog dialog, bool background = false)
    {
        m_isPlaying = true;

        DialogUI dialogUI = TutoManager.Instance.DialogUi;
        var blocker = dialogUI.Blocker.gameObject;

        // Wait before display
        if (dialog.Delay > 0.0f)
        {
            yield return new WaitForSeconds(dialog.Delay);
        }

        dialogUI.gameObject.SetActive(true);
        // Unlike ExecuteDialog, the blocker is turned on for comments whether or not the dialog is
        // blocking, though each sentence may switch it off again.
        blocker.gameObject.SetActive(true);

        if (dialog.Blocking && background)
        {
            dialogUI.FocusGodBackground.Open();
            yield return new WaitForSeconds(DELAY_AFTER_BACKGROUND_FADEIN);
        }

        // Show god illu
        dialogUI.CommentGodIllu.gameObject.SetActive(true);
        dialogUI.CommentGodIllu.WithAlpha(0.0f);
        // Fades the god illustration's alpha from 0 to 1 over DELAY_BETWEEN_SENTENCES, and the
        // wait below lets that fade finish before the first sentence.
        LeanTween.value(dialogUI.CommentGodIllu.gameObject, (float a) => { dialogUI.CommentGodIllu.WithAlpha(a); }, 0.0f, 1.0f, DELAY_BETWEEN_SENTENCES);
        yield return new WaitForSeconds(DELAY_BETWEEN_SENTENCES);

        // Read all sentences
        for (int i = 0; i < dialog.sentences.Count; i++)
        {
            var sentence = dialog.sentences[i];
            // Every comment sentence goes to the single comment dialog box, whatever side the
            // sentence names.
            var dialogUi = dialogUI.CommentGodDialog;
            m_currentSentence = new SentenceRoutine();
            yield return GameSingleton.Instance.StartCoroutine(m_currentSentence.Execute(dialogUi, GameSingleton.GetText(sentence.TradKey), dialog.Blocking, sentence.Duration, sentence.Audio));
            if (i < dialog.sentences.Count - 1)
            {
                yield return new WaitForSeconds(DELAY_BETWEEN_SENTENCES);
            }
        }

        // Hide god illu and background
        LeanTween.value(dialogUI.CommentGodIllu.gameObject, (float a) => { dialogUI.CommentGodIllu.WithAlpha(a); }, 1.0f, 0.0f, DELAY_BETWEEN_SENTENCES);
        yield return new WaitForSeconds(0.2f);

        if (dialog.Blocking && background)
        {
            yield return GameSingleton.Instance.StartCoroutine(dialogUI.FocusGodBackground.CloseCoroutine());
        }

        m_currentSentence = null;
        dialogUI.CommentGodIllu.gameObject.SetActive(false);
        dialogUI.gameObject.SetActive(false);
        blocker.gameObject.SetActive(false);

        m_isPlaying = false;
    }
}
