/*
 * Scripts the third tutorial match. It loads its dialogs from the "TutoData03" asset, hooks
 * coroutine handlers onto the tutorial manager and the singleton game executors, and switches
 * tooltips and UI parts on or off to pace what the player sees. Initialize must finish before any
 * handler fires, because the handlers read m_tutoData and start coroutines through the base
 * class's host object; Dispose removes the same subscriptions. The end-turn button stays inactive
 * until ten prism area effects have resolved. Object removal is handled in two steps: the before
 * step records whether the last Dofus fell and whose it was, and the after step plays the matching
 * dialog.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

public class Tuto3Executor : TutoExecutor
{
    /// <summary>
    /// End-turn clicks on turns numbered at or below this value go through CheckEndTurn, so with 0
    /// only turn 0 is checked; any later turn ends freely.
    /// </summary>
    private const int FORCE_PLAY_TURN_NUMBER = 0;

    /// <summary>
    /// One-shot flag: the AP reserve tooltip is shown only the first time the allied reserve
    /// reaches exactly one.
    /// </summary>
    private bool m_firstTimeApReserve = true;
    /// <summary>
    /// Stays true until the tenth prism area effect. While it is true, prism effects are counted
    /// and the column highlights are re-shown at each turn start where the count is still zero.
    /// </summary>
    private bool m_firstTimePrism = true;

    /// <summary>
    /// Turn number cached from the last StartOfTurnEvent and read by OnEndTurnClick.
    /// </summary>
    private int m_turn;
    /// <summary>
    /// Set together with m_isDofusMine only when a DofusView is removed, and read by
    /// OnAfterObjectRemoved; removing other objects leaves both fields as they were.
    /// </summary>
    private bool m_lastDofusDestroy;
    private bool m_isDofusMine;
    /// <summary>
    /// Number of prism area effects seen so far; it is only incremented while m_firstTimePrism
    /// holds.
    /// </summary>
    private int m_prismCount;

    private TutoExpandSpawnAreaHelper m_spawnAreaHelper;

    public override IEnumerator Initialize()
    {
        // Order matters: the base call creates the coroutine host that StartCoroutine needs, and
        // LoadData fills m_tutoData, which the spawn area helper and every dialog handler read.
        yield return base.Initialize();
        yield return LoadData("TutoData03");

        // events
        TutoManager.Instance.OnBeforeStartOfTurn += OnBeforeStartOfTurn;
        TutoManager.Instance.OnAfterPreparePlayground += OnAfterPreparePlayground;
        TutoManager.Instance.OnAfterPrepareDofus += OnAfterPrepareDofus;
        TutoManager.Instance.OnEndTurnClick += OnEndTurnClick;

        FightObjectRemovedExecutor.Instance.OnBeforeObjectRemoved += OnBeforeObjectRemoved;
        FightObjectRemovedExecutor.Instance.OnAfterObjectRemoved += OnAfterObjectRemoved;

        NewAOEExecutor.Instance.OnBeforeAOE += OnBeforeAOE;
        NewAOEExecutor.Instance.OnAfterAOE += OnAfterAOE;

        APReserveModifiedExecutor.Instance.OnAfterAPReserveModified += OnAfterAPReserveModified;

        CardToBePlayedExecutor.Instance.OnAfterPlayed += OnAfterCardPlayed;

        TurnStartedExecutor.Instance.OnAfterStart += OnAfterTurnStarted;
        TurnEndedExecutor.Instance.OnBeforeEnd += OnBeforeTurnEnd;

        // Created after LoadData, because Init copies the already-loaded m_tutoData reference.
        m_spawnAreaHelper = new TutoExpandSpawnAreaHelper();
        m_spawnAreaHelper.Init(m_tutoData);


        // Dispose removes this registration only when FrontGameUI still exists at teardown.
        OmgMain.FrontGameUI.CardAnimationController.AddEventAtEndOfStep(CardKeyLocation.OwnShow, CardKeyLocation.OwnShow, OnCardDrawIntroFinished);
        // tooltips
        OmgMain.MatchTooltipFactory.ShowAoeTooltips = true;
        OmgMain.MatchTooltipFactory.ShowDeckTooltips = false;
        OmgMain.MatchTooltipFactory.ShowTrophyTooltips = false;
        OmgMain.MatchTooltipFactory.ShowDofusTooltips = false;
        OmgMain.MatchTooltipFactory.ShowFightObjectTooltips = false;
        OmgMain.MatchTooltipFactory.ShowGodTooltips = false;
        OmgMain.MatchTooltipFactory.ShowSummonCardTooltips = true;
        OmgMain.MatchTooltipFactory.ShowSummonMovementTooltips = true;

        // Reactivated in OnAfterAOE once ten prism effects have resolved; until then end-turn
        // clicks are also checked by OnEndTurnClick.
        TutoManager.Instance.ActiveEndTurnButton = false;
        TutoManager.Instance.Ui.EnableSummonTooltip = false;
        TutoManager.Instance.Ui.EnableCardTooltip = false;

        // ui
        OmgMain.FrontGameUI.ShowBonusPa = false;
        OmgMain.FrontGameUI.ShowTimer = false;
        OmgMain.FrontGameUI.ShowTurnFeedback = false;
    }

    public override void Dispose()
    {
        // The base call runs first, stopping this executor's running coroutines and destroying
        // their host before the handlers are detached.
        base.Dispose();

        TutoManager.Instance.OnBeforeStartOfTurn -= OnBeforeStartOfTurn;
        TutoManager.Instance.OnAfterPreparePlayground -= OnAfterPreparePlayground;
        TutoManager.Instance.OnAfterPrepareDofus -= OnAfterPrepareDofus;
        TutoManager.Instance.OnEndTurnClick -= OnEndTurnClick;

        FightObjectRemovedExecutor.Instance.OnBeforeObjectRemoved -= OnBeforeObjectRemoved;
        FightObjectRemovedExecutor.Instance.OnAfterObjectRemoved -= OnAfterObjectRemoved;

        NewAOEExecutor.Instance.OnBeforeAOE -= OnBeforeAOE;
        NewAOEExecutor.Instance.OnAfterAOE -= OnAfterAOE;

        APReserveModifiedExecutor.Instance.OnAfterAPReserveModified -= OnAfterAPReserveModified;

        CardToBePlayedExecutor.Instance.OnAfterPlayed -= OnAfterCardPlayed;

        TurnStartedExecutor.Instance.OnAfterStart -= OnAfterTurnStarted;
        TurnEndedExecutor.Instance.OnBeforeEnd -= OnBeforeTurnEnd;

        // Detaches the helper from the spawn area expansion events.
        m_spawnAreaHelper.Dispose();

        // The front UI may already be gone at teardown, so the animation callback is only removed
        // when it still exists.
        if (OmgMain.FrontGameUI != null)
        {
            OmgMain.FrontGameUI.CardAnimationController.RemoveEventAtEndOfStep(CardKeyLocation.OwnShow, CardKeyLocation.OwnShow, OnCardDrawIntroFinished);
        }
    }

    private IEnumerator OnAfterPreparePlayground()
    {
        yield return GameSingleton.Instance.StartCoroutine((new DialogRoutine()).Execute(m_tutoData.DialogsDictionary["Beginning"]));

        yield break;
    }

    private IEnumerator OnAfterPrepareDofus()
    {
         // Splits the board's Dofuses by owner. The count of allied non-fake Dofuses decides how
         // many opponent Dofuses reveal a real type. For example, with 2 allied real Dofuses and 3
         // opponent Dofuses, getRandomDofusList(2, 3) returns one Fake and two distinct real types
         // in random order, and opponent Dofus i shows entry i.
         var opponentDofus = OmgMain.Playground.Board.Dofuses.Where(d => !d.IsMine).ToList();
         var alliedDofus = OmgMain.Playground.Board.Dofuses.Where(d => d.IsMine).ToList();

         var nbTrueDofus = OmgMain.Playground.Board.Dofuses.Count(d => d.Type != DofusType.Fake && d.IsMine);

         var dofusList = getRandomDofusList(nbTrueDofus, opponentDofus.Count);

         yield return RevealDofus(opponentDofus, dofusList);

        yield return StartCoroutine((new DialogRoutine()).Execute(m_tutoData.DialogsDictionary["DofusShow"]));
        yield return StartCoroutine((new DialogRoutine()).Execute(m_tutoData.DialogsDictionary["DofusShuffle"]));

        // HideDofus resets the opponent types to Fake. The opponent shuffle is started without
        // waiting, so both rows move together while only the allied shuffle is awaited.
        yield return HideDofus(opponentDofus);
        StartCoroutine(ShuffleDofus(opponentDofus.ToArray()));
        yield return StartCoroutine(ShuffleDofus(alliedDofus.ToArray()));
    }

    private IEnumerator OnAfterTurnStarted(TurnStartedEvent evt)
    {
        // Runs at every turn start until the first prism is counted, highlighting columns 1 and 8
        // across all playable lines. The coordinates are mirrored when the iso world is reversed.
        if (m_firstTimePrism && m_prismCount == 0)
        {
            yield return StartCoroutine((new DialogRoutine()).Execute(m_tutoData.DialogsDictionary["BeforePrism"]));

            var cells = new List<CardTargetLocationPlayable>();
            for (var i = 0; i < 2; ++i)
            {
                for (var j = 0; j < Board.LineCount - IsoWorld.lineCountOffset; ++j)
                {
                    var coord = new Coords(i == 0 ? 1 : 8, j);
                    if (IsoWorld.reversed) coord = IsoWorld.GetReversedCoords(coord);
                    cells.Add(new CardTargetCell(coord));
                }
            }
            OmgMain.MatchTooltipFactory.CreateTargetHighlights(cells, CardTargetHighlightType.Target);
            yield return new WaitForSeconds(1f);
        }
    }

    private IEnumerator OnBeforeTurnEnd(TurnEndedEvent evt)
    {
        // Adds a one-second pause before each opponent turn ends; allied turns end without delay.
        if (evt.ConcernedFighter == OmgMain.FightInfo.Opponent.Index)
        {
            yield return new WaitForSeconds(1f);
        }
    }

    private IEnumerator OnBeforeAOE(NewAOEEvent evt)
    {
        yield break;
    }

    private IEnumerator OnAfterAOE(NewAOEEvent evt)
    {
        // The cast to AoeCardData is only reached for cards whose type is Aoe.
        var tradingCardAsset = GameSingleton.Instance.GetTradingCard((TradingCardId)evt.TradingCardId);
        if (tradingCardAsset.CardType == CardType.Aoe)
        {
            var data = (AoeCardData)tradingCardAsset.CardData;
            if (m_firstTimePrism && data.AoeType == AoeType.Prism)
            {
                // On the tenth prism the flag is cleared, so counting stops. The unlock sequence
                // then runs in order: wait, show bonus PA, play the AfterPrism dialog, clear the
                // highlights, show the mission panel, play the allied turn feedback, and finally
                // enable the end-turn button.
                m_prismCount++;
                if (m_prismCount >= 10)
                {
                    m_firstTimePrism = false;

                    yield return new WaitForSeconds(1f);

                    OmgMain.FrontGameUI.ShowBonusPa = true;

                    yield return StartCoroutine((new DialogRoutine()).Execute(m_tutoData.DialogsDictionary["AfterPrism"]));

                    OmgMain.MatchTooltipFactory.ClearTargetHighlights(CardTargetHighlightType.Target);

                    yield return StartCoroutine((new MissionRoutine()).Execute(TutoManager.Instance.Ui.Mission3, 10f));

                    OmgMain.FrontGameUI.ShowTurnFeedback = true;
                    yield return OmgMain.FrontGameUI.PlayTurnFeedback(FightSide.Allied);
                    OmgMain.FrontGameUI.EndOfTurnButton.SetActive(true);

                    TutoManager.Instance.ActiveEndTurnButton = true;
                }
            }
        }
    }

    private IEnumerator OnAfterAPReserveModified(APReserveModifiedEvent evt)
    {
        // Once the reserve tooltip has been shown, every later reserve change returns here at
        // once.
        if (!m_firstTimeApReserve)
            yield break;

        var side = OmgMain.FightInfo.GetSide(evt.FightObject);
        if (side == FightSide.Allied)
        {
            if (evt.Value.ValueAfter == 1) // emty -> one
            {
                yield return new WaitForSeconds(0.5f);

                // The tooltip is started without waiting, so the handler ends right after the
                // half-second pause.
                StartCoroutine(new TooltipRoutine().Execute(
                    OmgMain.FrontGameUI.AlliedInfo.PaReserveCardView,
                    GameSingleton.GetText(i18nTextKey.TOOLTIP_RESERVE_BUTTON_PA),
                    true
                ));

                // The flag is only cleared after the tooltip starts, so reserve changes to other
                // values keep the check open.
                m_firstTimeApReserve = false;
            }
        }
    }
    
    private IEnumerator OnBeforeStartOfTurn(StartOfTurnEvent msg)
    {
        m_turn = msg.Turn;
        yield break;
    }

    private bool OnEndTurnClick()
    {
        // For example, on turn 0 the result comes from CheckEndTurn; on turn 1 or later it is
        // always true.
        if (m_turn > FORCE_PLAY_TURN_NUMBER)
            return true;

        return CheckEndTurn();
    }

    private IEnumerator OnAfterCardPlayed(CardToBePlayedEvent evt)
    {
        // Gives a one-second pause after each card the opponent plays.
        if (evt.ConcernedFighter == OmgMain.FightInfo.Opponent.Index)
        {
            yield return new WaitForSeconds(1f); 
        }
    }

    private IEnumerator OnBeforeObjectRemoved(FightObjectRemovedEvent evt)
    {
        // The view is read in the before step and the results kept in fields, because the after
        // step only receives the event.
        var fightObject = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
        if (fightObject is DofusView)
        {
            // The removal counts as the match-ending one only when a LastDofusDestroyedEvent is
            // among its triggered events.
            m_lastDofusDestroy = evt.TriggeredEvents.Any(e => e is LastDofusDestroyedEvent);
            m_isDofusMine = (fightObject as DofusView).IsMine;
        }
        yield break;
    }

    private IEnumerator OnAfterObjectRemoved(FightObjectRemovedEvent evt)
    {
        // Plays the "Loose" dialog when the destroyed Dofus was allied and the "Win" dialog
        // otherwise, then waits one second.
        if (m_lastDofusDestroy)
        {
            if (m_isDofusMine)
            {
                yield return StartCoroutine((new DialogRoutine()).Execute(m_tutoData.DialogsDictionary["Loose"]));
            }
            else
            {
                yield return StartCoroutine((new DialogRoutine()).Execute(m_tutoData.DialogsDictionary["Win"]));
            }

            yield return new WaitForSeconds(1f);
        }
    }

    private IEnumerator OnCardDrawIntroFinished(CardView cardView) //permet de savoir quand une carte a fini de descendre de la main du joueur pour la 1ere fois
    {
        yield break;
    }

}
