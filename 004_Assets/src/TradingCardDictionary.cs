/*
 * Indexes trading cards and card data from one asset bundle and records which cards each version
 * modifies. InitializeCardAsync is a coroutine and must be iterated to completion before any
 * lookup. It yields while the TradingCardAssets load, then while the CardDataAssets load, and only
 * after that builds the per-version index. Both maps use custom id comparers.
 */
using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class TradingCardDictionary : IEnumerable<TradingCardAsset>
{
  /// <summary>
  /// Set only when a load request returns but GetAsset fails. A null request is logged without
  /// setting it.
  /// </summary>
  protected bool m_initializationFailed;
  protected readonly IDictionary<TradingCardId, TradingCardAsset> m_tradingCards =
    new Dictionary<TradingCardId, TradingCardAsset>(new TradingCardIdComparer());

  protected readonly IDictionary<CardDataId, CardDataAsset> m_cardDatas =
    new Dictionary<CardDataId, CardDataAsset>(new CardDataIdComparer());

  protected readonly IDictionary<VersionId, List<TradingCardId>> m_modifiedCards =
    new Dictionary<VersionId, List<TradingCardId>>();

  IEnumerator IEnumerable.GetEnumerator()
  {
    return GetEnumerator();
  }

  public bool initializationFailed
  {
    get { return m_initializationFailed; }
  }

  public IEnumerator InitializeCardAsync(string bundleName)
  {
    AssetBundleLoadAssetOperation request =
      com.pelnerix.omg.bundle.AssetBundleManager.LoadAsset(bundleName, typeof(TradingCardAsset));
    // A null request skips the card step, yet the card data load and the version index still run.
    if (request == null)
    {
      Debug.LogError(string.Format("[TradingCardDictionary] initialization failed from bundle {0}", bundleName));
    }
    else
    {
      yield return request;
      TradingCardAsset[] cards;
      if (request.GetAsset<TradingCardAsset>(out cards))
      {
        for (int length = cards.Length, i = 0; i < length; i++)
        {
          TradingCardAsset card = cards[i];
          card.LoadData();
          // On duplicate ids the first asset loaded is kept and later ones are ignored.
          if (!m_tradingCards.ContainsKey(card.Id))
          {
            m_tradingCards.Add(card.Id, card);
          }
        }
      }
      else
      {
        Debug.LogError(string.Format("[TradingCardDictionary] initialization failed from bundle {0}", bundleName));
        m_initializationFailed = true;
      }
    }

    AssetBundleLoadAssetOperation cardDataRequest =
      com.pelnerix.omg.bundle.AssetBundleManager.LoadAsset(bundleName, typeof(CardDataAsset));
    if (cardDataRequest == null)
    {
      Debug.LogError(string.Format("[TradingCardDictionary] trading cards initialization failed from bundle {0}",
        bundleName));
    }
    else
    {
      yield return cardDataRequest;
      CardDataAsset[] cardDatas;
      if (cardDataRequest.GetAsset<CardDataAsset>(out cardDatas))
      {
        for (int length = cardDatas.Length, j = 0; j < length; j++)
        {
          CardDataAsset cardData = cardDatas[j];
          cardData.LoadData();
          if (!m_cardDatas.ContainsKey(cardData.Id))
          {
            m_cardDatas.Add(cardData.Id, cardData);
          }
        }
      }
      else
      {
        Debug.LogError(string.Format("[TradingCardDictionary] trading cards initialization failed from bundle {0}",
          bundleName));
        m_initializationFailed = true;
      }
    }

    // Reads each card's own linked CardData, not m_cardDatas. A card with two modifications for
    // the same version is listed twice, since these lists don't remove repeats.
    foreach (KeyValuePair<TradingCardId, TradingCardAsset> current in m_tradingCards)
    {
      List<VersionModification> versionModifications = current.Value.CardData.VersionModifications;
      foreach (VersionModification version in versionModifications)
      {
        List<TradingCardId> modified;
        if (!m_modifiedCards.TryGetValue(version.VersionId, out modified))
        {
          modified = new List<TradingCardId>();
          m_modifiedCards[version.VersionId] = modified;
        }
        modified.Add(current.Key);
      }
    }
  }

  public IEnumerator<TradingCardAsset> GetEnumerator()
  {
    return m_tradingCards.Values.GetEnumerator();
  }

  public TradingCardAsset Get(TradingCardId id)
  {
    // An unknown id gives a logged warning and null rather than an exception.
    // VersionModificationCardSorter checks for this null.
    if (!m_tradingCards.ContainsKey(id))
    {
      Debug.LogWarning("[TradingCardDictionary] Unknown trading card with id " + id + ".");
      return null;
    }
    return m_tradingCards[id];
  }

  public CardDataAsset GetCardData(CardDataId id)
  {
    // Throws KeyNotFoundException for an unknown id, unlike Get.
    return m_cardDatas[id];
  }

  public void AddCard(TradingCardAsset tradingCard, CardDataAsset card)
  {
    // Overwrites existing entries with the same id. The per-version index isn't updated.
    m_tradingCards[tradingCard.Id] = tradingCard;
    m_cardDatas[card.Id] = card;
  }

  public List<TradingCardId> GetVersionModifications(VersionId version)
  {
    // Throws KeyNotFoundException for a version that no loaded card modifies.
    return m_modifiedCards[version];
  }
}

/// <summary>
/// Used by m_tradingCards. Leaves both equality and hashing to the id type itself.
/// </summary>
public class TradingCardIdComparer : IEqualityComparer<TradingCardId>
{

  public bool Equals(TradingCardId x, TradingCardId y)
  {
    return x == y;
  }

  public int GetHashCode(TradingCardId cardId)
  {
    return cardId.GetHashCode();
  }
}

/// <summary>
/// Used by m_cardDatas. Leaves both equality and hashing to the id type itself.
/// </summary>
public class CardDataIdComparer : IEqualityComparer<CardDataId>
{

  public bool Equals(CardDataId x, CardDataId y)
  {
    return x == y;
  }

  public int GetHashCode(CardDataId cardId)
  {
    return cardId.GetHashCode();
  }
}
