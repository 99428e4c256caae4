/*
 * Displays one shop offer, built either from a game shop entry (boosters, customisations and wheel
 * tokens) or from a backoffice article (name, subtitle, description and promo). Each Init call
 * stores its source and quantity and clears the other source field, so at most one of the two is
 * set. It then destroys the child views under both containers and rebuilds them, creating prefab
 * instances for each item and placing separators between them. UpdatePrice and
 * UpdateBoosterDetails read whichever source is set together with m_quantity. SetQuantity re-runs
 * only those two, so changing quantity never rebuilds the child views.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Collections.Generic;
using System.Globalization;
using Assets.Code.Core.Haapi.helpers;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Shop;
using Assets.Code.Game.UI.Shop;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class AbstractShopItem : MonoBehaviour {

	/// <summary>
	/// Style only ever matters as "PACK or not": PACK passes false to the booster and token Init
	/// calls, and every other style passes true.
	/// </summary>
	public enum ShopItemStyle {
		FULL_SIZE,
		PACK,
		DETAILS
	}

	[SerializeField]
	private Text title;

	[SerializeField]
	private Text subTitle;

	[SerializeField]
	private GameObject subTitleBorder;

	[SerializeField]
	private Text description;

	[SerializeField]
	private Text price;

	[SerializeField]
	private GameObject m_kamaIcon;

	[SerializeField]
	private Text m_promoName;
	[SerializeField]
	private Text m_promoDescription;
	[SerializeField]
	protected GameObject m_promoTextContainer;
    [SerializeField]
	private HttpImage m_promoImage;

	[SerializeField]
	private BoosterDetails m_boosterDetails;

	[SerializeField]
	private GameObject m_container;

	[SerializeField]
	protected Transform m_gafContainer;

	[SerializeField]
	private CanvasGroup m_canvasGroup;

	[SerializeField]
	private GameObject m_tokenPrefab;

	[SerializeField]
	private GameObject m_separatorPrefab;

	[SerializeField]
	private GameObject m_customisationPrefab;

	[SerializeField]
	private GameObject m_backofficeArticlePrefab;

	[SerializeField]
	private ShopItemStyle m_style;

	/// <summary>
	/// After any Init, at most one of m_entry and m_article is non-null; Clear nulls both, and
	/// price and booster details fall back to empty.
	/// </summary>
	protected ShopEntry m_entry;
	protected Article m_article;
	protected int m_quantity;
	private Coroutine m_loadCoroutine;

	/// <summary>
	/// Reset to true by every Init so the first AddSeparator call only consumes the flag, and
	/// separators appear between items but never before the first one.
	/// </summary>
	private bool m_first = true;

	private void Awake() {
		OnAwake();
	}

	/// <summary>
	/// Fades from transparent to opaque over 0.25 s when a canvas group is assigned; an override
	/// that skips base.OnAwake loses this fade.
	/// </summary>
	protected virtual void OnAwake() {
		if(m_canvasGroup) {
			m_canvasGroup.alpha = 0f;
			LeanTween.alphaCanvas(m_canvasGroup, 1f, .25f);
		}
	}

	public ShopEntry Entry {
		get { return m_entry; }
	}

	public Article Article {
		get { return m_article; }
	}

	public virtual void Clear() {
		m_entry = null;
		m_article = null;
		m_quantity = 0;
		// Unity defers Destroy to the end of the frame, so iterating the children while destroying
		// them is fine, but they remain in the hierarchy until then.
		foreach(Transform child in m_container.transform) {
			GameObject.Destroy(child.gameObject);
		}
		foreach(Transform child in m_gafContainer) {
			GameObject.Destroy(child.gameObject);
		}
		if(title) {
			title.text = string.Empty;
		}
		if(subTitle) {
			subTitleBorder.SetActive(false);
			subTitle.text = string.Empty;
		}
		if(description) {
			description.gameObject.SetActive(false);
			description.text = string.Empty;
		}
		if(m_kamaIcon) {
			m_kamaIcon.SetActive(false);
		}
		if(m_promoTextContainer) {
			m_promoTextContainer.SetActive(false);
		}
        if(m_promoImage) {
			m_promoImage.url = null;
		}
		UpdateBoosterDetails();
		UpdatePrice();
	}

	/// <summary>
	/// A null entry behaves like Clear. Items are added in three passes, so the order is always
	/// boosters, then customisations, then tokens, whatever the order of entry.Items; tokens are
	/// skipped entirely without a token prefab.
	/// </summary>
	public virtual void Init(ShopEntry entry, int quantity = 1) {
		if(entry == null) {
			Clear();
			return;
		}
		m_entry = entry;
		m_article = null;
		m_quantity = quantity;
		foreach(Transform child in m_container.transform) {
			GameObject.Destroy(child.gameObject);
		}
		foreach(Transform child in m_gafContainer) {
			GameObject.Destroy(child.gameObject);
		}
		m_first = true;
		foreach(com.pelnerix.omg.data.ShopItem item in entry.Items) {
			ShopBooster booster = item as ShopBooster;
			if(booster == null) {
				continue;
			}
			// Boosters are parented under m_gafContainer but still call AddSeparator, so with
			// items [customisation, booster] the booster consumes m_first and the customisation in
			// m_container gets a separator in front of it.
			AddSeparator();
			InitBooster(booster);
		}
		foreach(com.pelnerix.omg.data.ShopItem item in entry.Items) {
			ShopCustomisation customisation = item as ShopCustomisation;
			if(customisation == null) {
				continue;
			}
			AddSeparator();
			InitCustomisation(customisation);
		}
		if(m_tokenPrefab) {
			foreach(com.pelnerix.omg.data.ShopItem item in entry.Items) {
				ShopWheelToken token = item as ShopWheelToken;
				if(token == null) {
					continue;
				}
				AddSeparator();
				InitToken(token);
			}
		}
		if(title) {
			title.text = i18n.DisplayedTitle(entry);
		}
		if(subTitle) {
			subTitleBorder.SetActive(false);
			subTitle.text = string.Empty;
		}
		if(description) {
			description.text = i18n.DisplayedDescription(entry);
			description.gameObject.SetActive(!string.IsNullOrEmpty(description.text));
		}
		// The kama icon is shown for entries, whose price is a bare number, and hidden for
		// articles, whose price text carries its own currency.
		if(m_kamaIcon) {
			m_kamaIcon.SetActive(true);
		}
		if(m_promoTextContainer != null) {
			m_promoTextContainer.SetActive(false);
		}
        if(m_promoImage != null) {
			m_promoImage.gameObject.SetActive(false);
		}
		UpdateBoosterDetails();
		UpdatePrice();
	}

	/// <summary>
	/// A null article behaves like Clear. No booster, customisation or token views are built here;
	/// the only child view is the backoffice sub-article.
	/// </summary>
	public virtual void Init(Article article, int quantity = 1) {
		if(article == null) {
			Clear();
			return;
		}
		m_article = article;
		m_entry = null;
		m_quantity = quantity;
		foreach(Transform child in m_container.transform) {
			GameObject.Destroy(child.gameObject);
		}
		foreach(Transform child in m_gafContainer) {
			GameObject.Destroy(child.gameObject);
		}
		m_first = true;
		if(title) {
			title.text = article.name;
		}
		if(subTitle) {
			subTitleBorder.SetActive(!string.IsNullOrEmpty(article.subtitle));
			subTitle.text = article.subtitle;
		}
		if(description) {
			description.text = article.description;
			description.gameObject.SetActive(!string.IsNullOrEmpty(description.text));
		}
		if(m_kamaIcon) {
			m_kamaIcon.SetActive(false);
		}

		// Only the first promo is displayed; additional promos are ignored.
		List<Promo> promos = article.promo;
		bool hasPromo = promos.Count > 0;
		if(hasPromo) {
			Promo first = promos[0];
			m_promoImage.url = first.image;
			if(m_promoName) {
				m_promoName.text = first.name;
			}
			if(m_promoDescription) {
				m_promoDescription.text = first.description;
			}
		}

		if(m_promoTextContainer) {
			m_promoTextContainer.SetActive(hasPromo);
		}
	    if(m_promoImage) {
			m_promoImage.gameObject.SetActive(hasPromo);
		}

		// Booster details end up hidden here because m_entry was set to null above.
		InitBackofficeArticle(article);
		UpdatePrice();
		UpdateBoosterDetails();
	}

	/// <summary>
	/// Only price and booster totals change; child views keep their original quantities.
	/// </summary>
	public virtual void SetQuantity(int quantity) {
		m_quantity = quantity;
		UpdatePrice();
		UpdateBoosterDetails();
	}

	/// <summary>
	/// The switch has only a default branch, so every style takes its booster object from the
	/// factory. Its component is initialised with the item quantity and parented under
	/// m_gafContainer rather than m_container.
	/// </summary>
	private void InitBooster(ShopBooster booster) {
		if(booster == null) {
			return;
		}
		BoosterId boosterId = booster.BoosterId;
		BoosterSubArticle boosterPrefab;
		switch(m_style) {
			default: {
				boosterPrefab = OmgMain.BoostersFactory.GetShopArticle(boosterId).GetComponent<BoosterSubArticle>();
				break;
			}
		}
		if(boosterPrefab == null) {
			Debug.LogError("[SHOP]Can't create boosterPrefab");
			return;
		}
		if(m_gafContainer == null) {
			Debug.LogError("[SHOP]Can't get m_gafContainer");
			return;
		}
		boosterPrefab.Init(boosterId, m_style != ShopItemStyle.PACK, booster.Quantity);

		boosterPrefab.transform.SetParent(m_gafContainer, Vector3.zero, Vector3.one);
	}

	private void InitToken(ShopWheelToken token) {
		if(!m_tokenPrefab) {
			return;
		}
		WheelTokenSubArticle sub = UnityEngine.Object.Instantiate(m_tokenPrefab).GetComponent<WheelTokenSubArticle>();
		sub.Init(token.Quantity, m_style != ShopItemStyle.PACK);
		sub.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
	}

	private void InitCustomisation(ShopCustomisation customisation) {
		if(!m_customisationPrefab) {
			return;
		}
		// An id that the dictionary cannot resolve yields no view at all, and no separator is
		// removed for it.
		Customisation c = OmgMain.CustomisationDictionary.GetCustomisation(customisation.CustomisationId.Value);
		if(c == null) {
			return;
		}
		CustomisationSubArticle sub = UnityEngine.Object.Instantiate(m_customisationPrefab).GetComponent<CustomisationSubArticle>();
		sub.Init(c);
		sub.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
		// Stretch anchors with a sizeDelta of -20 make the view 20 units smaller than its parent
		// in each dimension.
		RectTransform rect = sub.transform as RectTransform;
		rect.anchorMax = new Vector2(1f, 1f);
		rect.anchorMin = new Vector2(0f, 0f);
		rect.sizeDelta = new Vector2(-20f, -20f);
	}

	private void InitBackofficeArticle(Article art) {
		if(!m_backofficeArticlePrefab) {
			return;
		}
		BackofficeSubArticle sub = UnityEngine.Object.Instantiate(m_backofficeArticlePrefab).GetComponent<BackofficeSubArticle>();
		sub.Init(art);
		sub.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
		RectTransform rect = sub.transform as RectTransform;
		rect.anchorMax = new Vector2(1f, 1f);
		rect.anchorMin = new Vector2(0f, 0f);
		rect.sizeDelta = new Vector2(-20f, -20f);
	}

	/// <summary>
	/// A missing separator prefab also leaves m_first untouched.
	/// </summary>
	private void AddSeparator() {
		if(!m_separatorPrefab) {
			return;
		}

		if(m_first) {
			m_first = false;
		} else {
			GameObject separator = UnityEngine.Object.Instantiate(m_separatorPrefab);
			separator.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
		}
	}

	/// <summary>
	/// Entry price is multiplied by quantity and printed with invariant culture, e.g. Price 150 and
	/// quantity 3 give "450". Article prices are formatted by the article itself for that quantity,
	/// with its currency appended.
	/// </summary>
	private void UpdatePrice() {
		if(price == null) {
			return;
		}
		if(m_entry != null) {
			price.text = (m_entry.Price * m_quantity).ToString(CultureInfo.InvariantCulture);
		} else if(m_article != null) {
			price.text = m_article.GetPriceText(m_quantity) + m_article.GetPriceCurrency();
		} else {
			price.text = string.Empty;
		}
	}

	/// <summary>
	/// Each booster quantity is scaled by the item quantity, e.g. 5 boosters at quantity 2 show 10.
	/// A BoosterId listed twice keeps only the later value rather than a sum. The panel is hidden
	/// when no boosters remain.
	/// </summary>
	private void UpdateBoosterDetails() {
		if(m_boosterDetails == null) {
			return;
		}
		if(m_entry == null) {
			m_boosterDetails.SetInfo(new Dictionary<BoosterId, int>());
			m_boosterDetails.gameObject.SetActive(false);
			return;
		}
		Dictionary<BoosterId, int> boosterQuantities = new Dictionary<BoosterId, int>();
		foreach(ShopBooster booster in m_entry.BoostersList()) {
			boosterQuantities[booster.BoosterId] = booster.Quantity * m_quantity;
		}
		m_boosterDetails.gameObject.SetActive(boosterQuantities.Count > 0);
		m_boosterDetails.SetInfo(boosterQuantities);
	}

}
