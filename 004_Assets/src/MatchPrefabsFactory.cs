/*
 * Settings asset for match visuals. It holds cached prefab paths loaded on demand from the
 * "factories/match_prefab_factories" bundle, summon circle and stat colours, summon speed, sorting
 * layer ids, and the card id shown in place of hidden opponent traps. Its two display helpers
 * decide whether a card id must be masked for the viewing side.
 */
using Assets.Code.Core.Graphics;
using Assets.Code.Game.Datas.Configurations;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class MatchPrefabsFactory : ScriptableObject
{
	[Header("Prefabs")]
	[SerializeField]
	private CachedPrefabPath m_summonPrefabPath;

	[SerializeField]
	private CachedPrefabPath m_aoeSwfPrefabPath;

	[SerializeField]
	private CachedPrefabPath m_aoeAnimatorPrefabPath;

	[SerializeField]
	private CachedPrefabPath m_dofusPrefabPath;

	[SerializeField]
	private CachedPrefabPath m_playgroundViewPath;

	[SerializeField]
	private CachedPrefabPath m_secondaryTargetSelectorPath;

	[SerializeField]
	private CachedPrefabPath m_summoningSicknessPrefabPath;

	[SerializeField]
	private CachedPrefabPath m_phorzerkerSecondaryTargetFxPrefabPath;

	[Header("Summons")]
	[SerializeField]
	private Color m_summonCircleAllied;

	[SerializeField]
	private Color m_summonCircleOpponent;

	/// <summary>
	/// Card id substituted for opponent traps that are hidden from the opponent. It is stored as a
	/// uint and cast to TradingCardId on read.
	/// </summary>
	[Header("Aoes")]
	[SerializeField]
	private uint m_opponentTrapTradingCardId;

	/// <summary>
	/// Starts at 1 on a new asset.
	/// </summary>
	[SerializeField]
	private float m_summonSpeed = 1f;

	/// <summary>
	/// The sorting layer ids are hidden from the inspector but still serialized, and only the
	/// read-only properties below expose them.
	/// </summary>
	[SerializeField]
	[HideInInspector]
	private int m_backgroundSortingLayerId;

	[HideInInspector]
	[SerializeField]
	private int m_opponentSortingLayerId;

	[SerializeField]
	[HideInInspector]
	private int m_opponentDofusSortingLayerId;

	[HideInInspector]
	[SerializeField]
	private int m_defaultSortingLayerId;

	[HideInInspector]
	[SerializeField]
	private int m_playerDofusSortingLayerId;

	[SerializeField]
	[HideInInspector]
	private int m_playerSortingLayerId;

	[HideInInspector]
	[SerializeField]
	private int m_uiSortingLayerId;

	/// <summary>
	/// Default colours are white for CleanCaracColor, yellow-green for CleanAndModifiedCaracColor
	/// and red for NotCleanCaracColor.
	/// </summary>
	[SerializeField]
	private Color m_cleanCaracColor = new Color(1f, 1f, 1f);

	[SerializeField]
	private Color m_cleanAndModifiedCaracColor = new Color(0.74f, 0.84f, 0.04f);

	[SerializeField]
	private Color m_notCleanCaracColor = new Color(1f, 0.11f, 0.11f);

	/// <summary>
	/// Each access calls LoadImmediate on its path with the match bundle name.
	/// SummoningSicknessPrefab is the only one that returns the GameObject instead of a component.
	/// </summary>
	public SummonController SummonPrefab => m_summonPrefabPath.LoadImmediate<SummonController>("factories/match_prefab_factories");

	public AoeController AoeSwfPrefab => m_aoeSwfPrefabPath.LoadImmediate<AoeController>("factories/match_prefab_factories");

	public AoeController AoeAnimatorPrefab => m_aoeAnimatorPrefabPath.LoadImmediate<AoeController>("factories/match_prefab_factories");

	public DofusView DofusPrefab => m_dofusPrefabPath.LoadImmediate<DofusView>("factories/match_prefab_factories");

	public PlaygroundView PlaygroundView => m_playgroundViewPath.LoadImmediate<PlaygroundView>("factories/match_prefab_factories");

	public SecondaryTargetSelector SecondaryTargetSelector => m_secondaryTargetSelectorPath.LoadImmediate<SecondaryTargetSelector>("factories/match_prefab_factories");

	public GameObject SummoningSicknessPrefab => m_summoningSicknessPrefabPath.LoadImmediate("factories/match_prefab_factories");

	public FightObjectFx PhorzerkerSecondaryTargetFx => m_phorzerkerSecondaryTargetFxPrefabPath.LoadImmediate<FightObjectFx>("factories/match_prefab_factories");

	public Color SummonCircleAllied => m_summonCircleAllied;

	public Color SummonCircleOpponent => m_summonCircleOpponent;

	public float SummonSpeed => m_summonSpeed;

	public Color CleanCaracColor => m_cleanCaracColor;

	public Color CleanAndModifiedCaracColor => m_cleanAndModifiedCaracColor;

	public Color NotCleanCaracColor => m_notCleanCaracColor;

	public TradingCardId OpponentTrapTradingCardId => (TradingCardId)m_opponentTrapTradingCardId;

	/// <summary>
	/// For the opponent side, the card is looked up and an Aoe card whose data is a hidden trap is
	/// shown as the substitute id. For example, an opponent trap with HiddenForOpponent set returns
	/// OpponentTrapTradingCardId. The same card on the player's side, a non-trap Aoe, or an id with
	/// no card returns originalId.
	/// </summary>
	public TradingCardId getTradingCardIdToDisplay(FightSide side, TradingCardId originalId)
	{
		if (side == FightSide.Opponent)
		{
			TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(originalId);
			if (tradingCard != null && tradingCard.CardType == CardType.Aoe)
			{
				// CardType Aoe is taken to mean that the card data is AoeCardData, so any other
				// data type makes this cast throw.
				AoeCardData aoeCardData = (AoeCardData)(object)tradingCard.CardData;
				if (aoeCardData.HiddenForOpponent && aoeCardData.AoeType == AoeType.Trap)
				{
					return (TradingCardId)m_opponentTrapTradingCardId;
				}
			}
		}
		return originalId;
	}

	/// <summary>
	/// Applies the same rule as getTradingCardIdToDisplay, but the caller supplies the Aoe data, so
	/// no card lookup happens. aoeCardData is read only when side is Opponent.
	/// </summary>
	public TradingCardId getAoeTradingCardIdToDisplay(FightSide side, AoeCardData aoeCardData, TradingCardId originalId)
	{
		if (side == FightSide.Opponent && aoeCardData.HiddenForOpponent && aoeCardData.AoeType == AoeType.Trap)
		{
			return (TradingCardId)m_opponentTrapTradingCardId;
		}
		return originalId;
	}

	public int BackgroundSortingLayerId => m_backgroundSortingLayerId;

	public int OpponentSortingLayerId => m_opponentSortingLayerId;

	public int OpponentDofusSortingLayerId => m_opponentDofusSortingLayerId;

	public int DefaultSortingLayerId => m_defaultSortingLayerId;

	public int PlayerDofusSortingLayerId => m_playerDofusSortingLayerId;

	public int PlayerSortingLayerId => m_playerSortingLayerId;

	public int UISortingLayerId => m_uiSortingLayerId;
}
