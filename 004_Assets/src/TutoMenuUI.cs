using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial menu: the three tutorial fights, those done marked, and a play button that closes
/// the menu (the state then starts the next fight, or leaves the tutorial once they are done).
/// </summary>
public class TutoMenuUI : AbstractTutoUI
{
    [SerializeField]
    private Button m_playButton;

    [SerializeField]
    private GameObject[] m_fightDoneMarks = new GameObject[0];

    protected override void Awake()
    {
        base.Awake();
        m_playButton.onClick.AddListener(Close);
    }

    public override void Init(TutorialStep step)
    {
        int done = FightsDone(step);
        for (int i = 0; i < m_fightDoneMarks.Length; i++)
        {
            m_fightDoneMarks[i].SetActive(i < done);
        }
        base.Init(step);
    }

    /// <summary>
    /// Tuto1 and Tuto2 come before the first and second fights; each later step counts the fights
    /// behind it.
    /// </summary>
    private static int FightsDone(TutorialStep step)
    {
        if (step >= TutorialStep.Tuto3Complete) return 3;
        if (step >= TutorialStep.Tuto3) return 2;
        if (step >= TutorialStep.Tuto2) return 1;
        return 0;
    }
}
