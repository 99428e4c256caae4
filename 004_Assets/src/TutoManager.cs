using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// The scene's tutorial manager, whose hooks the tutorial executors fill (TutoManager.Hooks.cs);
/// they stay empty in other fights. Step and Block read the tutorial values the server sends.
/// </summary>
public partial class TutoManager : MonoBehaviour
{
    public static TutoManager Instance { get; private set; }

    public bool ActiveEndTurnButton = true;
    public bool IsInDialog;
    public bool ForceSecondaryTarget;

    public static TutorialStep Step(int step)
    {
        return (TutorialStep)step;
    }

    public static TutorialBlock Block(int block)
    {
        return (TutorialBlock)block;
    }

    protected void Awake()
    {
        Instance = this;
    }

    protected void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
