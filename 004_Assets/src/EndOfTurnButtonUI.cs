using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The end-of-turn button of the local player's HUD: its label, whether it can be clicked, and two
/// looks driven by the animator: alert (the turn timer is running out) and waiting for click (no
/// card left in hand can be played).
/// </summary>
public class EndOfTurnButtonUI : MonoBehaviour
{
    private static readonly int AlertParameter = Animator.StringToHash("alert");
    private static readonly int WaitingForClickParameter = Animator.StringToHash("waitingForClick");

    [SerializeField]
    private Button m_button;
    [SerializeField]
    private Text m_text;
    [SerializeField]
    private Animator m_animator;

    private bool m_isAlert;
    private bool m_isWaitingForClick;

    public string Text
    {
        set { m_text.text = value; }
    }

    /// <summary>
    /// A button that cannot be clicked shows neither the alert nor the waiting look.
    /// </summary>
    public bool Interactable
    {
        get { return m_button.interactable; }
        set
        {
            m_button.interactable = value;
            UpdateAnimator();
        }
    }

    public bool IsAlert
    {
        set
        {
            m_isAlert = value;
            UpdateAnimator();
        }
    }

    public bool IsWaitingForClick
    {
        set
        {
            m_isWaitingForClick = value;
            UpdateAnimator();
        }
    }

    /// <summary>
    /// Shown for the player's turn, it can be clicked; hidden at its end (it starts the game not
    /// clickable).
    /// </summary>
    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
        Interactable = active;
    }

    public void AddListener(UnityAction call)
    {
        m_button.onClick.AddListener(call);
    }

    public void RemoveListener(UnityAction call)
    {
        m_button.onClick.RemoveListener(call);
    }

    private void UpdateAnimator()
    {
        if (m_animator != null && m_animator.isActiveAndEnabled)
        {
            bool interactable = m_button.interactable;
            m_animator.SetBool(AlertParameter, interactable && m_isAlert);
            m_animator.SetBool(WaitingForClickParameter, interactable && m_isWaitingForClick);
        }
    }
}
