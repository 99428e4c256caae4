using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;

/// <summary>
/// What the tutorial executors plug into the fight, and the tutorial screens.
/// </summary>
public partial class TutoManager
{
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

    /// <summary>
    /// The tutorial screens a tutorial fight loads (TutoPrepareFightState) and unloads (TutoEndFightState).
    /// </summary>
    public TutoUI Ui
    {
        get { return UICreator.Instance.GetUI<TutoUI>(ResourcesLoader.UIMenu.TutoUI); }
    }

    public DialogUI DialogUi
    {
        get { return UICreator.Instance.GetUI<DialogUI>(ResourcesLoader.UIMenu.TutoDialogUI); }
    }
}
