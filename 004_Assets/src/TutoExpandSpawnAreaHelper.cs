/*
 * Shows a one-time explanation when a spawn area expands. The before-expand handler plays the
 * "BeforeExpandSpawn" dialog and highlights the expanding side's two columns. The after-expand
 * handler clears those highlights and turns the preference off, so later expansions skip both
 * steps. Init must receive loaded data before expansion events arrive, and Dispose unsubscribes.
 */
#region

using System.Collections;
using System.Collections.Generic;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

#endregion

public class TutoExpandSpawnAreaHelper
{
    private TutoData m_tutoData;

    public void Init(TutoData tutoData)
    {
        m_tutoData = tutoData;

        SpawnAreaExpandedExecutor.Instance.OnBeforeExpand += OnBeforeExpandSpawnArea;
        SpawnAreaExpandedExecutor.Instance.OnAfterExpand += OnAfterExpandSpawnArea;
    }

    public void Dispose()
    {
        SpawnAreaExpandedExecutor.Instance.OnBeforeExpand -= OnBeforeExpandSpawnArea;
        SpawnAreaExpandedExecutor.Instance.OnAfterExpand -= OnAfterExpandSpawnArea;

        m_tutoData = null;
    }

    private IEnumerator OnBeforeExpandSpawnArea(Pelnerix.OMG.Games.Data.Events.SpawnAreaExpandedEvent evt)
    {
        if (PlayerPreferences.TutoShowExpandSpawnArea)
        {
            var gameType = OmgMain.FightInfo.FightConfig.GameType;
            // The dialog is flagged as a comment in any game type other than the three tutorial
            // steps.
            var isDialogComment = gameType != Pelnerix.OMG.Games.Common.GameType.TUTORIAL_STEP_1 && gameType != Pelnerix.OMG.Games.Common.GameType.TUTORIAL_STEP_2 && gameType != Pelnerix.OMG.Games.Common.GameType.TUTORIAL_STEP_3;
            yield return GameSingleton.Instance.StartCoroutine((new DialogRoutine()).Execute(m_tutoData.DialogsDictionary["BeforeExpandSpawn"], false, isDialogComment));

            var allied = evt.ConcernedPlayer == OmgMain.FightInfo.Allied.Index;

            // The allied side highlights columns 1–2 and the opponent side columns 7–8, across all
            // playable lines; coordinates are mirrored when the iso world is reversed.
            var startXIndex = allied ? 1 : 7;
            var endXIndex = startXIndex + 1;
            int startYIndex = 0;
            int endYIndex = startYIndex + Board.LineCount - IsoWorld.lineCountOffset;

            var cells = new List<CardTargetLocationPlayable>();
            for (var i = startXIndex; i <= endXIndex; ++i)
            {
                for (var j = startYIndex; j < endYIndex; ++j)
                {
                    var coord = new Coords(i, j);
                    if (IsoWorld.reversed) coord = IsoWorld.GetReversedCoords(coord);
                    cells.Add(new CardTargetCell(coord));
                }
            }
            OmgMain.MatchTooltipFactory.CreateTargetHighlights(cells, CardTargetHighlightType.Target);

            yield return new WaitForSeconds(1f);
        }
    }

    private IEnumerator OnAfterExpandSpawnArea(Pelnerix.OMG.Games.Data.Events.SpawnAreaExpandedEvent evt)
    {
        if (PlayerPreferences.TutoShowExpandSpawnArea)
        {
            yield return new WaitForSeconds(1f);

            OmgMain.MatchTooltipFactory.ClearTargetHighlights(CardTargetHighlightType.Target);

            // Cleared only after the after step, so both steps of this first expansion still run.
            PlayerPreferences.TutoShowExpandSpawnArea = false;
        }
    }
}
