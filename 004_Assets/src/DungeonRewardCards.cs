/*
 * Displays progress toward one trading card's maximum count as a row of pooled card views, an
 * "n/max" counter and, when complete, a tick and a rarity effect. setInfo places one view per slot
 * up to nbMax and calls updateCardsCount, which keeps the first nbUnlocked views plain and
 * desaturates the rest. PlayUnlockAnim picks the Tick or Increment animator state.
 * IncrementCounterFX and UnlockCardFX show the count as one higher than m_currentCount, spawning
 * effects and playing sounds.
 */
using UnityEngine.UI.Extensions;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class DungeonRewardCards : MonoBehaviour
{
    /// <summary>
    /// Rarity effect spawned once the count is complete; destroyed and reset on each setInfo.
    /// </summary>
    private GameObject   m_fx;
    private TradingCardAsset m_tradingCardAsset;
    private int m_currentCount = 0;
    private int m_maxCount = 0;

    private List<CardView> m_cardViews = new List<CardView>();

    [SerializeField]
    RectTransform[] m_cardsDummies;

    [SerializeField]
    RectTransform m_fxDummy;

    [SerializeField]
    RectTransform m_fxUnlockDummy;

    [SerializeField]
    RectTransform m_fxTickDummy;

    [SerializeField]
    Text m_nbCardsText;

    [SerializeField]
    Image m_tickImage;

    [SerializeField]
    Animator m_animator;

    [SerializeField]
    private DungeonCardResources m_resources;

    [SerializeField]
    [HideInInspector]
    UnityEngine.Events.UnityEvent OnIncrementCounterSound;


    [SerializeField]
    [HideInInspector]
    UnityEngine.Events.UnityEvent OnUnlockFXSound;

    public TradingCardAsset TradingCardAsset
    {
        get { return m_tradingCardAsset; }
    }

    private void Awake()
    {
        for(int i = 0; i < m_cardsDummies.Length; i++)
        {
            //Destroy the facedown card, only visible in editor to make from easier
            Destroy(m_cardsDummies[i].GetChild(0).gameObject);
        }
    }

    #region Public Methods
    public void setInfo(TradingCardAsset tradingCardAsset, int nbUnlocked, int nbMax, CardViewPool pool)
    {
        m_tradingCardAsset = tradingCardAsset;
        // Only forgets the previous views without returning them to the pool.
        m_cardViews.Clear();

        m_currentCount = nbUnlocked;
        m_maxCount = nbMax;

        if(m_fx != null)
        {
            Destroy(m_fx.gameObject);
            m_fx = null;
        }

        for(int i = 0; i < nbMax; ++i)
        {
            if (i < m_cardsDummies.Length)
            {

                // Only views whose paired flag comes back false get their collider disabled and
                // their Rtt fade and generation settings chosen by UI mode.
                var card = pool.getFreeItem(tradingCardAsset.CardType, out var paired);
                card.SetCardInstance(new CardInstance(0, tradingCardAsset));
                card.gameObject.SetActive(true);
                card.transform.SetParent(m_cardsDummies[i], false);
                card.transform.localPosition = Vector3.zero;
                card.transform.localScale = Vector3.one;
                if (!paired)
                {
                    card.EnableCollider( false);
                    if (PlayerPreferences.UseMobileUI)
                    {
                        card.RttFadeDuration = .1f;
                        card.RttGenerateImmediate = false;
                    }
                    else
                    {
                        card.RttFadeDuration = 0;
                        card.RttGenerateImmediate = true;
                    }
                }
                // Each slot's colour depends on its position, not on whether it is unlocked.
                card.SetColor(m_resources.getColorByPosition(i));
                m_cardViews.Add(card);
            }
            else
            {
                // Slots past m_cardsDummies are skipped, so m_cardViews can hold fewer than nbMax
                // views.
                Debug.LogError("[DungeonCards] can handle maximum of " + m_cardsDummies.Length + " cards");
            }
        }
        updateCardsCount(nbUnlocked, nbMax);
    }

    private void updateCardsCount(int nbUnlocked, int nbMax)
    {
        for(int i = 0; i < m_cardViews.Count; ++i)
        {
            // Example: nbUnlocked 2 with four views keeps views 0 and 1 plain and desaturates 2
            // and 3.
            m_cardViews[i].ApplyEffectMaterial(i < nbUnlocked ? null : m_resources.m_desatMat);
        }

        m_nbCardsText.text = nbUnlocked + "/" + nbMax;
        // The counter's parent shows while incomplete and the tick once nbUnlocked reaches nbMax;
        // with nbMax 0 the tick shows at once.
        m_nbCardsText.transform.parent.gameObject.SetActive(nbUnlocked < nbMax);
        m_tickImage.gameObject.SetActive(nbUnlocked >= nbMax);

        // The m_fx check stops the rarity effect from being spawned twice.
        if(m_fx == null && nbUnlocked >= nbMax)
        {
            var fx = m_resources.getCardTypeFX(m_tradingCardAsset.CardData.Rarity);
            if(fx != null)
            {
                m_fx = Instantiate(fx);
                m_fx.transform.SetParent(m_fxDummy, false);
            }
        }
    }

    public void PlayUnlockAnim()
    {
        // Example: m_currentCount 2 and m_maxCount 3 gives 3 >= 3, so Tick plays; with m_maxCount
        // 4, Increment plays.
        var tick = m_currentCount + 1 >= m_maxCount;
        m_animator.Play(tick ? "Tick" : "Increment", 0, 0f);
    }
    #endregion

    private void IncrementCounterFX()
    {
        // Shows the count after the pending unlock, one above the value setInfo stored.
        m_nbCardsText.text = (m_currentCount + 1) + "/" + m_maxCount;
        GameObject fxPrefab = (m_currentCount + 1 >= m_maxCount) ? m_resources.m_tickFX : m_resources.m_counterFX;
        if(fxPrefab != null)
        {
            var fx = Instantiate(fxPrefab);
            fx.transform.SetParent(m_fxTickDummy, false);
        }

        OnIncrementCounterSound.SafeInvoke();
    }

    private void UnlockCardFX()
    {
        GameObject fx = m_resources.m_unlockFX;
        if(fx != null)
        {
            var cardFX = Instantiate(fx);
            cardFX.transform.SetParent(m_fxUnlockDummy, false);
        }

        for(int i = 0; i < m_cardViews.Count; ++i)
        {
            // Same split as updateCardsCount but with one more card plain, revealing the unlocked
            // card.
            m_cardViews[i].ApplyEffectMaterial(i < (m_currentCount + 1) ? null : m_resources.m_desatMat);
        }

        OnUnlockFXSound.SafeInvoke();
    }
}
