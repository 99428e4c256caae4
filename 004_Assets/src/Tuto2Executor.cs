/*
 * Runs a scripted tutorial match by hooking handlers onto TutoManager, the game-event executors
 * and GameSingleton in Initialize and removing each of those subscriptions in Dispose.
 * Start-of-turn messages and card-move events feed per-turn counters, which OnEndTurnClick reads
 * to decide whether ending the turn is accepted. Mulligan cards are stored when the mulligan ends
 * and are pushed to the hands only after the reveal, highlight, shuffle and mission sequence in
 * OnAfterPrepareDofus. On turn 3 the end-turn button is disabled until the first attack gain after
 * an allied card is played turns it back on. One-shot hints are guarded by the m_firstTime flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

public class Tuto2Executor : TutoExecutor
{
	private const int FORCE_PLAY_TURN_NUMBER = 2;

	// state
	private int m_turn;
	/// <summary>
	/// Reset to 0 at each start of turn and raised by one for every card-move event; while it is 0,
	/// OnEndTurnClick returns false.
	/// </summary>
	private int m_turnDrawCount;
	/// <summary>
	/// Copied from the start-of-turn message so that OnBeforeTurnStart can replay the gained action
	/// points later.
	/// </summary>
	private int m_actionPointsForTurn;
	/// <summary>
	/// Set together with m_isDofusMine only when a DofusView is about to be removed;
	/// OnAfterObjectRemoved reads both to choose between the Win and Loose dialogs.
	/// </summary>
	private bool m_lastDofusDestroy;
	private bool m_isDofusMine;
	/// <summary>
	/// Both lists are replaced by reference in OnMulliganTerminated and are handed to
	/// PushMulliganCardsToHands at the end of OnAfterPrepareDofus.
	/// </summary>
	private List<ICardInstance> m_playerCardList = new List<ICardInstance>();
	private List<UnknownCardInstance> m_opponentCardList = new List<UnknownCardInstance>();
	/// <summary>
	/// Created and initialised in Initialize, and disposed in Dispose, so Dispose expects
	/// Initialize to have run first.
	/// </summary>
	private TutoExpandSpawnAreaHelper m_spawnAreaHelper;
	/// <summary>
	/// Holds the tooltip started by the first turn-3 attack gain; OnBeforeFightObjectMove waits on
	/// it and then clears it.
	/// </summary>
	private TooltipRoutine m_secondaryTragetTooltip;

	public Tuto2Executor()
	{
	}

	public override IEnumerator Initialize()
	{
		yield return base.Initialize();
		// The data must be loaded before the subscriptions and the spawn helper below, because the
		// handlers and m_spawnAreaHelper.Init read m_tutoData.
		yield return LoadData("TutoData02");

		TutoManager.Instance.OnBeforeStartOfTurn += OnBeforeStartOfTurn;
		TutoManager.Instance.OnAfterStartOfTurn += OnAfterStartOfTurn;
		TutoManager.Instance.OnAfterPreparePlayground += OnAfterPreparePlayground;
		TutoManager.Instance.OnAfterPrepareDofus += OnAfterPrepareDofus;
		TutoManager.Instance.OnEndTurnClick += OnEndTurnClick;
		TutoManager.Instance.OnMulliganTerminated += OnMulliganTerminated;

		TurnStartedExecutor.Instance.OnBeforeStart += OnBeforeTurnStart;
		CardMovedExecutor.Instance.OnAfterMove += OnAfterCardMove;
		CardToBePlayedExecutor.Instance.OnAfterPlayed += OnAfterCardPlayed;
		FightObjectMovedExecutor.Instance.OnBeforeMove += OnBeforeFightObjectMove;
		FightObjectRemovedExecutor.Instance.OnBeforeObjectRemoved += OnBeforeObjectRemoved;
		FightObjectRemovedExecutor.Instance.OnAfterObjectRemoved += OnAfterObjectRemoved;
		DamageExecutor.Instance.OnAfterDamage += OnAfterDamage;
		TurnEndedExecutor.Instance.OnBeforeEnd += OnBeforeTurnEnd;

		m_spawnAreaHelper = new TutoExpandSpawnAreaHelper();
		m_spawnAreaHelper.Init(m_tutoData);

		GameSingleton.Instance.OnSecondaryTargetBegin += OnSecondaryTargetBegin;
		GameSingleton.Instance.OnSecondaryTargetEnd += OnSecondaryTargetEnd;

		// Of the match tooltips, only the AoE and summon ones stay visible in this tutorial.
		OmgMain.MatchTooltipFactory.ShowAoeTooltips = true;
		OmgMain.MatchTooltipFactory.ShowDeckTooltips = false;
		OmgMain.MatchTooltipFactory.ShowTrophyTooltips = false;
		OmgMain.MatchTooltipFactory.ShowDofusTooltips = false;
		OmgMain.MatchTooltipFactory.ShowFightObjectTooltips = false;
		OmgMain.MatchTooltipFactory.ShowGodTooltips = false;
		OmgMain.MatchTooltipFactory.ShowSummonCardTooltips = true;
		OmgMain.MatchTooltipFactory.ShowSummonMovementTooltips = true;

		// The end-turn button starts out active; OnBeforeStartOfTurn disables it on the allied
		// turn 3.
		TutoManager.Instance.ActiveEndTurnButton = true;
		TutoManager.Instance.Ui.EnableSummonTooltip = false;
		TutoManager.Instance.Ui.SummonTooltip.ShowName = false;
		TutoManager.Instance.Ui.SummonTooltip.ShowAttack = false;
		TutoManager.Instance.Ui.SummonTooltip.ShowLife = false;
		TutoManager.Instance.Ui.SummonTooltip.ShowArmor = false;
		TutoManager.Instance.Ui.EnableCardTooltip = true;
		TutoManager.Instance.Ui.CardTooltip.ShowAttack = false;
		TutoManager.Instance.Ui.CardTooltip.ShowCost = true;
		TutoManager.Instance.Ui.CardTooltip.ShowLife = false;
		TutoManager.Instance.Ui.CardTooltip.ShowMovement = false;

		OmgMain.FrontGameUI.ShowBonusPa = false;
		OmgMain.FrontGameUI.ShowGraveyard = false;
		OmgMain.FrontGameUI.ShowHistory = false;
		OmgMain.FrontGameUI.ShowTimer = false;
	}

	public override void Dispose()
	{
		base.Dispose();
		TutoManager.Instance.OnBeforeStartOfTurn -= OnBeforeStartOfTurn;
		TutoManager.Instance.OnAfterStartOfTurn -= OnAfterStartOfTurn;
		TutoManager.Instance.OnAfterPreparePlayground -= OnAfterPreparePlayground;
		TutoManager.Instance.OnAfterPrepareDofus -= OnAfterPrepareDofus;
		TutoManager.Instance.OnEndTurnClick -= OnEndTurnClick;
		TutoManager.Instance.OnMulliganTerminated -= OnMulliganTerminated;

		GameSingleton.Instance.OnSecondaryTargetBegin -= OnSecondaryTargetBegin;
		GameSingleton.Instance.OnSecondaryTargetEnd -= OnSecondaryTargetEnd;

		TurnStartedExecutor.Instance.OnBeforeStart -= OnBeforeTurnStart;
		FightObjectMovedExecutor.Instance.OnBeforeMove -= OnBeforeFightObjectMove;
		CardMovedExecutor.Instance.OnAfterMove -= OnAfterCardMove;
		CardToBePlayedExecutor.Instance.OnAfterPlayed -= OnAfterCardPlayed;
		FightObjectRemovedExecutor.Instance.OnBeforeObjectRemoved -= OnBeforeObjectRemoved;
		FightObjectRemovedExecutor.Instance.OnAfterObjectRemoved -= OnAfterObjectRemoved;
		DamageExecutor.Instance.OnAfterDamage -= OnAfterDamage;
		TurnEndedExecutor.Instance.OnBeforeEnd -= OnBeforeTurnEnd;

		m_spawnAreaHelper.Dispose();
	}

	private void OnMulliganTerminated(List<ICardInstance> alliedCards, List<UnknownCardInstance> opponentCards)
	{
		m_playerCardList = alliedCards;
		m_opponentCardList = opponentCards;
	}

	private IEnumerator OnAfterPreparePlayground()
	{
		yield return StartCoroutine(new DialogRoutine().Execute(m_tutoData.DialogsDictionary["Beginning"], false, false));
	}

	private IEnumerator OnAfterPrepareDofus()
	{
		yield return new WaitForSeconds(0.5f);

		List<DofusView> opponentDofus = OmgMain.Playground.Board.Dofuses.Where(d => !d.IsMine).ToList();
		List<DofusView> alliedDofus = OmgMain.Playground.Board.Dofuses.Where(d => d.IsMine).ToList();

		// Counts the allied DofusView objects whose type is not Fake, and passes that count with
		// the opponent's count to build the types shown on the opponent side.
		int nbTrueDofus = OmgMain.Playground.Board.Dofuses.Count(d => d.Type != DofusType.Fake && d.IsMine);
		List<DofusType> dofusList = getRandomDofusList(nbTrueDofus, opponentDofus.Count);
		yield return RevealDofus(opponentDofus, dofusList);

		Coroutine dofusShowCoroutine = StartCoroutine(new DialogRoutine().Execute(m_tutoData.DialogsDictionary["DofusShow"], true, true));
		var focusGodBackground = TutoManager.Instance.DialogUi.FocusGodBackground;
		focusGodBackground.Animator.SetBool("Dofuses", true);

		DofusView myFake = alliedDofus.First(view => view.Type == DofusType.Fake);
		// dofusList runs in parallel with opponentDofus, so the position of Fake in the list picks
		// the opponent view to highlight. First throws if no allied view is Fake, and IndexOf
		// gives -1 if the list holds no Fake, which makes the indexer throw.
		DofusView opponentFake = opponentDofus[dofusList.IndexOf(DofusType.Fake)];

		var dofusHighlight = TutoManager.Instance.Ui.DofusHighlight;
		// Each fake gets its own copy of the highlight effect; both copies are destroyed once the
		// dialog ends.
		ParticleSystem myFakeHighlight = GameObject.Instantiate(dofusHighlight);
		ParticleSystem opponentFakeHighlight = GameObject.Instantiate(dofusHighlight);
		myFakeHighlight.transform.SetParent(TutoManager.Instance.Ui.transform, Vector3.zero, Vector3.one * 100);
		opponentFakeHighlight.transform.SetParent(TutoManager.Instance.Ui.transform, Vector3.zero, Vector3.one * 100);
		myFakeHighlight.transform.position = myFake.transform.position;
		opponentFakeHighlight.transform.position = opponentFake.transform.position;

		yield return dofusShowCoroutine;

		GameObject.Destroy(myFakeHighlight.gameObject);
		GameObject.Destroy(opponentFakeHighlight.gameObject);

		yield return HideDofus(opponentDofus);
		focusGodBackground.Animator.SetBool("Dofuses", false);
		// The allied shuffle is not awaited and runs alongside the opponent shuffle; only the
		// opponent shuffle is waited on.
		StartCoroutine(ShuffleDofus(alliedDofus.ToArray()));
		yield return StartCoroutine(ShuffleDofus(opponentDofus.ToArray()));
		yield return new WaitForSeconds(1f);

		yield return StartCoroutine(new MissionRoutine().Execute(TutoManager.Instance.Ui.Mission2, 10f));
		// Cards reach the hands only after the 10-second mission step.
		PushMulliganCardsToHands(m_playerCardList, m_opponentCardList);
	}

	/// <summary>
	/// For example, on turn 1 with no card moved the result is false; on turn 2 after a move
	/// CheckEndTurn decides; on turn 4 after a move the result is true.
	/// </summary>
	private bool OnEndTurnClick()
	{
		if (m_turnDrawCount == 0)
			return false;
		if (m_turn <= 2)
			return CheckEndTurn();
		return true;
	}

	private IEnumerator OnBeforeTurnEnd(Pelnerix.OMG.Games.Data.Events.TurnEndedEvent evt)
	{
		// Adds a one-second pause before the opponent's turn-end event goes on.
		if (evt.ConcernedFighter == OmgMain.FightInfo.Opponent.Index)
		{
			yield return new WaitForSeconds(1f);
		}
	}

	private IEnumerator OnBeforeStartOfTurn(Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent msg)
	{
		// Per-turn counters are reset here for both players, since this handler runs for every
		// start-of-turn message.
		m_turnDrawCount = 0;
		m_turn = msg.Turn;
		m_actionPointsForTurn = msg.MaxActionPointsForTurn;
		if (msg.PlayerIndex == OmgMain.FightInfo.Allied.Index)
		{
			if (m_turn == 3)
			{
				// Stays off until PostAppearanceAttackGain turns it back on after an allied card
				// gives a summon attack.
				TutoManager.Instance.ActiveEndTurnButton = false;
			}
		}
		yield break;
	}

	private IEnumerator OnAfterStartOfTurn(Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent msg)
	{
		if (msg.PlayerIndex == OmgMain.FightInfo.Allied.Index)
		{
			// Started without being awaited, so the start of turn is not held up by the tooltip
			// display.
			StartCoroutine(DisplayAPCoroutine(msg));
		}
		yield break;
	}

	private IEnumerator DisplayAPCoroutine(Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent msg)
	{
		yield return StartCoroutine(ShowTooltipAp(StartOfTurnData.From(msg).ActionPoints));

		// Only the first allied start of turn goes on to the action-point gauge hint.
		if (m_firstTimeApRefresh)
		{
			yield return new WaitForSeconds(.5f);

			Vector3 worldPos;
			if (OmgMain.FrontGameUI.AlliedInfo.ActionPointsGauge != null)
			{

				// Uses the y and z of TooltipPaGauge and the x of the first gauge star, so the
				// tooltip lines up over that star.
				worldPos = OmgMain.FrontGameUI.TooltipPaGauge.transform.position.WithX(OmgMain.FrontGameUI.AlliedInfo.ActionPointsGauge.ActionPointStars[0].transform.position.x);
			}
			else
			{
				worldPos = OmgMain.FrontGameUI.AlliedInfo.PaCount.TextPosition.transform.position;
			}

			yield return StartCoroutine(new TooltipRoutine().Execute(GameSingleton.GetText(i18nTextKey.TUTO_02_ACTION_POINT_GAUGE),
				worldPos,
				TooltipFactory.TooltipUISide.Top, 3f, false));
			m_firstTimeApRefresh = false;
		}
	}

	private IEnumerator OnAfterCardPlayed(Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent evt)
	{
		// Allied plays attach a completion handler to the running execution tree; opponent plays
		// only add a one-second pause.
		if (evt.ConcernedFighter == OmgMain.FightInfo.Allied.Index)
		{
			ExecutionTree executionTree = GameEventLogicExecutor.Current;

			if (m_turn == 3)
			{
				// Both attack-gain handlers remove themselves when they first run, so they fire
				// once per subscription.
				AttackGainedExecutor.Instance.OnBeforeAttackGain += PreAppearanceAttackGain;
				AttackGainedExecutor.Instance.OnAfterAttackGain += PostAppearanceAttackGain;
			}
			executionTree.OnAfterExecution += OnExecutionTreeComplete;
		}
		else
		{
			yield return new WaitForSeconds(1f);
		}
	}

	private IEnumerator OnExecutionTreeComplete()
	{
		// Removes itself from the current tree so the check runs once per played card; the turn
		// ends on its own when no playable card is left.
		GameEventLogicExecutor.Current.OnAfterExecution -= OnExecutionTreeComplete;
		if (!HasPlayableCardsInHand())
		{
			yield return new EndTurnRoutine().Execute();
		}
	}

	private IEnumerator OnAfterCardMove(Pelnerix.OMG.Games.Data.Events.CardMovedEvent evt)
	{
		// Counts every card-move event without checking which fighter it concerns.
		m_turnDrawCount++;
		yield break;
	}

	private IEnumerator OnBeforeObjectRemoved(Pelnerix.OMG.Games.Data.Events.FightObjectRemovedEvent evt)
	{
		// The lookup happens before removal, while the object is still on the board.
		var fightObject = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
		if (fightObject is DofusView)
		{
			// True only when this removal also triggers a LastDofusDestroyedEvent, which marks the
			// end of the match.
			m_lastDofusDestroy = evt.TriggeredEvents.Any(e => e is Pelnerix.OMG.Games.Data.Events.LastDofusDestroyedEvent);
			m_isDofusMine = (fightObject as DofusView).IsMine;
		}
		yield break;
	}

	private IEnumerator OnAfterObjectRemoved(Pelnerix.OMG.Games.Data.Events.FightObjectRemovedEvent evt)
	{
		if (m_lastDofusDestroy)
		{
			if (m_isDofusMine)
			{
				// A removed allied last DofusView means the player lost; otherwise the player won.
				yield return StartCoroutine(new DialogRoutine().Execute(m_tutoData.DialogsDictionary["Loose"], false, false));
			}
			else
			{
				yield return StartCoroutine(new DialogRoutine().Execute(m_tutoData.DialogsDictionary["Win"], false, false));
			}

			yield return new WaitForSeconds(1f);
		}
	}

	private bool m_firstTimeApRefresh = true;
	private bool m_firstTimeSecondaryTarget = true;
	private bool m_firstTimeMyDofuHit = true;

	private IEnumerator OnAfterDamage(Pelnerix.OMG.Games.Data.Events.DamageEvent evt)
	{
		FightObject fightObject = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
		// Only the first damage dealt to an allied DofusView shows the hint, which then stays for
		// 8 seconds.
		if (fightObject is DofusView && fightObject.IsMine && m_firstTimeMyDofuHit)
		{
			m_firstTimeMyDofuHit = false;
			yield return StartCoroutine(new TooltipRoutine().Execute(GameSingleton.GetText(i18nTextKey.TUTO_02_OPPONENT_HIT_DOFUS),
				fightObject as DofusView, TooltipFactory.TooltipUISide.Top, 8f, true));
		}
	}

	private void OnSecondaryTargetBegin(CardView cardView)
	{
		// The selection prompt is shown on every secondary targeting until one play completes.
		if (m_firstTimeSecondaryTarget)
		{
			StartCoroutine(new SecondaryTargetRoutine().Execute(GameSingleton.GetText(i18nTextKey.TUTO_02_SECONDARY_TARGET_SELECT)));
		}
	}

	private void OnSecondaryTargetEnd(CardView cardView, CardTargetLocation location, CardTargetLocation secondaryLocation, CardPlayingState state)
	{
		if (m_firstTimeSecondaryTarget)
		{
			if (state.Played)
			{
				m_firstTimeSecondaryTarget = false;
			}
			else
			{
				// isNull starts true when there is no secondary location or it is not a cell, and
				// becomes true below when the cell is empty or holds a DofusView.
				bool isNull = secondaryLocation == null || !secondaryLocation.IsCell;
				if (!isNull)
				{
					Coords selectedCoords = ((CardTargetCell)secondaryLocation).Coords;
					FightObject fightObject = OmgMain.Playground.Board.GetFightObjectAt(selectedCoords).Value;
					if (fightObject == null || fightObject is DofusView)
					{
						isNull = true;
					}
				}
				if (isNull)
				{
					SummonController summon = getFirstAlliedSummon();
					if (summon != null)
					{
						StartCoroutine(new TooltipRoutine().Execute(GameSingleton.GetText(i18nTextKey.TUTO_02_SECONDARY_TARGET_NULL), summon.GetTopBoundPos(), TooltipFactory.TooltipUISide.Top, 3f, false));
					}
				}
				// A valid secondary cell that compares equal to the primary location also gets the
				// retry hint.
				if (!isNull && location != null && location.IsCell && location == secondaryLocation)
				{
					//not that one - restart !
					SummonController summon = getFirstAlliedSummon();
					if (summon != null)
					{
						StartCoroutine(new TooltipRoutine().Execute(GameSingleton.GetText(i18nTextKey.TUTO_02_SECONDARY_TARGET_NULL), summon.GetTopBoundPos(), TooltipFactory.TooltipUISide.Top, 3f, false));
					}
				}
			}
		}
	}

	private SummonController getFirstAlliedSummon()
	{
		// Returns null when no allied summon is on the board.
		return OmgMain.Playground.Board.Summons.FirstOrDefault((f) => {return f.FightSide == FightSide.Allied;});
	}

	private IEnumerator PreAppearanceAttackGain(Pelnerix.OMG.Games.Data.Events.AttackGainedEvent evt)
	{
		AttackGainedExecutor.Instance.OnBeforeAttackGain -= PreAppearanceAttackGain;
		m_secondaryTragetTooltip = new TooltipRoutine();
		string text = GameSingleton.GetText(i18nTextKey.TUTO_02_SECONDARY_TARGET_EFFECT);
		var summon = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject) as SummonController;

		// The 4-second tooltip is not awaited; the 1.5-second wait only delays the attack gain so
		// the tooltip is seen first.
		StartCoroutine(m_secondaryTragetTooltip.Execute(text, summon, TooltipFactory.TooltipUISide.Top, 4f, false));
		yield return new WaitForSeconds(1.5f);
	}

	private IEnumerator PostAppearanceAttackGain(Pelnerix.OMG.Games.Data.Events.AttackGainedEvent evt)
	{
		AttackGainedExecutor.Instance.OnAfterAttackGain -= PostAppearanceAttackGain;
		// Both the button object and the TutoManager flag are restored, undoing the turn-3 lock.
		OmgMain.FrontGameUI.EndOfTurnButton.SetActive(true);
		TutoManager.Instance.ActiveEndTurnButton = true;
		yield break;
	}

	private IEnumerator OnBeforeFightObjectMove(Pelnerix.OMG.Games.Data.Events.FightObjectMovedEvent e)
	{
		if (m_secondaryTragetTooltip != null)
		{
			// Fight object moves are held back frame by frame until the secondary-target tooltip
			// finishes.
			while (m_secondaryTragetTooltip.IsRunning)
				yield return null;
			m_secondaryTragetTooltip = null;
		}
	}

	private IEnumerator OnBeforeTurnStart(Pelnerix.OMG.Games.Data.Events.TurnStartedEvent e)
	{
		Fighter fighter = OmgMain.FightInfo.GetFighter(e.ConcernedFighter);
		FightSide side = OmgMain.FightInfo.GetSide(fighter.Index);

		if (side == FightSide.Allied)
		{
			// Plays the action-point gain display for the allied side only, using the value stored
			// by OnBeforeStartOfTurn.
			StartCoroutine(OmgMain.FrontGameUI.PlayActionPointGainedForTurnInfo(m_actionPointsForTurn));
		}
		yield break;
	}
}
