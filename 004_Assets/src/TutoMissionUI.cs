using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tutorial mission popup (the goal of the fight); its next button raises OnNextClick.
/// </summary>
public class TutoMissionUI : AnimatedMenu
{
    [SerializeField]
    protected Button m_nextButton;

    public event Action OnNextClick;

    protected override void Awake()
    {
        base.Awake();
        m_nextButton.onClick.AddListener(() => { if (OnNextClick != null) OnNextClick(); });
    }
}
