/*
 * Shows the reward for unlocking a god's deck. The setInfo coroutine sets the unlock text, loads
 * the god's level-up sprite and glow texture onto a per-instance material, and then fills five
 * card containers with cards picked at random from the deck. OnCardSound and OnGodSound are raised
 * by the two private sound methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.EvolutiveCards;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class DeckUnlockRewardUI : AbstractRewardUI
{
    [SerializeField] protected Image m_levelUpSprite;

    [SerializeField] private GameObject m_cardContainer1;

    [SerializeField] private GameObject m_cardContainer2;

    [SerializeField] private GameObject m_cardContainer3;

    [SerializeField] private GameObject m_cardContainer4;

    [SerializeField] private GameObject m_cardContainer5;

    [HideInInspector] public UnityEvent OnCardSound;

    [HideInInspector] public UnityEvent OnGodSound;

    /// <summary>
    /// A copy made in setInfo so the glow texture only changes this instance's material; OnDestroy
    /// destroys it.
    /// </summary>
    private Material m_material;

    private void OnDestroy()
    {
        Destroy(m_material);
    }

    public IEnumerator setInfo(Deck deck, bool shortText = false)
    {
        God god = deck.God;
        m_shortText = GameSingleton.GetText(i18nTextKey.DECK_UNLOCK, god.DisplayedText());
        m_longText = m_shortText;
        m_text.text = m_shortText;

        m_material = new Material(m_levelUpSprite.material);
        m_levelUpSprite.material = m_material;
        GodDataUI godDataUI = GameSingleton.Instance.GodUIAssetDictionnary[god];

        Sprite levelUpSprite = null;
        // The two loads run one after the other, and each hands its result back through a callback
        // into a local variable.
        yield return godDataUI.LoadLevelUp(s => levelUpSprite = s);
        Texture levelUpGlow = null;
        yield return godDataUI.LoadLevelUpGlow(t => levelUpGlow = t);

        m_levelUpSprite.sprite = levelUpSprite;
        m_levelUpSprite.material.SetTexture("_GlowTex", levelUpGlow);


        List<TradingCardId> allCards = deck.CardGuids;
        HashSet<TradingCardId> cards = new HashSet<TradingCardId>();

        // Draws at most 20 times and keeps up to 5 distinct cards; duplicate draws do not grow the
        // set, so small decks or repeated picks leave fewer cards. The deck's card list must not
        // be empty, or the indexing fails.
        int numTries = 0;
        while (cards.Count < 5 && numTries++ < 20)
        {
            cards.Add(allCards[Random.Range(0, allCards.Count)]);
        }

        List<TradingCardId> validCards = cards.ToList();

        
        // The modulo wraps around when fewer than five distinct cards were found. With three
        // cards, the containers get cards 0, 1, 2, 0, 1.
        int index = 0;
        AddCard(validCards[index++ % validCards.Count], m_cardContainer1);
        AddCard(validCards[index++ % validCards.Count], m_cardContainer2);
        AddCard(validCards[index++ % validCards.Count], m_cardContainer3);
        AddCard(validCards[index++ % validCards.Count], m_cardContainer4);
        AddCard(validCards[index++ % validCards.Count], m_cardContainer5);
    }


    /// <summary>
    /// Each card view gets a fixed 800×1000 size and a centered pivot at the container's origin.
    /// </summary>
    void AddCard(TradingCardId cardId, GameObject container)
    {
        TradingCardAsset card = GameSingleton.Instance.GetTradingCard(cardId);
        CardView cardView = OmgMain.PrefabFactory.CreateCardView(new CardInstance(0, card));
        RectTransform rect = cardView.GetComponent<RectTransform>();
        rect.sizeDelta = new Vector2(800, 1000);

        cardView.transform.SetParent(container.transform, Vector3.zero, Vector3.one);

        rect.pivot = Vector2.one * .5f;
        rect.anchoredPosition = Vector2.zero;
    }
    
    private void PlayCardSound()
    {
        OnCardSound.SafeInvoke();
    }
    
    private void PlayGodSound()
    {
        OnGodSound.SafeInvoke();
    }
}
