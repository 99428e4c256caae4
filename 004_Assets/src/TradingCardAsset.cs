/*
 * Asset for one trading card: a serialized uint id, paths to its infinite material and
 * illustration, and a linked CardDataAsset that supplies type, model and game data. The material
 * and sprite load synchronously from a bundle whose name is derived from this asset's name.
 * LoadData loads the linked card data before the card's own data.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class TradingCardAsset : SerializableData<TradingCard>
{
  [SerializeField]
  [NonEditable]
  private uint m_uuid;
  [SerializeField]
  private MaterialPath m_infiniteMaterial;
  [SerializeField]
  private SpritePath m_illustration;
  [SerializeField]
  private CardDataAsset m_cardDataAsset;

  public TradingCardAsset()
  {
  }

  public TradingCardId Id
  {
    get { return (TradingCardId) m_uuid; }
  }

  public MaterialPath InfiniteMaterialPath
  {
    get { return m_infiniteMaterial; }
  }

  public Material LoadInfiniteMaterialImmediate()
  {
    return m_infiniteMaterial.LoadImmediate(AssetBundleUtility.GetTradingCardAssetsBundleName(name));
  }

  public SpritePath IllustrationPath
  {
    get { return m_illustration; }
  }

  public Sprite LoadIllustrationImmediate()
  {
    return m_illustration.LoadImmediate(AssetBundleUtility.GetTradingCardAssetsBundleName(name));
  }

  public CardType CardType { get { return m_cardDataAsset.Type; } }

  public CardModelDefinition ModelDefinition
  {
    get
    {
      // Null when no card data asset is linked. The Summon and Aoe properties then yield null too,
      // as they also do when the definition is of another kind.
      if (m_cardDataAsset == null) return null;
      return m_cardDataAsset.ModelDefinition;
    }
  }

  public SummonDefinition SummonModelDefinition
  {
    get { return ModelDefinition as SummonDefinition; }
  }

  public AoeDefinition AoeModelDefinition
  {
    get { return ModelDefinition as AoeDefinition; }
  }

  public CardData CardData
  {
    get
    {
      if (m_cardDataAsset == null) return null;
      return m_cardDataAsset.Data;
    }
  }

  public bool IsDebugCard { get { return CardData.IsDebugCard; } }

  public bool IsVisibleInCollection
  {
    get
    {
      // New data starts with extension 0 (see CreateNewData), so a card stays out of the
      // collection until it gets a real extension. It must also be a spell, summon or AoE that is
      // neither debug nor token.
      return m_cardDataAsset.IsSpellOrSummonOrAoe && !IsDebugCard && !CardData.IsToken &&
             Data.ExtensionId.Value != 0;
    }
  }

  public CardDataAsset CardDataAsset
  {
    get { return m_cardDataAsset; }
  }

  public override TradingCard CreateNewData()
  {
    return new TradingCard(Id, new CardDataId(), (ExtensionId) 0, true, false);
  }

  public override string GetFileName()
  {
    return "tradingCards/" + m_uuid + ".json";
  }

  public override void LoadData()
  {
    if (m_cardDataAsset != null)
    {
      m_cardDataAsset.LoadData();
    }
    base.LoadData();
  }
}
