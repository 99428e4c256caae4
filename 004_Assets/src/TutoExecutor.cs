/*
 * Base for tutorial scripts. It owns a host GameObject whose MonoBehaviour runs every coroutine
 * started through StartCoroutine, and it loads a TutoData asset from the "data/tutorial" bundle
 * for subclasses to read. Initialize must run before StartCoroutine can work, and Dispose stops
 * those coroutines and destroys the host. CheckEndTurn relies on HasPlayableCardsInHand and
 * IsCardPlayable to refuse ending a turn while a card could still be played. RevealDofus,
 * HideDofus and ShuffleDofus stage the Dofus reveal-and-shuffle sequence, and getRandomDofusList
 * picks the types revealed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;

public abstract class TutoExecutor
{
    /// <summary>
    /// Created lazily and reused, so repeated end-turn clicks do not stack copies; a new run starts
    /// only when the previous one has finished.
    /// </summary>
    private TooltipRoutine m_hasCardToPlayTooltip;
    /// <summary>
    /// Null before Initialize and after Dispose; StartCoroutine checks it.
    /// </summary>
    private TutoExecutorCoroutineHandler m_TutoExecutorBehaviour;

    protected TutoData m_tutoData;

    protected TutoExecutor()
    {
    }

    public virtual IEnumerator Initialize()
    {
        m_TutoExecutorBehaviour = new GameObject("TutoExecutor").AddComponent<TutoExecutorCoroutineHandler>();
        yield break;
    }

    protected IEnumerator LoadData(string assetName)
    {
        // Polls isDone once per frame, first for the bundle and then for the asset. The asset is
        // taken out before the bundle is unloaded.
        var bundleLoadOp = AssetBundleManager.LoadAssetBundle("data/tutorial");
        while (!bundleLoadOp.isDone)
        {
            yield return null;
        }

        var assetLoadOp = AssetBundleManager.LoadAsset<TutoData>("data/tutorial", assetName);
        while (!assetLoadOp.isDone)
        {
            yield return null;
        }

        m_tutoData = assetLoadOp.GetAsset<TutoData>();
        AssetBundleManager.UnloadAssetBundle("data/tutorial");
    }

    public virtual void Dispose()
    {
        if (m_TutoExecutorBehaviour != null)
        {
            m_TutoExecutorBehaviour.StopAllCoroutines();
            UnityEngine.Object.Destroy(m_TutoExecutorBehaviour.gameObject);
            m_TutoExecutorBehaviour = null;
        }
        else
        {
            // Calling Dispose without Initialize only logs; there is nothing to stop or destroy.
            Debug.LogError("[TutoExecutor] dispose called before init, this should no happend");
        }
    }

    protected void PushMulliganCardsToHands(List<ICardInstance> alliedCards, List<UnknownCardInstance> opponentCards)
    {
        // Opponent cards are instantiated first, from the opponent pile, and then allied cards
        // from the own pile.
        foreach (var card in opponentCards)
        {
            OmgMain.InstantiateCard(card, OmgMain.FightInfo.Opponent, CardLocation.OpponentPile, CardLocation.Nowhere, true);
        }

        foreach (var card in alliedCards)
        {
            OmgMain.InstantiateCard(card, OmgMain.FightInfo.Allied, CardLocation.OwnPile, CardLocation.Nowhere, true);
        }
    }

    public bool CheckEndTurn()
    {
        // Refuses the end of turn while any hand card is playable, showing the "play again"
        // tooltip 1.5 units left of the end-turn button. Without a playable card it checks for a
        // draw in progress, and otherwise returns true.
        if (HasPlayableCardsInHand())
        {
            Vector3 tooltipPosition = OmgMain.FrontGameUI.EndOfTurnButton.transform.position + new Vector3(-1.5f, 0, 0);

            if(m_hasCardToPlayTooltip == null)
            {
                m_hasCardToPlayTooltip = new TooltipRoutine();
            }

            if (!m_hasCardToPlayTooltip.IsRunning)
            {
                StartCoroutine(m_hasCardToPlayTooltip.Execute(GameSingleton.GetText(i18nTextKey.TUTO_PLAY_AGAIN),
                    tooltipPosition, TooltipFactory.TooltipUISide.Left, 8));
            }

            return false;
        }
        else
        { 
            if (IsDrawingCard()) // draw in progress but none card to play so wait card vision for player
            {
                Vector3 tooltipPosition = OmgMain.FrontGameUI.EndOfTurnButton.transform.position + new Vector3(-1.5f, 0, 0);
                StartCoroutine(new TooltipRoutine().Execute(GameSingleton.GetText(i18nTextKey.TUTO_DRAWING), tooltipPosition, TooltipFactory.TooltipUISide.Left, 8));

                return false;
            }
        }

        return true;
    }

    public bool IsDrawingCard()
    {
        return false;
    }

    public bool HasPlayableCardsInHand()
    {
        // ForeachCard visits every card with no early exit; the flag turns true as soon as one
        // card qualifies and never turns back.
        var playable = false;

        var alliedFighter = OmgMain.FightInfo.Allied;
        OmgMain.GetHandView(FightSide.Allied).ForeachCard(delegate(CardView c)
        {
            if (IsCardPlayable(alliedFighter, c.CardInstance))
            {
                playable = true;
            }
        });

        return playable;
    }

    protected bool IsCardPlayable(Fighter fighter, ICardInstance cardInstance)
    {
        // energy avail ?
        if (!fighter.IsCardPlayable(cardInstance))
            return false;

        // A card also needs at least one valid target for its data's cast target; an empty target
        // set makes it unplayable.
        var cells = OmgMain.CardTargetValidator.GetValidTargets(cardInstance, cardInstance.TradingCard.CardData.CastTarget);
        return cells.Any(); // are targets avail ?
    }

    protected void putHandOnCard(CardInstanceId id)
    {
        StartCoroutine(new HandOnCardRoutine().Execute(id));
    }

    protected void putHandOnSummon(SummonController summon)
    {
        StartCoroutine(new HandOnTargetRoutine().Execute(summon));
    }

    public IEnumerator ShowTooltipAp(int ap)
    {
        // ap is 1-based: ap 3 anchors the shared tooltip 0.5 units above ActionPointStars[2], so
        // ap must lie between 1 and the star count. Without a gauge, the PA count text is used
        // instead. The tooltip stays open 1.2 s, then 0.3 s passes after closing.
        var tooltip = OmgMain.FrontGameUI.TooltipPaGain;
        Vector3 worldPos;

        if (OmgMain.FrontGameUI.AlliedInfo.ActionPointsGauge != null)
        {
			worldPos = OmgMain.FrontGameUI.AlliedInfo.ActionPointsGauge.ActionPointStars[ap - 1].transform.position;
            worldPos += new Vector3(0, 0.5f, 0);
        }
        else
        {
			worldPos = OmgMain.FrontGameUI.AlliedInfo.PaCount.TextPosition.transform.position;
        }

        tooltip.transform.position = worldPos;

        tooltip.Open();
        yield return new WaitForSeconds(1.2f);
        tooltip.Close();
        yield return new WaitForSeconds(0.3f);
    }

    protected IEnumerator RevealDofus(List<DofusView> dofus, List<DofusType> type)
    {
        // Each view gets the type at the same index, so type needs at least dofus.Count entries.
        // Every Dofus but the last starts in the background, 0.3 s apart; the last is awaited.
        // With three Dofuses, reveals start at 0, 0.3 and 0.6 s.
        for (int i = 0; i < dofus.Count; i++)
        {
            var evt = new DofusRevealedEvent(dofus[i].Id, (int)type[i], null);
            if(i == dofus.Count-1)
                yield return DofusRevealedExecutor.RevealDofus(evt, new ScriptContextIsoObject(evt, dofus[i]));
            else
            {
                StartCoroutine(DofusRevealedExecutor.RevealDofus(evt, new ScriptContextIsoObject(evt, dofus[i])));
                yield return new WaitForSeconds(0.3f);
            }
        }
    }

    protected IEnumerator HideDofus(List<DofusView> dofus)
    {
        for (int i = 0; i < dofus.Count; i++)
        {
            dofus[i].Revealed = false;
            dofus[i].StartAnim("hidden", false);
            yield return new WaitForSeconds(0.2f);
            // The type is reset to Fake only after the hide animation has had 0.2 s, erasing what
            // RevealDofus showed.
            dofus[i].Type = DofusType.Fake;
        }
    }

    // fait bouger les dofus pour faire genre qu'on les mélange
    public IEnumerator ShuffleDofus(DofusView[] dofus)
    {
        TutoManager.Instance.Ui.PlayShuffleDofusSound();

        var start = Vector3.zero;
        var end = Vector3.zero;
        var delay = 0f;
        for (var i = 0; i < dofus.Length; ++i)
        {
            // Start offsets cycle through 0, 0.1 and 0.2 s by index.
            delay = (i%3)*0.1f;
            var d = dofus[i];
            var lastIndex = i;

            // Each Dofus visits every position in turn and ends on its own, with even indices
            // moving forward and odd indices backward. With 3 Dofuses, index 0 visits 1, 2, 0 and
            // index 1 visits 0, 2, 1.
            for (var j = 1; j <= dofus.Length; ++j)
            {
                int currentIdx;
                if (i % 2 == 0)
                {
                    currentIdx = i + j;
                    currentIdx %= dofus.Length;
                }
                else
                {
                    currentIdx = i - j;
                    if (currentIdx < 0)
                    {
                        currentIdx = dofus.Length + (currentIdx);
                    }
                }

                // duration depend of position delta
                var duration = 0.2f;
                // A move to a neighbouring position takes 0.2 s; longer jumps take min(0.2 + 0.1 ×
                // delta, 0.5), so delta 2 takes 0.4 s and delta 3 or more takes 0.5 s.
                var deltaPos = Mathf.Abs(lastIndex - currentIdx);
                if (deltaPos >= 2) // skip the movement through first cell
                {
                    duration = Mathf.Min(duration + (0.1f * deltaPos), 0.5f);
                }

                // Each leg starts where the previous one ended. The two middle path points are
                // lifted by 1 unit, so the piece arcs up on its way.
                start = j == 1 ? d.transform.position : end;
                end = dofus[currentIdx].transform.position;

                LeanTween.move(d.gameObject, new[] {
                        start,
                        end + new Vector3(0,1f,0), start + new Vector3(0,1f,0),
                        end
                    }, duration)
                    .setDelay(delay)
                    .setEase(LeanTweenType.linear);

                // next movement start before the previous end but not at the same time
                delay += duration + (j % 3) * 0.05f;
                // Each following leg is scheduled after the previous duration plus 0, 0.05 or 0.1
                // s, depending on j % 3.
                lastIndex = currentIdx;
            }
        }

        // delay holds the accumulated schedule of the last Dofus in the array when the sound
        // stops.
        yield return new WaitForSeconds(delay);
        TutoManager.Instance.Ui.StopShuffleDofusSound();
    }

    public static List<DofusType> getRandomDofusList(int nbTrue, int nbTot)
    {
        // nbTot minus nbTrue Fake entries plus nbTrue distinct known types, in random order; if
        // nbTrue exceeds nbTot, Repeat throws.
        IEnumerable<DofusType> nones = Enumerable.Repeat(DofusType.Fake, nbTot - nbTrue);
        // If nbTrue exceeds the number of non-Fake types, Take returns fewer and the list ends up
        // shorter than nbTot.
        IEnumerable<DofusType> revealed =  Enums.GetValues<DofusType>().Where(d => d != DofusType.Fake).Shuffle().Take(nbTrue);
        var list = nones.Concat(revealed);
        return list.Shuffle().ToList();
    }

    protected Coroutine StartCoroutine(IEnumerator routine)
    {
        // Before Initialize or after Dispose, nothing is started: an error is logged and null is
        // returned.
        if (m_TutoExecutorBehaviour == null)
        {
            Debug.LogError("[TutoExecutor] no behaviour to launch coroutine");
            return null;
        }
        else
        {
            return m_TutoExecutorBehaviour.StartCoroutine(routine);
        }
    }

}

/// <summary>
/// Empty MonoBehaviour added to the host GameObject so that Unity coroutines can run on behalf of
/// the executor, which is not a MonoBehaviour itself.
/// </summary>
public class TutoExecutorCoroutineHandler : MonoBehaviour {}
