using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial hint bubble. One is shown at a time: Display puts the text next to a target, at the
/// point of the target given by pivot (0..1 on each axis) plus offset. A hint of lower priority
/// than the one shown is dropped; CloseCurrent closes the shown hint if its priority is at most
/// the given one. With the validate button shown, a click on it closes the hint and calls
/// onValidate.
/// </summary>
public class TutoTooltipUI : AnimatedMenu
{
    public enum Priority
    {
        LOW,
        NORMAL,
        HIGH
    }

    /// <summary>
    /// Values of DisplayParams.personalityType that name the screen showing the hint.
    /// </summary>
    public static class ScreenDisplayId
    {
        public const int MatchMakingTaining = 3;
    }

    /// <summary>
    /// parent: where the bubble goes (default: the top canvas); priority: its sibling index
    /// (int.MinValue leaves it last, drawn over the rest); personalityType: which character
    /// picture speaks (0 is the default one).
    /// </summary>
    public class DisplayParams
    {
        public Transform parent;
        public int priority;
        public int personalityType;

        public DisplayParams(Transform parent = null, int priority = int.MinValue, int personalityType = 0)
        {
            this.parent = parent;
            this.priority = priority;
            this.personalityType = personalityType;
        }
    }

    [SerializeField]
    private Text m_text;

    [SerializeField]
    private RectTransform m_bubble;

    [SerializeField]
    private Button m_validateButton;

    [SerializeField]
    private GameObject[] m_personalities = new GameObject[0];

    private static TutoTooltipUI s_instance;
    private static Priority s_currentPriority;

    private Action m_onValidate;

    public static void Display(string message, RectTransform target, Vector2 pivot, Vector2 offset, bool showValidateButton = false,
        Action onValidate = null, DisplayParams param = null, Priority priority = Priority.NORMAL)
    {
        if (s_instance != null && s_instance.IsOpen && s_currentPriority > priority)
        {
            return;
        }
        if (param == null)
        {
            param = new DisplayParams();
        }

        if (s_instance == null)
        {
            s_instance = UICreator.Instance.CreateUI<TutoTooltipUI>(ResourcesLoader.UIMenu.TutoTooltipUI, false, UICreator.CanvasLevel.Top);
        }
        s_currentPriority = priority;
        s_instance.Show(message, target, pivot, offset, showValidateButton, onValidate, param);
    }

    public static void CloseCurrent(Priority priority = Priority.HIGH, bool immediate = false)
    {
        if (s_instance == null || !s_instance.IsOpen || s_currentPriority > priority)
        {
            return;
        }
        s_instance.m_onValidate = null;
        if (immediate)
        {
            s_instance.gameObject.SetActive(false);
        }
        s_instance.Close();
    }

    protected override void Awake()
    {
        base.Awake();
        if (m_validateButton != null)
        {
            m_validateButton.onClick.AddListener(OnValidateClick);
        }
    }

    private void Show(string message, RectTransform target, Vector2 pivot, Vector2 offset, bool showValidateButton, Action onValidate, DisplayParams displayParams)
    {
        m_onValidate = onValidate;
        m_text.text = message;

        if (displayParams.parent != null)
        {
            transform.SetParent(displayParams.parent, false);
        }
        if (displayParams.priority != int.MinValue)
        {
            transform.SetSiblingIndex(displayParams.priority);
        }
        else
        {
            transform.SetAsLastSibling();
        }

        for (int i = 0; i < m_personalities.Length; i++)
        {
            m_personalities[i].SetActive(i == displayParams.personalityType);
        }
        if (m_validateButton != null)
        {
            m_validateButton.gameObject.SetActive(showValidateButton);
        }

        if (target != null)
        {
            Rect rect = target.rect;
            Vector3 anchor = target.TransformPoint(new Vector3(Mathf.Lerp(rect.xMin, rect.xMax, pivot.x), Mathf.Lerp(rect.yMin, rect.yMax, pivot.y), 0f));
            RectTransform bubble = m_bubble != null ? m_bubble : (RectTransform)transform;
            bubble.position = anchor + new Vector3(offset.x, offset.y, 0f);
        }
        Open();
    }

    private void OnValidateClick()
    {
        Action onValidate = m_onValidate;
        m_onValidate = null;
        Close();
        if (onValidate != null) onValidate();
    }
}
