/*
 * Loads the fight's assets as a coroutine, one step after another. The match factories bundle is
 * opened first. Each asset is then fetched from that bundle through LoadAsset, which waits on its
 * load operation and hands the asset to a callback, and the result is stored on OmgMain. Audio
 * banks, the playground, the tooltip factory and the front game UI follow in that order, and
 * SetLoadingProgress moves the versus screen's bar from 0.1 to 1 between the steps. LoadAsset and
 * LoadBanks only poll their operations once per frame, so a caller has to run them with yield
 * return for their waits to take effect.
 */
using System.Collections;
using com.pelnerix.omg.bundle;
using UnityEngine;
using AudioConfiguration = Pelnerix.OMG.Audio.AudioConfiguration;

namespace Assets.Code.Game.Main.FightStates {

/// <summary>
/// Loading part of PrepareFightState: everything EndFightState unloads is loaded here, behind the
/// versus screen, and published on OmgMain for the later fight states.
/// </summary>
public partial class PrepareFightState {

    /// <summary>
    /// Names of the match assets in the match factories bundle.
    /// </summary>
    protected const string MatchPrefabsFactoryAsset = "MatchPrefabsFactory.asset";
    protected const string CardScriptDictionaryAsset = "CardScriptDictionary.asset";
    protected const string FightObjectScriptDictionaryAsset = "FightObjectScriptDictionary.asset";
    protected const string BoardCellEffectDictionaryAsset = "BoardCellEffectDictionary.asset";
    protected const string CardMovementDictionaryAsset = "CardAnimationMovementDictionnary.asset";
    protected const string DofusDictionaryAsset = "DofusDictionary.asset";
    protected const string MatchTooltipFactoryPrefab = "MatchTooltipFactory.prefab";

    /// <summary>
    /// Loads the match factories and dictionaries, the audio banks, the playground with both
    /// sides' environments and gods, the match tooltips and the front game UI. A failed asset is
    /// logged and leaves its OmgMain entry null.
    /// </summary>
    protected virtual IEnumerator LoadFight() {
        // The fight info is read once here, and all the playground load parameters below are taken
        // from it.
        FightInfo fightInfo = OmgMain.FightInfo;
        GameSingleton game = GameSingleton.Instance;
        string bundleName = AssetBundleUtility.MatchPrefabFactories;

        // The whole bundle is awaited before any asset is requested from it.
        AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
        while (!bundleLoadOp.isDone) {
            yield return null;
        }
        // A bundle error only logs: the LoadAsset calls below still run, each one logs its own
        // error and leaves its variable null.
        if (!string.IsNullOrEmpty(bundleLoadOp.error)) {
            UnityEngine.Debug.LogErrorFormat("[Fight] Could not load the AssetBundle named '{0}': {1}", bundleName, bundleLoadOp.error);
        }
        SetLoadingProgress(0.1f);

        // Each asset goes through a local that the callback sets, because an iterator method
        // cannot take ref or out arguments. When the load fails, the local stays null and that
        // null is what gets published.
        MatchPrefabsFactory matchPrefabsFactory = null;
        yield return LoadAsset<MatchPrefabsFactory>(bundleName, MatchPrefabsFactoryAsset, a => matchPrefabsFactory = a);
        OmgMain.MatchPrefabsFactory = matchPrefabsFactory;

        CardScriptDictionary cardScriptDictionary = null;
        yield return LoadAsset<CardScriptDictionary>(bundleName, CardScriptDictionaryAsset, a => cardScriptDictionary = a);
        OmgMain.CardScriptDictionary = cardScriptDictionary;

        FightObjectScriptDictionary fightObjectScriptDictionary = null;
        yield return LoadAsset<FightObjectScriptDictionary>(bundleName, FightObjectScriptDictionaryAsset, a => fightObjectScriptDictionary = a);
        OmgMain.FightObjectScriptDictionary = fightObjectScriptDictionary;

        BoardCellEffectDictionary boardCellEffectDictionary = null;
        yield return LoadAsset<BoardCellEffectDictionary>(bundleName, BoardCellEffectDictionaryAsset, a => boardCellEffectDictionary = a);
        OmgMain.BoardCellEffectDictionary = boardCellEffectDictionary;

        CardAnimationMovementDictionnary cardMovementDictionnary = null;
        yield return LoadAsset<CardAnimationMovementDictionnary>(bundleName, CardMovementDictionaryAsset, a => cardMovementDictionnary = a);
        OmgMain.CardMovementDictionnary = cardMovementDictionnary;

        DofusDictionary dofusDictionary = null;
        yield return LoadAsset<DofusDictionary>(bundleName, DofusDictionaryAsset, a => dofusDictionary = a);
        OmgMain.DofusDictionary = dofusDictionary;

        OmgMain.ScriptManager = new ScriptManager();
        SetLoadingProgress(0.3f);

        // The banks EndFightState unloads.
        Pelnerix.OMG.Audio.AudioManager audioManager = OmgMain.AudioManager;
        // Banks load only when the audio manager exists and is initialized. Otherwise all five
        // categories are skipped and the bar goes straight from 0.3 to 0.4. The categories load in
        // sequence, each one awaited before the next starts.
        if (null != audioManager && audioManager.initialized) {
            yield return LoadBanks(audioManager, AudioConfiguration.Category.Fight);
            yield return LoadBanks(audioManager, AudioConfiguration.Category.Environment);
            yield return LoadBanks(audioManager, AudioConfiguration.Category.God);
            yield return LoadBanks(audioManager, AudioConfiguration.Category.Summon);
            yield return LoadBanks(audioManager, AudioConfiguration.Category.Aoe);
        }
        SetLoadingProgress(0.4f);

        // Both sides' gods, customisations and board names go into a single parameter set. That
        // set is loaded here and then passed both to the view's Initialize and to the front UI's
        // setInfo.
        PlaygroundView.LoadParameters loadParameters = new PlaygroundView.LoadParameters();
        loadParameters.allyGod = fightInfo.Allied.God;
        loadParameters.playerCustomisation = fightInfo.Allied.Customisations;
        loadParameters.opponentGod = fightInfo.Opponent.God;
        loadParameters.opponentCustomisation = fightInfo.Opponent.Customisations;
        loadParameters.allyEnvironmentName = fightInfo.Environment.AllyBoardName;
        loadParameters.opponentEnvironmentName = fightInfo.Environment.OpponentBoardName;
        loadParameters.backgroundName = fightInfo.Environment.BackgroundName;
        // Load is awaited before the view is instantiated, so Initialize receives parameters that
        // have already finished loading.
        yield return loadParameters.Load();
        SetLoadingProgress(0.7f);

        // The board camera, switched off by EndFightState, draws the playground under the UI.
        OmgMain.CameraBoard = game.CameraBoard;
        game.CameraBoard.gameObject.SetActive(true);
        // With the Depth clear flag, the UI camera keeps the color buffer, which is what lets the
        // board camera's picture show through.
        game.CameraUI.clearFlags = CameraClearFlags.Depth;

        // The view registers itself as OmgMain.Playground in its Awake.
        m_playgroundView = Object.Instantiate(matchPrefabsFactory.PlaygroundView);
        OmgMain.Playground = m_playgroundView;
        m_playgroundView.Initialize(loadParameters);
        SetLoadingProgress(0.8f);

        // The tooltip factory reads OmgMain.Playground in its Awake, so it comes after the view
        // and registers itself as OmgMain.MatchTooltipFactory.
        GameObject matchTooltipFactoryPrefab = null;
        yield return LoadAsset<GameObject>(bundleName, MatchTooltipFactoryPrefab, a => matchTooltipFactoryPrefab = a);
        // A tooltip prefab that failed to load is skipped rather than instantiated.
        if (null != matchTooltipFactoryPrefab) {
            Object.Instantiate(matchTooltipFactoryPrefab);
        }

        UICreator uiCreator = UICreator.Instance;
        // CreateUIAsync yields no result, so once it is awaited the screen is looked up by the
        // same menu key.
        yield return uiCreator.CreateUIAsync<FrontGameUI>(ResourcesLoader.UIMenu.FrontGameUI, UICreator.CanvasLevel.Standard);
        m_frontGameUI = uiCreator.GetUI<FrontGameUI>(ResourcesLoader.UIMenu.FrontGameUI);
        OmgMain.FrontGameUI = m_frontGameUI;
        // the screen picks its player HUDs in its Start, which runs on the next frame
        yield return null;
        // setInfo is called only after that frame, so the HUDs chosen in Start receive the fight
        // info.
        m_frontGameUI.setInfo(fightInfo, loadParameters);
        SetLoadingProgress(1f);
    }

    /// <summary>
    /// The versus screen may be absent; the progress value is then dropped and loading carries on
    /// unchanged. Values are fractions from 0 to 1, set at fixed points of LoadFight.
    /// </summary>
    protected void SetLoadingProgress(float progress) {
        if (m_waitVersusUI != null) {
            m_waitVersusUI.LoadingProgress = progress;
        }
    }

    /// <summary>
    /// Waits one frame at a time until the asset operation ends. On error it logs and returns
    /// without calling onLoaded, so the caller's variable keeps its earlier value, which is null in
    /// LoadFight.
    /// </summary>
    protected static IEnumerator LoadAsset<T>(string bundleName, string assetName, System.Action<T> onLoaded) where T : Object {
        AssetBundleLoadAssetOperation loadOp = AssetBundleManager.LoadAsset<T>(bundleName, assetName);
        while (!loadOp.isDone) {
            yield return null;
        }
        if (!string.IsNullOrEmpty(loadOp.error)) {
            UnityEngine.Debug.LogErrorFormat("[Fight] Error while loading {0}: {1}.", assetName, loadOp.error);
            yield break;
        }
        onLoaded(loadOp.GetAsset<T>());
    }

    /// <summary>
    /// Starts loading the category's banks and waits until the operation reports done. Only isDone
    /// is watched; the outcome of the operation is not read here.
    /// </summary>
    protected static IEnumerator LoadBanks(Pelnerix.OMG.Audio.AudioManager audioManager, AudioConfiguration.Category category) {
        var bankLoadOp = audioManager.LoadBanks(category);
        while (!bankLoadOp.isDone) {
            yield return null;
        }
    }
}
}
