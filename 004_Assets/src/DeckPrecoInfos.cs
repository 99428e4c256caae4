/*
 * Fills the detail panel for a preset deck with the god name, card count, card list, difficulty
 * stars and purchase state. It then starts a coroutine on GameSingleton that loads the god
 * illustration and tints images with the god's deck colour. The coroutine clears its own handle
 * when it finishes, so IsLoadingAssets is true only while a load is pending. The buy button
 * switches the panel to its purchased look, spawns an effect and raises OnBuyClick with the last
 * deck passed to setInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class DeckPrecoInfos : MonoBehaviour, IAssetBundleLoaderUI {

	[SerializeField] private Text m_godNameText;
	[SerializeField] private Text m_backgroundText;
	[SerializeField] private Text m_strongPointText;

	[SerializeField] private Text m_nbCardText;

	[SerializeField] private Image[] m_enableStars;
	[SerializeField] private Image[] m_disableStars;

	[SerializeField] private Button m_buyButton;
	[SerializeField] private GameObject m_buyButtonFXPrefab;
	[SerializeField] private Text m_buyButtonText;

	[SerializeField] private GameObject m_purchasedObject;
	[SerializeField] private Text m_purchasedText;

	[Header("CardList")]
	[SerializeField] private CardListScrollable m_cardListScrollable;

	[Header("God iLLU")] 
	[SerializeField] private Image m_godIlluImage;
	[SerializeField] private Image[] m_godToColorImage;

	public Action<Deck> OnBuyClick;

	private Deck m_deck;

	private Coroutine m_setInfoCoroutine;

	public bool IsLoadingAssets() {
		return this.m_setInfoCoroutine != null;
	}

	void Start() {
		this.m_buyButton.onClick.AddListener(() => {
			this.m_purchasedText.text = GameSingleton.GetText(i18nTextKey.DECK_THANX_PURCHASE);
			this.m_purchasedObject.gameObject.SetActive(true);
			this.m_buyButton.gameObject.SetActive(false);
			this.m_buyButton.interactable = false;

			// The effect is parented to this panel without keeping its world position, then moved
			// onto the buy button's world position.
			GameObject newFx = GameObject.Instantiate(this.m_buyButtonFXPrefab);
			newFx.transform.SetParent(this.transform, false);
			newFx.transform.position = this.m_buyButton.transform.position;

			this.OnBuyClick.SafeInvoke(this.m_deck);
		});

	}
	
	void OnDestroy() {
		if (this.m_setInfoCoroutine != null) {
			GameSingleton.Instance.StopCoroutine(this.m_setInfoCoroutine);
		}
	}

	public void setInfo(Deck deck) {
		
		if (deck == this.m_deck) {
			return;
		}
		
		this.m_godNameText.text = "-" + i18n.DisplayedFullNameText(deck.God).ToUpper() + "-";
		this.m_nbCardText.text = GameSingleton.GetText(i18nTextKey.DECK_NB_CARDS, deck.CardGuids.Count);

		// Cards are ordered and then counted per card id. For example, a deck holding two copies
		// of one card and one copy of another gives two entries, with counts 2 and 1.
		Dictionary<TradingCardId, int> cards =
			CardCollectionFiltering.Ordering(deck.CardGuids.Select(c => GameSingleton.Instance.GetTradingCard(c)))
				.GroupBy(c => c.Data.Id)
				.ToDictionary(g => g.Key, g => g.Count());

		m_cardListScrollable.setCards(cards);

		if (OmgMain.PlayerProfile.IsPrecoDeckUnlocked(deck.God)) {
			this.m_purchasedObject.gameObject.SetActive(true);

			if (this.m_deck != deck) {
				this.m_purchasedText.text = GameSingleton.GetText(i18nTextKey.DECK_STILL_PURCHASED);
			}

			this.m_buyButton.gameObject.SetActive(false);
			this.m_buyButton.interactable = false;
		}

		int deckDifficulty = OmgMain.DeckConfiguration.getDeckPresetDifficulty(deck.God);
		// Stars below the difficulty are lit and the rest are greyed. With difficulty 3 and five
		// stars, indices 0 to 2 are lit and 3 and 4 are greyed. Both arrays are indexed up to
		// m_enableStars.Length.
		for (int i = 0; i < m_enableStars.Length; i++) {
			m_enableStars[i].gameObject.SetActive(i < deckDifficulty);
			m_disableStars[i].gameObject.SetActive(i >= deckDifficulty);
		}

		if (this.m_setInfoCoroutine != null) {
			GameSingleton.Instance.StopCoroutine(this.m_setInfoCoroutine);
		}

		this.m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(this.setInfoCoroutine(deck.God));

		// Stored last, so the early return at the top compares against the deck shown before this
		// call.
		this.m_deck = deck;
	}

	private IEnumerator setInfoCoroutine(God god) {
		yield return GameSingleton.Instance.GodUIAssetDictionnary.Load(god, GodCommonUIAssetType.GodSelection, 
			(Sprite result) => {
				this.m_godIlluImage.sprite = result;
			}
		);

		GodDataUI godData = GameSingleton.Instance.GodUIAssetDictionnary[god];
		foreach (Image image in this.m_godToColorImage) {
			image.WithRGB(godData.DeckColor);
		}

		this.m_setInfoCoroutine = null;
	}

}
