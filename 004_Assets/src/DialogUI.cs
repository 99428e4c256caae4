/*
 * Holds the pieces of a dialog scene: a blocker button, a focus background, and the allied,
 * opponent and comment god dialogs with an illustration. It exposes them through getters for other
 * code to drive. Every time the object is enabled, all of these pieces are deactivated, so each
 * showing starts blank and the code using the getters must reactivate what it needs.
 */
using System.Diagnostics.CodeAnalysis;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class DialogUI : MonoBehaviourUI
{
    #region Inspector

    [SerializeField]
    [Header("Dialog")]
    protected Button m_blocker;

    [SerializeField]
    protected AnimatedMenu m_focusGodBackground;

    [SerializeField]
    protected GodDialogUI m_alliedDialog;

    [SerializeField]
    protected GodDialogUI m_opponentDialog;

    [SerializeField]
    [Header("Dialog")]
    private Image m_commentGodIllu;

    [SerializeField]
    private GodDialogUI m_commentDialog;

    /// <summary>
    /// Timing values are serialized for the inspector and protected for subclasses; nothing in this
    /// class reads them.
    /// </summary>
    [Header("Animation Timing")]
    [SerializeField]
    protected float m_timeWaitAfterFadeIn = 1;
    [SerializeField]
    protected float m_timeWaitBetweenSentences = 0.5f;
    [SerializeField]
    protected float m_timeWaitBeforeFadeOut = 1f;

    #endregion

    public Button Blocker { get { return m_blocker; } }
    public GodDialogUI AlliedDialog { get { return m_alliedDialog; } }
    public GodDialogUI OpponentDialog { get { return m_opponentDialog; } }
    public AnimatedMenu FocusGodBackground { get { return m_focusGodBackground; } }
    public Image CommentGodIllu { get { return m_commentGodIllu; } }
    public GodDialogUI CommentGodDialog { get { return m_commentDialog; } }

    /// <summary>
    /// Runs on every enable, not only the first, so reopening the dialog also resets it.
    /// </summary>
    private void OnEnable()
    {
        m_focusGodBackground.gameObject.SetActive(false);
        m_alliedDialog.gameObject.SetActive(false);
        m_opponentDialog.gameObject.SetActive(false);
        m_blocker.gameObject.SetActive(false);

        m_commentGodIllu.gameObject.SetActive(false);
        m_commentDialog.gameObject.SetActive(false);
    }
}
