/*
 * Runs the end-of-fight presentation as a coroutine on a temporary GameObject. It first polls an
 * EndResultWaiter every frame until it is ready or 20 seconds pass, then picks which screens to
 * show and blurs and locks the board. It then shows the result screen followed, in order, by
 * dungeon rewards, fight rewards, completed quests, new quests and, after a win against a non-AI
 * opponent, a rating popup. Each screen coroutine waits for its Continue click, and its closeUI
 * flag depends on which later screens will appear. Finally it unlocks the board, calls the
 * waiter's OnTerminated callback and destroys its own GameObject.
 */
using System.Collections;
using System.Linq;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Events;
using Assets.Code.Game.Quests;
using UnityEngine;
using Assets.Code.Game.Main;
using Object = UnityEngine.Object;

class EndResultExecutor : MonoBehaviour
{
    public void Execute(EndResultWaiter waiter)
    {
        StartCoroutine(_Execute(waiter));
    }

    private IEnumerator _Execute(EndResultWaiter waiter)
    {
        float start = Time.time;
        bool waitForQuest = false;
        bool waitForReward = false;
        while (!waiter.Ready)
        {
            // Elapsed game time is measured from the start of the coroutine. Past 20 seconds the
            // wait stops with an error that lists the still-locked barriers.
            if (Time.time - start > 20f)
            {
                Debug.LogErrorFormat("Timeout; waiting for: {0}", string.Join(", ", waiter.LockedBarriers.Select(b => b.ToString()).ToArray()));

                // A Quests barrier still locked at timeout hides the completed-quests display.
                waitForQuest = waiter.LockedBarriers.Contains(GameFinishedEvent.Types.ResultHandlerType.Quests);

                // Locked FightGains or FINISH_MESSAGE barriers alone do not hide the reward
                // screen; any other locked type does.
                waitForReward = waiter.LockedBarriers.Any(b =>
                    b != GameFinishedEvent.Types.ResultHandlerType.Quests &&
                    b != GameFinishedEvent.Types.ResultHandlerType.FightGains &&
                    b != GameFinishedEvent.Types.ResultHandlerType.FINISH_MESSAGE);
                break;
            }
            yield return null;
        }

        // Tutorial fights skip both completed and new quest displays.
        bool isTuto = OmgMain.FightInfo.FightConfig.IsTuto;

        var quests = OmgMain.QuestManager.GetSucceedPlayerQuests();

        var newPlayerQuests = OmgMain.QuestManager.GetNewPlayerQuests();
        bool displayQuestReward = quests.Any() && !isTuto && !waitForQuest;
        bool displayFightReward = waiter.Gains.HasReward && !waitForReward;
        bool displayDungeonReward = waiter.Gains.HasDungeonRewards;
        bool displayNewQuests = newPlayerQuests.Any() && !isTuto;
        
        blurAndLockBoard(true);
        UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.FastChatUI);

        // The result screen only starts after this cancellation coroutine has finished.
        yield return GameEventLogicExecutor.Cancel();
        // Started as a separate coroutine, so the audio state change runs alongside the screens
        // instead of delaying them.
        StartCoroutine(OmgMain.AudioManager.NotifyStateEnter("EndFightState"));

        // The result screen is closed and unloaded only if some later screen will appear;
        // otherwise it stays up.
        yield return DisplayResultCoroutine(waiter, displayFightReward || displayQuestReward || displayNewQuests || displayDungeonReward);

        if (displayDungeonReward)
        {
            // This screen closes only if fight or quest rewards follow; new quests alone leave it
            // open.
            yield return DisplayDungeonRewards(waiter.Gains.DungeonRewards, displayFightReward || displayQuestReward);
        }

        if (displayFightReward)
        {
            yield return DisplayRewardsCoroutine(waiter.Gains, waiter.EndFightResult, displayQuestReward);
        }

        if (displayQuestReward)
        {
            if (displayFightReward)
            {
                // Adds a one-second pause between the fight reward screen and the quest display.
                yield return new WaitForSeconds(1);
            }
            yield return QuestManagerUI.DisplayQuests(quests, isTuto);
        }

        if (displayNewQuests)
        {
            yield return QuestManagerUI.DisplayNewQuests(newPlayerQuests);
        }

		if (waiter.EndFightResult.Value == EndFight.Win && !OmgMain.FightInfo.OpponentIsIA)
		{
			yield return RatingPopupUI.DisplayEnumerator();
		}

        // The board must be unlocked before the object is destroyed, or OnDestroy has to release
        // the lock itself.
        blurAndLockBoard(false);

        waiter.OnTerminated();
        Object.Destroy(gameObject);
    }

    /// <summary>
    /// Unlike the result screen, this screen is only closed here, never unloaded.
    /// </summary>
    private static IEnumerator DisplayDungeonRewards(DungeonRewardsEvent rewards, bool closeUI)
    {
        bool finished = false;
        UICreator uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<DungeonRewardUI>(ResourcesLoader.UIMenu.Dungeon_DungeonRewardUI);
        var ui = uiCreator.GetUI<DungeonRewardUI>(ResourcesLoader.UIMenu.Dungeon_DungeonRewardUI);

        yield return ui.setInfoCoroutine(rewards, (int)OmgMain.FightInfo.FightConfig.BoardSize.y);
        yield return ui.OpenCoroutine();
        // The click handler is attached only after the opening animation coroutine has completed.
        ui.OnContinueClick += () => finished = true;

        yield return null;
        while (finished == false)
        {
            yield return null;
        }

        if (closeUI)
        {
            ui.Close();
        }
    }

    /// <summary>
    /// The screen is closed inside the click handler before the finished flag is set, so the caller
    /// resumes with it already closing.
    /// </summary>
    static IEnumerator DisplayRewardsCoroutine(EndOfGameGains gains, EndFight? endFight, bool closeUI)
    {
        bool finished = false;

        UICreator uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
        var ui = uiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);

        yield return ui.setInfo(gains, endFight);
        ui.OnContinueClick += () =>
            {
                if (closeUI)
                {
                    ui.Close();
                }

                finished = true;
            };

        yield return null;
        ui.Open();
        while (finished == false)
        {
            yield return null;
        }
    }

    private static IEnumerator DisplayResultCoroutine(EndResultWaiter waiter, bool closeUI)
    {
        EndFight endState = waiter.EndFightResult.Value;
        Fighter player = OmgMain.FightInfo.Allied;

        bool finished = false;
        ResourcesLoader.UIMenu resultUIMenu;
        // Chooses which result screen prefab to load from the fight outcome.
        switch (endState)
        {
            // A win by a draft all-in player uses its own victory screen.
            case EndFight.Win:
                //Test if victory draft all in
                resultUIMenu = player.IsDraftAllIn ?
                 ResourcesLoader.UIMenu.EndOfFight_AllInVictoryUI : ResourcesLoader.UIMenu.EndOfFight_VictoryUI;
                break;
            case EndFight.Lose:
                resultUIMenu = ResourcesLoader.UIMenu.EndOfFight_DefeatUI;
                break;
            // Draw and Cancelled outcomes share the draw screen.
            case EndFight.Draw:
            case EndFight.Cancelled:
                    resultUIMenu = ResourcesLoader.UIMenu.EndOfFight_DrawUI;
                break;
            // Unknown outcomes are logged and fall back to the defeat screen.
            default:
                Debug.LogError("Invalid value for endState: " + waiter + ". Defaulting to defeat.");
                resultUIMenu = ResourcesLoader.UIMenu.EndOfFight_DefeatUI;
                break;
        }

        UICreator uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<VictoryDefeatUI>(resultUIMenu);
        VictoryDefeatUI ui = uiCreator.GetUI<VictoryDefeatUI>(resultUIMenu);

        yield return ui.setInfo(endState, player.God);
        ui.OnContinueClick += () =>
        {
            finished = true;
        };

        yield return null;
        ui.Open();

        while (finished == false)
        {
            yield return null;
        }

        if (closeUI)
        {
            yield return ui.CloseCoroutine();
            uiCreator.UnloadUI(ui);
        }
    }

    /// <summary>
    /// Passes this GameObject as the owner of the blur and input lock, so OnDestroy can check for
    /// it and release it.
    /// </summary>
    private void blurAndLockBoard(bool value)
    {
        GameSingleton.Instance.BlurBoard(value, gameObject);
        OmgMain.DisableBoardInput(value, gameObject);
    }

    /// <summary>
    /// Releases the board input lock if this object is destroyed while it still holds it.
    /// </summary>
    private void OnDestroy()
    {
        // in case we got destroyed before unlocking the board
        if (OmgMain.BoardInputDisableByContains(gameObject))
        {
            Debug.LogWarning(gameObject + " should have been removed from board input disable");
            OmgMain.DisableBoardInput(false, gameObject);
        }
    }
}
