/*
 * Builds both sides' DofusSynchronizedState entries from a DofusPlacementEvent and plays their
 * spawn scripts. The event overload creates one entry per board line for each side, registers them
 * all in the board's synchronized state, and gives the allied ones a trading card and type. It
 * then calls the array overload between the optional tutorial hooks. The array overload spawns
 * each line's pair in an order set by who plays first, pausing between lines and waiting only on
 * the last spawn.
 */
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;

namespace Assets.Code.Game.Main.FightStates {
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class PrepareDofusState {
    public PrepareDofusState() {
    }

    public static IEnumerator InitializeDofusPosition(DofusPlacementEvent msg) {

        BoardSynchronizedState state = OmgMain.BoardSynchronizedState;
        int baseLife = OmgMain.FightInfo.FightConfig.DofusBaseLife;
        int playerPos = BoardHelper.GetColumn(FightSide.Allied, Column.One);
        int opponentPos = BoardHelper.GetColumn(FightSide.Opponent, Column.One);

        // Each side gets one entry per line, so both arrays and both id lists are indexed by line.
        int lineCount = (int)Line.Max - IsoWorld.lineCountOffset;

        DofusSynchronizedState[] myDofusesList = new DofusSynchronizedState[lineCount];
        DofusSynchronizedState[] opponentDofusesList = new DofusSynchronizedState[lineCount];

        // A mismatched allied id count ends the coroutine before anything is added to the state;
        // the opponent id list is indexed with the same bound.
        if (msg.MyDofusesIdsCount != lineCount) {
            yield break;
        }

        for (int i = 0; i < lineCount; ++i) {
            // Each entry gets 0 as its first argument, the side's first column, the line index as
            // its row and the configured base life.
            DofusSynchronizedState myDofus = new DofusSynchronizedState(0, msg.MyDofusesIdsList[i], true, new Coords(playerPos, i), baseLife);

            state.AddDofus(myDofus);

            myDofusesList[i] = myDofus;

            DofusSynchronizedState opponentDofus = new DofusSynchronizedState(0, msg.OpponentDofusesIdsList[i], false, new Coords(opponentPos, i), baseLife);

            state.AddDofus(opponentDofus);

            opponentDofusesList[i] = opponentDofus;
        }

        // Only allied entries get a trading card and type here, and RowIndex must lie within
        // 0..lineCount-1 to index the array.
        foreach (DofusPosition p in msg.MyDofusesList) {
            TradingCardAsset dofusTradingCard = GameSingleton.Instance.GetTradingCard((com.pelnerix.omg.data.TradingCardId)p.DofusTradingCard);

            DofusSynchronizedState dofus = myDofusesList[p.RowIndex];
            dofus.tradingCardId = p.DofusTradingCard;
            dofus.type = ((com.pelnerix.omg.data.DofusCardData) dofusTradingCard.CardData).DofusType;
        }

        if (TutoManager.Instance.OnBeforePrepareDofus != null) {
            yield return TutoManager.Instance.OnBeforePrepareDofus();
        }

        yield return InitializeDofusPosition(myDofusesList, opponentDofusesList);

        if (TutoManager.Instance.OnAfterPrepareDofus != null) {
            yield return TutoManager.Instance.OnAfterPrepareDofus();
        }
    }

    public static IEnumerator InitializeDofusPosition(DofusSynchronizedState[] myDofusesList, DofusSynchronizedState[] opponentDofusesList) {
        int lineCount = (int)Line.Max - IsoWorld.lineCountOffset;
        // seq lists lines in spawn order: when the player is first it runs from the last line down
        // to 0, otherwise from 0 up; with 3 lines this gives 2,1,0 versus 0,1,2.
        int[] seq = new int[lineCount];
        if (OmgMain.FightInfo.PlayerIsFirst) {
            for (int i = 0; i < lineCount; i++) {
                seq[i] = lineCount - 1 - i;
            }
        }
        else {
            for (int i = 0; i < lineCount; i++) {
                seq[i] = i;
            }
        }

        for (int index = 0; index < lineCount; ++index) {
            int line = seq[index];

            DofusSynchronizedState myDofus = myDofusesList[line];
            DofusSynchronizedState opponentDofus = opponentDofusesList[line];

            // Both entries on a line start together, but only the opponent's coroutine is kept.
            StartSpawnDofusScript(myDofus.id, myDofus.type, myDofus.coords, myDofus.isMine, myDofus.life);
            Coroutine dofusSpawn = StartSpawnDofusScript(opponentDofus.id, opponentDofus.type, opponentDofus.coords, opponentDofus.isMine, opponentDofus.life);

            // On the last line the loop waits for the opponent spawn to finish instead of the 0.25
            // s gap, so the caller resumes after that spawn.
            if (index == lineCount - 1) {
                yield return dofusSpawn;
            }
            else {
                yield return new WaitForSeconds(0.25f);
            }
        }
    }

    /// <summary>
    /// Wraps the spawn data in a context and starts the shared DofusSpawn script sequence,
    /// returning its coroutine so callers can wait on it; no caller here passes damageBoost.
    /// </summary>
    private static Coroutine StartSpawnDofusScript(int id, com.pelnerix.omg.data.DofusType dofusType, Coords coords, bool mine, int life, int damageBoost = 0) {
        ScriptContextDofusSpawn contextDofusSpawn = new ScriptContextDofusSpawn(id, dofusType, coords.ToVector(), mine, life, damageBoost);
        ScriptSequence dofusSpawnScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.DofusSpawn);
        return OmgMain.ScriptManager.StartScript(dofusSpawnScript, contextDofusSpawn);
    }
}
}
