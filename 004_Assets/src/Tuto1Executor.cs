/*
 * Runs the first scripted tutorial match by hooking the game's event executors and the tutorial
 * manager, then reacting to each event according to the current turn number. Initialize loads the
 * tutorial data, subscribes every handler and narrows the visible UI and tooltips; Dispose removes
 * the same handlers. Handlers record the ids of summons and the Tofu's position as they appear,
 * and later turns use those values to point hands at the right card or summon and to refuse wrong
 * drops. Dialogs go through StartDialogRoutine, which keeps one current DialogRoutine so the
 * start-of-turn hook can wait for it to finish.
 */
using UnityEngine.Video;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using GAF;
using Pelnerix.Core;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using UnityEngine;

public class Tuto1Executor : TutoExecutor
{
    /// <summary>
    /// Turn number taken from the last StartOfTurnEvent; every turn-specific branch below compares
    /// against it.
    /// </summary>
    private int m_turn;
    /// <summary>
    /// Reset to 0 at each turn start and incremented on every card move of either fighter;
    /// OnEndTurnClick returns false while it is still 0.
    /// </summary>
    private int m_turnDrawCount;

    /// <summary>
    /// True until the first summon move completes, so the movement explanation tooltip precedes
    /// only that first move.
    /// </summary>
    private bool m_firstTimeSummonMove = true;
    /// <summary>
    /// Both flags are captured in OnBeforeObjectRemoved when a Dofus is removed and read in
    /// OnAfterObjectRemoved to choose the Win or Loose dialog.
    /// </summary>
    private bool m_lastDofusDestroy;
    private bool m_isDofusMine;

    /// <summary>
    /// Makes the movement-points explanation in OnAfterSummon run at most once.
    /// </summary>
    private bool m_hasShownMovementTooltip;

    /// <summary>
    /// Fight object ids recorded by OnAfterSummon: Tristepin on allied turn 2, Sacrieur, Bouftou
    /// and Goule on opponent turns 2, 3 and 4.
    /// </summary>
    private int m_tristepinId;
    private int m_sacrieurId;
    private int m_bouftouId;
    private int m_gouleId;

    /// <summary>
    /// Cell where the opponent summoned the Tofu on turn 1; the turn-1 target filter and drag lock
    /// accept only cells in its row.
    /// </summary>
    private Coords m_tofuCoord;

    /// <summary>
    /// Arrow shown during a summon move; created in OnBeforeSummonMove and released in
    /// OnAfterSummonMove or when the next move replaces it.
    /// </summary>
    private MovementTooltip m_moveTooltip;

    /// <summary>
    /// Dialog last started through StartDialogRoutine; stopped when a new one starts and polled by
    /// OnBeforeStartOfTurn.
    /// </summary>
    private DialogRoutine m_currentDialog;

    public Tuto1Executor()
    {
    }

    public override IEnumerator Initialize()
    {
        yield return base.Initialize();

        // Loads the data named TutoData01; the dialog lookups below read from
        // m_tutoData.DialogsDictionary by name.
        yield return LoadData("TutoData01");

        TutoManager.Instance.OnBeforeStartOfTurn += OnBeforeStartOfTurn;
        TutoManager.Instance.OnAfterPreparePlayground += OnAfterPreparePlayground;
        TutoManager.Instance.OnAfterPrepareDofus += OnAfterPrepareDofus;

        TutoManager.Instance.OnEndTurnClick += OnEndTurnClick;

        TutoManager.Instance.LockOnCardDragEnd += LockOnCardDragEnd;

        CardMovedExecutor.Instance.OnBeforeMove += OnBeforeCardMove;
        CardMovedExecutor.Instance.OnAfterMove += OnAfterCardMove;

        FightObjectMovedExecutor.Instance.OnBeforeMove += OnBeforeSummonMove;
        FightObjectMovedExecutor.Instance.OnAfterMove += OnAfterSummonMove;

        NewSummonExecutor.Instance.OnAfterSummon += OnAfterSummon;

        CardToBePlayedExecutor.Instance.OnBeforePlayed += OnBeforeCardPlayed;
        CardToBePlayedExecutor.Instance.OnAfterPlayed += OnAfterCardPlayed;

        FightObjectRemovedExecutor.Instance.OnBeforeObjectRemoved += OnBeforeObjectRemoved;
        FightObjectRemovedExecutor.Instance.OnAfterObjectRemoved += OnAfterObjectRemoved;

        TurnEndedExecutor.Instance.OnBeforeEnd += OnBeforeTurnEnd;

        OmgMain.Playground.Board.OnMousePhysicalTargetChanged += OnMousePhysicalTargetChanged;

        // Only AoE and summon-card tooltips stay on; deck, trophy, Dofus, fight-object, god and
        // summon-movement tooltips are hidden for this tutorial.
        OmgMain.MatchTooltipFactory.ShowAoeTooltips = true;
        OmgMain.MatchTooltipFactory.ShowDeckTooltips = false;
        OmgMain.MatchTooltipFactory.ShowTrophyTooltips = false;
        OmgMain.MatchTooltipFactory.ShowDofusTooltips = false;
        OmgMain.MatchTooltipFactory.ShowFightObjectTooltips = false;
        OmgMain.MatchTooltipFactory.ShowGodTooltips = false;
        OmgMain.MatchTooltipFactory.ShowSummonCardTooltips = true;
        OmgMain.MatchTooltipFactory.ShowSummonMovementTooltips = false;

        OmgMain.CardTargetValidator.RemoveAllFilters();

        // End-turn stays inactive here; the summon, attack-gain and damage handlers re-enable the
        // EndOfTurnButton once the player has done the turn's expected action.
        TutoManager.Instance.ActiveEndTurnButton = false;

        TutoManager.Instance.Ui.EnableSummonTooltip = false;
        TutoManager.Instance.Ui.SummonTooltip.ShowName = true;
        TutoManager.Instance.Ui.SummonTooltip.ShowAttack = true;
        TutoManager.Instance.Ui.SummonTooltip.ShowLife = true;
        TutoManager.Instance.Ui.SummonTooltip.ShowArmor = false;

        TutoManager.Instance.Ui.EnableCardTooltip = true;
        TutoManager.Instance.Ui.CardTooltip.ShowAttack = true;
        TutoManager.Instance.Ui.CardTooltip.ShowCost = false;
        TutoManager.Instance.Ui.CardTooltip.ShowLife = true;
        TutoManager.Instance.Ui.CardTooltip.ShowMovement = true;

        OmgMain.FrontGameUI.ShowBonusPa = false;
        OmgMain.FrontGameUI.ShowGraveyard = false;
        OmgMain.FrontGameUI.ShowHistory = false;
        OmgMain.FrontGameUI.ShowTimer = false;
    }

    public override void Dispose()
    {
        // Removes each handler Initialize subscribed; the board handler is removed only while
        // OmgMain.Playground still exists.
        base.Dispose();

        TutoManager.Instance.OnBeforeStartOfTurn -= OnBeforeStartOfTurn;
        TutoManager.Instance.OnAfterPreparePlayground -= OnAfterPreparePlayground;
        TutoManager.Instance.OnAfterPrepareDofus -= OnAfterPrepareDofus;

        TutoManager.Instance.OnEndTurnClick -= OnEndTurnClick;

        TutoManager.Instance.LockOnCardDragEnd -= LockOnCardDragEnd;

        CardMovedExecutor.Instance.OnBeforeMove -= OnBeforeCardMove;
        CardMovedExecutor.Instance.OnAfterMove -= OnAfterCardMove;

        FightObjectMovedExecutor.Instance.OnBeforeMove -= OnBeforeSummonMove;
        FightObjectMovedExecutor.Instance.OnAfterMove -= OnAfterSummonMove;

        NewSummonExecutor.Instance.OnAfterSummon -= OnAfterSummon;

        CardToBePlayedExecutor.Instance.OnBeforePlayed -= OnBeforeCardPlayed;
        CardToBePlayedExecutor.Instance.OnAfterPlayed -= OnAfterCardPlayed;

        FightObjectRemovedExecutor.Instance.OnBeforeObjectRemoved -= OnBeforeObjectRemoved;
        FightObjectRemovedExecutor.Instance.OnAfterObjectRemoved -= OnAfterObjectRemoved;

        TurnEndedExecutor.Instance.OnBeforeEnd -= OnBeforeTurnEnd;

        OmgMain.CardTargetValidator.RemoveAllFilters();
        if (OmgMain.Playground != null)
        {
            OmgMain.Playground.Board.OnMousePhysicalTargetChanged -= OnMousePhysicalTargetChanged;
        }
    }


    #region Dialog

    private IEnumerator OnAfterPreparePlayground()
    {
        yield return StartDialogRoutine("Beginning");
    }

    private IEnumerator OnAfterPrepareDofus()
    {
        // First allied Dofus whose type is not Fake, and the first opponent Dofus; First throws if
        // either is absent. The two tooltips and the mission banner run one after another because
        // each is awaited.
        var alliedDofus = OmgMain.Playground.Board.Dofuses.First(d => d.Type != DofusType.Fake && d.IsMine);
        var opponentDofus = OmgMain.Playground.Board.Dofuses.First(d => !d.IsMine);

        yield return StartCoroutine(new TooltipRoutine().Execute(
            GameSingleton.GetText(i18nTextKey.TUTO_01_DOFUS_MINE), alliedDofus, TooltipFactory.TooltipUISide.Top, 8f));

        yield return StartCoroutine(new TooltipRoutine().Execute(
            GameSingleton.GetText(i18nTextKey.TUTO_01_DOFUS_OPPONENT), opponentDofus, TooltipFactory.TooltipUISide.Bottom, 8f));


        yield return StartCoroutine(
            new MissionRoutine().Execute(TutoManager.Instance.Ui.Mission1, 10f)
            );
    }

    #endregion



    private bool OnEndTurnClick()
    {
        // Returns false until a card move has been counted this turn; after that the result comes
        // from the base CheckEndTurn.
        if (m_turnDrawCount == 0) return false;

        return CheckEndTurn();
    }

    private IEnumerator OnBeforeTurnEnd(TurnEndedEvent evt)
    {
        // Adds a one-second pause only when the opponent's turn ends.
        if (evt.ConcernedFighter == OmgMain.FightInfo.Opponent.Index)
        {
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Returns true whenever a corrective tooltip is shown and on turn 4 for any summon other than
    /// the Goule; every other case returns false. Example: on turn 3, dropping on the Tristepin
    /// gives false, dropping on the Sacrieur shows DONT_BOOST_SACRIEUR and gives true.
    /// </summary>
    private bool LockOnCardDragEnd(CardView cardView)
    {
        // On cherche CellView du lock round particulier au tuto
        var cardTgt = OmgMain.Playground.Board.CurrentMouseTarget;
        // Drops outside a cell, including no target, are not handled here.
        if (cardTgt == null || !cardTgt.IsCell)
        {
            return false;
        }

        var target = ((CardTargetCell)cardTgt).Coords;

        if (m_turn == 1)
        {

            // Turn 1: only the Tofu's row is accepted; a tile at y 1 with the Tofu at y 2 shows
            // the retry tooltip at that tile.
            if (target.y != m_tofuCoord.y)
            {
                StartCoroutine(new TooltipRoutine().Execute(
                    GameSingleton.GetText(i18nTextKey.TUTO_01_RETRY_FRONT_OF_TOFU),
                    IsoWorld.IsoToWorld(target.ToVector()), TooltipFactory.TooltipUISide.Top, 3f, false)
                );
                return true;
            }
        }
        else if (m_turn == 3)
        {
            // Turn 3: the drop must hit a summon; the Tristepin is the only one accepted.
            var fightObject = OmgMain.Playground.Board.GetFightObjectAt(target);
            if (!fightObject.HasValue || !(fightObject.Value is SummonController))
            {
                return false;
            }
            var summon = fightObject.Value as SummonController;
            if (summon.Id == m_tristepinId)
            {
                return false;
            }
            StartCoroutine(new TooltipRoutine().Execute(
                GameSingleton.GetText(i18nTextKey.TUTO_01_DONT_BOOST_SACRIEUR),
                summon, TooltipFactory.TooltipUISide.Top, 3f, false));
            return true;
        }
        else if (m_turn == 4)
        {
            // Turn 4: only the Goule is accepted; the Bouftou and Tristepin get their own tooltip,
            // other summons are refused without one.
            var fightObject = OmgMain.Playground.Board.GetFightObjectAt(target);
            if (!fightObject.HasValue || !(fightObject.Value is SummonController))
            {
                return false;
            }
            var summon = fightObject.Value as SummonController;
            if (summon.Id == m_gouleId)
            {
                return false;
            }
            if (summon.Id == m_bouftouId)
            {
                StartCoroutine(new TooltipRoutine().Execute(
                    GameSingleton.GetText(i18nTextKey.TUTO_01_DONT_BLAST_BOUFTOU),
                    summon, TooltipFactory.TooltipUISide.Top, 3f, false));
            }
            if (summon.Id == m_tristepinId)
            {
                StartCoroutine(new TooltipRoutine().Execute(
                    GameSingleton.GetText(i18nTextKey.TUTO_01_DONT_BLAST_TRISTEPIN),
                    summon, TooltipFactory.TooltipUISide.Top, 3f, false));
            }
            return true;
        }

        return false;
    }

    #region Executors

    private IEnumerator OnBeforeStartOfTurn(StartOfTurnEvent msg)
    {
        // Waits frame by frame until the tracked dialog stops playing, so the turn number and draw
        // count change only after it ends.
        if (m_currentDialog != null)
            while (m_currentDialog.IsPlaying)
                yield return null;


        m_turn = msg.Turn;
        m_turnDrawCount = 0;

        // Turn 1 restricts playable cells to the Tofu's row; every later turn removes all filters
        // again.
        if (m_turn == 1)
        {
            OmgMain.CardTargetValidator.AddCellFilter(CardTargetFilter);
        }
        else
        {
            OmgMain.CardTargetValidator.RemoveAllFilters();
        }
        yield break;
    }

    /// <summary>
    /// Lazily yields only the input cells whose y equals the Tofu's y, in input order; with the
    /// Tofu at (5,2), (3,2) is kept and (3,1) dropped.
    /// </summary>
    private IEnumerable<CardTargetLocationPlayable> CardTargetFilter(IEnumerable<CardTargetLocationPlayable> input)
    {
        foreach (var entry in input)
        {
            //We know all cards are cell
            var cell = (CardTargetCell)entry;
            if (cell.Coords.y == m_tofuCoord.y)
                yield return entry;
        }
        yield break;
    }

    private IEnumerator OnBeforeCardMove(CardMovedEvent evt)
    {
        // Converts both locations to the local player's point of view, so OwnPile to OwnHand below
        // means the allied fighter drawing.
        var from = CardMovedExecutor.RelativeToMe((CardLocation)evt.CardLocationFrom, evt.ConcernedFighter);
        var to = CardMovedExecutor.RelativeToMe((CardLocation)evt.CardLocationTo, evt.ConcernedFighter);

        // Only an allied draw triggers a dialog, chosen by turn: 1, 3 and 4 each have one, turn 2
        // has none here.
        if (evt.ConcernedFighter == OmgMain.FightInfo.Allied.Index
            && from == CardLocation.OwnPile
            && to == CardLocation.OwnHand)
        {
            if (m_turn == 1)
            {
                yield return StartDialogRoutine("Before Draw Pioussin");
                // For Pioussin we don't wait the end of the animation
                yield return new WaitForSeconds(2);
            }
            else if (m_turn == 3)
            {
                yield return StartDialogRoutine("Before Draw Boost Spell");
            }
            else if (m_turn == 4)
            {
                yield return new WaitForSeconds(1);
                yield return StartDialogRoutine("Before Draw Blast Spell");
            }
        }
    }

    private IEnumerator OnAfterCardMove(CardMovedEvent evt)
    {
        var from = CardMovedExecutor.RelativeToMe((CardLocation)evt.CardLocationFrom, evt.ConcernedFighter);
        var to = CardMovedExecutor.RelativeToMe((CardLocation)evt.CardLocationTo, evt.ConcernedFighter);

        // Counted before the fighter test, so opponent moves and non-draw moves also raise the
        // count.
        ++m_turnDrawCount;

        if (evt.ConcernedFighter == OmgMain.FightInfo.Allied.Index
            && from == CardLocation.OwnPile
            && to == CardLocation.OwnHand)
        {
            if (m_turn == 1)
            {
                yield return StartDialogRoutine("After Draw Pioussin");
                // After each allied draw a hand points at the drawn card; on turns 3 and 4 a
                // second hand points at the summon the card is meant for, using the ids recorded
                // earlier.
                putHandOnCard(evt.Card);
            }
            else if (m_turn == 2)
            {
                yield return StartDialogRoutine("After Draw Tristepin");
                putHandOnCard(evt.Card);
            }
            else if (m_turn == 3)
            {
                putHandOnCard(evt.Card);
                putHandOnSummon(OmgMain.Playground.Board.GetFightObject(m_tristepinId) as SummonController);
            }
            else if (m_turn == 4)
            {
                putHandOnCard(evt.Card);
                putHandOnSummon(OmgMain.Playground.Board.GetFightObject(m_gouleId) as SummonController);
            }
        }
    }

    private IEnumerator OnBeforeCardPlayed(CardToBePlayedEvent evt)
    {
        // Opponent plays on turns 2 and 4 are preceded by their dialog.
        if (evt.ConcernedFighter == OmgMain.FightInfo.Opponent.Index)
        {
            if (m_turn == 2)
            {
                yield return StartDialogRoutine("Before Play Sacrieur");
            }
            else if (m_turn == 4)
            {
                yield return StartDialogRoutine("Before Play Goule");
            }
        }
    }

    private IEnumerator OnAfterCardPlayed(CardToBePlayedEvent evt)
    {
        if (evt.ConcernedFighter == OmgMain.FightInfo.Allied.Index)
        {
            // Installs a handler for the expected follow-up: attack gain on turn 3, damage on turn
            // 4. Each handler removes itself on its first call.
            if (m_turn == 3)
            {
                AttackGainedExecutor.Instance.OnAfterAttackGain += PlayerBoostDammage;
            }
            else if (m_turn == 4)
            {
                DamageExecutor.Instance.OnAfterDamage += PlayerSpellDammage;
            }

            // Runs once when the current execution tree finishes, then unsubscribes; ends the turn
            // automatically when HasPlayableCardsInHand reports no playable card.
            GameEventLogicExecutor.Current.OnAfterExecution += OnExecutionTreeComplete;
        }
        else
        {
            // Opponent card plays get a one-second pause after them.
            yield return new WaitForSeconds(1);
        }
    }

    private IEnumerator OnExecutionTreeComplete()
    {
        GameEventLogicExecutor.Current.OnAfterExecution -= OnExecutionTreeComplete;
        if (!HasPlayableCardsInHand())
        {
            yield return new EndTurnRoutine().Execute();
        }
    }

    private IEnumerator OnAfterSummon(NewSummonEvent evt)
    {
        if (evt.OwnerFighter == OmgMain.FightInfo.Allied.Index)
        {
            if (m_turn == 1)
            {
                // Turn 1: after the Pioussin appears, a tooltip is shown on it and then the
                // end-turn button is enabled.
                SummonController pioussin = (SummonController)OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
                yield return new WaitForSeconds(1.5f);
                yield return StartCoroutine(new TooltipRoutine().Execute(
                    GameSingleton.GetText(i18nTextKey.TUTO_01_SUMMON_SICKNESS),
                    pioussin, TooltipFactory.TooltipUISide.Top, 8f
                ));

                OmgMain.FrontGameUI.EndOfTurnButton.SetActive(true);
            }
            else if (m_turn == 2)
            {
                // Turn 2: stores the Tristepin's id for the turn-3 and turn-4 hand pointers and
                // drag checks, and runs the movement explanation only the first time.
                m_tristepinId = evt.ConcernedFightObject;
                yield return StartDialogRoutine("After Play Tristepin");

                if (!m_hasShownMovementTooltip)
                {
                    yield return new WaitForSeconds(1);
                    SummonController summon = (SummonController)OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
                    yield return ExplainMovementTooltip(summon.FightSide, summon.MovementPoints, summon.Coords);
                    m_hasShownMovementTooltip = true;
                }

                OmgMain.FrontGameUI.EndOfTurnButton.SetActive(true);
            }
        }
        else
        {
            if (m_turn == 1)
            {
                // Opponent summons: the turn-1 Tofu's cell and the ids of later summons are stored
                // for the drop checks and the Sacrieur kill dialog.
                m_tofuCoord = evt.Where;

                yield return StartDialogRoutine("After Play Tofu");
            }
            if (m_turn == 2)
            {
                m_sacrieurId = evt.ConcernedFightObject;
            }
            if (m_turn == 3)
            {
                m_bouftouId = evt.ConcernedFightObject;
            }
            else if (m_turn == 4)
            {
                m_gouleId = evt.ConcernedFightObject;
            }
        }
    }

    private IEnumerator OnBeforeSummonMove(FightObjectMovedEvent evt)
    {
        // Create arrow on the summon which is moving
        if (m_firstTimeSummonMove)
        {
            // The SUMMON_MOVEMENT tooltip runs only before the first move and is awaited before
            // the arrow appears.
            yield return StartCoroutine(new TooltipRoutine().Execute(
                GameSingleton.GetText(i18nTextKey.TUTO_01_SUMMON_MOVEMENT),
                OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject) as SummonController,
                TooltipFactory.TooltipUISide.Top, 8f
            ));
        }

        // An arrow left from an earlier move is released before a new one is created for this
        // event.
        if (m_moveTooltip != null)
        {
            m_moveTooltip.Release();
        }
        m_moveTooltip = OmgMain.MatchTooltipFactory.CreateMovementArrowTooltip(evt);
        yield return new WaitForSeconds(0.5f);
    }

    private IEnumerator OnAfterSummonMove(FightObjectMovedEvent evt)
    {
        if (m_firstTimeSummonMove)
            m_firstTimeSummonMove = false;

        if (m_moveTooltip != null)
        {
            // Clears the arrow, waits half a second, then releases it and resets the field so
            // OnBeforeSummonMove does not release it again.
            m_moveTooltip.Clear(true);
            yield return new WaitForSeconds(0.5f); // Wait for the tooltip to hide nicely
            m_moveTooltip.Release();
            m_moveTooltip = null;
        }
    }

    private IEnumerator OnBeforeObjectRemoved(FightObjectRemovedEvent evt)
    {
        FightObject fightObject = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);

        // Captured before removal: whether the removal also triggered a LastDofusDestroyedEvent
        // and which side owned the Dofus.
        if (fightObject is DofusView)
        {
            m_lastDofusDestroy = evt.TriggeredEvents.Any(e => e is LastDofusDestroyedEvent);
            m_isDofusMine = (fightObject as DofusView).IsMine;
        }

        yield break;
    }

    private IEnumerator OnAfterObjectRemoved(FightObjectRemovedEvent evt)
    {
        // Killing the Sacrieur plays its dialog and a two-second pause, before the win/loss check.
        if (evt.Killed && m_sacrieurId == evt.ConcernedFightObject)
        {
            yield return StartDialogRoutine("After Kill Sacrieur");
            yield return new WaitForSeconds(2);
        }

        // The destroyed last Dofus decides the ending: the player's own gives Loose, the
        // opponent's gives Win.
        if (m_lastDofusDestroy)
        {
            if (m_isDofusMine)
                yield return StartDialogRoutine("Loose");
            else
                yield return StartDialogRoutine("Win");

            yield return new WaitForSeconds(1);
        }
    }

    private IEnumerator PlayerBoostDammage(AttackGainedEvent evt)
    {
        AttackGainedExecutor.Instance.OnAfterAttackGain -= PlayerBoostDammage;

        // Turn 3: the first attack gain after the player's card unsubscribes itself and enables
        // the end-turn button.
        OmgMain.FrontGameUI.EndOfTurnButton.SetActive(true);
        yield break;
    }

    private IEnumerator PlayerSpellDammage(DamageEvent damageEvent)
    {
        DamageExecutor.Instance.OnAfterDamage -= PlayerSpellDammage;

        // Started directly rather than through StartDialogRoutine, so m_currentDialog does not
        // track it and OnBeforeStartOfTurn does not wait for it.
        yield return StartCoroutine(new DialogRoutine().Execute(m_tutoData.DialogsDictionary["After Play Blast Spell"]));

        OmgMain.FrontGameUI.EndOfTurnButton.SetActive(true);

        // Turn 4 re-activates the tutorial end-turn button that Initialize turned off.
        TutoManager.Instance.ActiveEndTurnButton = true;
    }


    #endregion

    #region Misc 
    private void OnMousePhysicalTargetChanged(WithCardTargetLocation target)
    {
    }

    private IEnumerator ExplainMovementTooltip(FightSide side, int mvtPoints, Coords coords)
    {
        // Global tooltips are turned off during the explanation and restored to their saved value
        // at the end; ShowSummonMovementTooltips is left true afterwards whatever it was before.
        bool oldShowTooltipValue = OmgMain.MatchTooltipFactory.ShowTooltips;
        OmgMain.MatchTooltipFactory.ShowTooltips = false;

        OmgMain.MatchTooltipFactory.ShowSummonMovementTooltips = true;
        // Highlights the summon's cell and its movement range, and displays the movement-point
        // indicator, all cleared after the tooltip.
        OmgMain.MatchTooltipFactory.CreateTargetHighlights(
            new List<CardTargetLocationPlayable> { new CardTargetCell(coords) },
            CardTargetHighlightType.Target
        );
        OmgMain.MatchTooltipFactory.DisplayMovementTooltip(mvtPoints, side, coords);
        OmgMain.MatchTooltipFactory.DisplayMovementHighlight(side, coords);
        OmgMain.MatchTooltipFactory.ShowSummonMovementTooltips = false;

        // direction is 1 when the summon's side ownership matches the non-reversed board and -1
        // otherwise.
        int direction = (side.IsMine() == !IsoWorld.reversed) ? 1 : -1;
        int distanceToDofus = (direction > 0) ? (9 - coords.x) : (coords.x);
        // Offset along x for the tooltip: the movement points, or one less than distanceToDofus
        // when that is smaller. Example: x 6, 4 points, direction 1 gives distance 3, offset 2,
        // tooltip at x 8; x 2, 3 points, direction -1 gives distance 2, offset -1, tooltip at x 1.
        int tooltipDistance = (distanceToDofus < mvtPoints) ? (distanceToDofus - 1) : (mvtPoints);
        tooltipDistance *= direction;

        Vector3 worldPos = IsoWorld.IsoToWorld(coords.ToVector() + new Vector2(tooltipDistance, 0));
        // Raised slightly above the target cell in world space.
        worldPos += Vector3.up * 0.35f;

        yield return StartCoroutine(new TooltipRoutine().Execute(
            GameSingleton.GetText(i18nTextKey.TUTO_SUMMON_MOVEMENT),
            worldPos, TooltipFactory.TooltipUISide.Top, 8f
        ));

        OmgMain.MatchTooltipFactory.ClearTargetHighlights(CardTargetHighlightType.Target);
        OmgMain.MatchTooltipFactory.RemoveMovementTooltip();
        OmgMain.MatchTooltipFactory.ClearMovementHighlight();

        OmgMain.MatchTooltipFactory.ShowSummonMovementTooltips = true;
        OmgMain.MatchTooltipFactory.ShowTooltips = oldShowTooltipValue;
    }

    private Coroutine StartDialogRoutine(string name)
    {
        // Stops any previous dialog so only one runs at a time, then tracks the new one for
        // OnBeforeStartOfTurn.
        if (m_currentDialog != null)
        {
            m_currentDialog.Stop();
        }

        m_currentDialog = new DialogRoutine();
        // The name must be a key of DialogsDictionary; the returned Coroutine can be yielded to
        // wait for the dialog to end.
        return StartCoroutine(m_currentDialog.Execute(m_tutoData.DialogsDictionary[name]));
    }

    #endregion
}
