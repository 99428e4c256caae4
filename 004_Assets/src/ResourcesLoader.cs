/*
 * Holds folder paths and a menu enum for UI assets, plus helpers that load from Unity Resources.
 * Resources.Load paths are relative to a Resources folder, so LoadUIMenu uses UIMenusFolder, while
 * the Assets-prefixed strings are project-relative paths that the loaders here never use.
 * LoadResources logs a warning when an asset is missing and returns null.
 */
using UnityEngine;

public static class ResourcesLoader {

	public static string AssetsResourcesFolder = "Assets/Resources/";
	public static string UIMenusFolder = "Art/UI/Menus/";
	public static string UIRankFolder = "Art/UI/RankIcons/";
	public static string UIAvatarFolder = "Art/UI/Avatar/";
	public static string i18nFolder = "i18n/";

	public static string PrefabUIMenusFolder = "Assets/Prefabs/UI/Menus/";
	/// <summary>
	/// Static initializers run in declaration order, so this reads the two fields above and yields
	/// "Assets/Resources/Art/UI/Menus/". It is computed once, so later assignments to those public
	/// fields do not update it or DuplicatedAssetsUIMenusFolder.
	/// </summary>
	public static string AssetsUIMenusFolder = AssetsResourcesFolder + UIMenusFolder;
	public static string DuplicatedAssetsUIMenusFolder = AssetsUIMenusFolder + "Duplicated/";

	/// <summary>
	/// Values are explicit and contiguous from 0 to 61; LoadUIMenu takes a string menu name rather
	/// than this enum.
	/// </summary>
	public enum UIMenu {
		UniverseBackgroundUI = 0,
		TutoIntroUI = 1,
		TutoMenuUI = 2,
		TutoUI = 3,
		TutoDialogUI = 4,
		TopUI = 5,
		NewsUI = 6,
		OptionUI = 7,
		PopupInfoUI = 8,
		RatingUI = 9,
		TutoTooltipUI = 10,
		QuestManagerUI = 11,
		SelectLoginUI = 12,
		LoginUI = 13,
		BetaPopupUI = 14,
		NicknameUI = 15,
		IntroUI = 16,
		MatchmakingUI = 17,
		CustoUI = 18,
		WaitOpponentVersusUI = 19,
		CollectionMenuUI = 20,
		CardCollectionUI = 21,
		OfferingUI = 22,
		FightFeedback_DofusDestroyedUI = 23,
		FightFeedback_DofusDestroyedFakeUI = 24,
		EndOfFight_VictoryUI = 25,
		EndOfFight_DefeatUI = 26,
		EndOfFight_DrawUI = 27,
		EndOfFight_AllInVictoryUI = 28,
		RewardUI = 29,
		EndGameQuests = 30,
		Shop_ShopUI = 31,
		Shop_ShopOpenBoostersUI = 32,
		Shop_ShopBoosterPurchaseUI = 33,
		Shop_ShopArticlesListUI = 34,
		Shop_ShopGiftCodeUI = 35,
		ChatUI = 36,
		ChallengeUI = 37,
		MulliganUI = 38,
		FrontGameUI = 39,
		GraveyardUI = 40,
		HistoryUI = 41,
		EndFightLoadingUI = 42,
		FastChatUI = 43,
		NotificationUI = 44,
		MainMenuUI = 45,
		KrosmicWheelUI = 46,
		QuestSummaryUI = 47,
		LadderUI = 48,
		SpecialPackUI = 49,
		Dungeon_DungeonUI = 50,
		Dungeon_DungeonIntroUI = 51,
		Dungeon_DungeonCardsPreviewUI = 52,
		Dungeon_DungeonRewardUI = 53,
		Draft_IntroductionUI = 54,
		Draft_EntranceUI = 55,
		Draft_DeckBuildingUI = 56,
		Draft_ProgressionUI = 57,
		Draft_AllInPopupUI = 58,
		Draft_ResultUI = 59,
		CompensationSummaryUI = 60,
		ValidateGuestUI = 61,
	}

	public static T LoadUIMenu<T>(string menu, bool duplicated) where T:Object {
		// LoadUIMenu<GameObject>("MainMenuUI", true) loads "Art/UI/Menus/Duplicated/MainMenuUI";
		// with false the "Duplicated/" segment is left out.
		string path = UIMenusFolder + (duplicated ? "Duplicated/" : string.Empty) + menu;
		return LoadResources<T>(path);
	}

	public static T LoadResources<T>(string path) where T:Object {
		T res = Resources.Load<T>(path);
		// A missing asset is not an error here: the warning names the path, and callers receive
		// null and must check it.
		if(res == null) {
			Debug.LogWarning("[ResourcesLoader] cannot find resource at : "+path);
		}
		return res;
	}
}
