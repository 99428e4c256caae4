/*
 * Supplies card views and materials from the "factories/prefab_factories" bundle. CreateCardView
 * picks the prefab for the card's type through GetCardPrefab, instantiates it and passes the card,
 * the fighter and an optional representation to the new view.
 */
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class PrefabFactory : ScriptableObject
{
	[SerializeField]
	private CachedPrefabPath m_cardSummonPrefab;

	[SerializeField]
	private CachedPrefabPath m_cardSpellPrefab;

	[SerializeField]
	private CachedPrefabPath m_cardAoePrefab;

	[SerializeField]
	private CachedPrefabPath m_cardBonusPaPrefab;

	[SerializeField]
	[Space(5f)]
	private CachedMaterialPath m_materialInfinite1;

	[SerializeField]
	private CachedMaterialPath m_materialInfinite2;

	[SerializeField]
	private CachedMaterialPath m_materialInfinite3;

	public CardView CardSummonPrefab => m_cardSummonPrefab.LoadImmediate<CardView>("factories/prefab_factories");

	public CardView CardSpellPrefab => m_cardSpellPrefab.LoadImmediate<CardView>("factories/prefab_factories");

	public CardView CardAoePrefab => m_cardAoePrefab.LoadImmediate<CardView>("factories/prefab_factories");

	public CardView_BonusPa CardBonusPaPrefab => m_cardBonusPaPrefab.LoadImmediate<CardView_BonusPa>("factories/prefab_factories");

	public Material MaterialInfinite1 => m_materialInfinite1.LoadImmediate("factories/prefab_factories");

	public Material MaterialInfinite2 => m_materialInfinite2.LoadImmediate("factories/prefab_factories");

	public Material MaterialInfinite3 => m_materialInfinite3.LoadImmediate("factories/prefab_factories");

	/// <summary>
	/// Unwraps the representation's card instance and also passes the representation itself to the
	/// view.
	/// </summary>
	public CardView CreateCardView(WithCardInstance cardRepresentation, Fighter fighter = null)
	{
		return CreateCardView(cardRepresentation.CardInstance, fighter, cardRepresentation);
	}

	public CardView CreateCardView(ICardInstance card, Fighter fighter = null, WithCardInstance cardRepresentation = null)
	{
		// Each call instantiates a new view from the loaded prefab.
		CardView cardView = Object.Instantiate(GetCardPrefab(card.CardType));
		cardView.SetCardInstance(card, fighter, cardRepresentation);
		return cardView;
	}

	/// <summary>
	/// Summon, spell and aoe types map to their own prefab paths. Any other type logs an error and
	/// falls back to the summon prefab, because the path starts as m_cardSummonPrefab. The bonus PA
	/// prefab is reachable only through CardBonusPaPrefab.
	/// </summary>
	public CardView GetCardPrefab(CardType cardType)
	{
		CachedPrefabPath cachedPrefabPath = m_cardSummonPrefab;
		switch (cardType)
		{
		case CardType.Summon:
			cachedPrefabPath = m_cardSummonPrefab;
			break;
		case CardType.Spell:
			cachedPrefabPath = m_cardSpellPrefab;
			break;
		case CardType.Aoe:
			cachedPrefabPath = m_cardAoePrefab;
			break;
		default:
			Debug.LogErrorFormat("[PrefabFactory] Unhandled CardType {0}", cardType);
			break;
		}
		return cachedPrefabPath.LoadImmediate<CardView>("factories/prefab_factories");
	}
}
