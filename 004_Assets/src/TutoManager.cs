using System;
using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.data;
using UnityEngine;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;

/// <summary>
/// Hooks of the running tutorial fight, filled by the tutorial executors; Instance is null outside
/// a tutorial. Step and Block read the tutorial values the server sends.
/// </summary>
public class TutoManager : MonoBehaviour
{
    [SerializeField] protected TutoUI m_ui;
    [SerializeField] protected DialogUI m_dialogUi;

    public static TutoManager Instance { get; private set; }

    public Func<StartOfTurnEvent, IEnumerator> OnBeforeStartOfTurn;
    public Func<StartOfTurnEvent, IEnumerator> OnAfterStartOfTurn;
    public Func<IEnumerator> OnAfterPreparePlayground;
    public Func<IEnumerator> OnBeforePrepareDofus;
    public Func<IEnumerator> OnAfterPrepareDofus;

    /// <summary>
    /// True when the tutorial handled the click itself.
    /// </summary>
    public Func<bool> OnEndTurnClick;

    /// <summary>
    /// True when the tutorial refuses the card's drop.
    /// </summary>
    public Func<CardView, bool> LockOnCardDragEnd;

    public Action<List<ICardInstance>, List<UnknownCardInstance>> OnMulliganTerminated;

    public bool ActiveEndTurnButton = true;
    public bool IsInDialog;
    public bool ForceSecondaryTarget;

    public TutoUI Ui
    {
        get { return m_ui; }
    }

    public DialogUI DialogUi
    {
        get { return m_dialogUi; }
    }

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
