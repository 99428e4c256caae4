/*
 * Zoomed view of a single card. setInfo takes a view from the caller's pool, places it in the
 * dummy and desaturates it when the player owns no copy. Open shows the menu and a capacity
 * tooltip attached to the card. After the close animation the tooltip is parked under this object
 * and the card view returns to the pool. setInfo must run before Open, since both later steps use
 * m_cardView and m_pool.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;

public class DungeonCardPreviewZoom : AnimatedMenu
{
	[SerializeField]		public Material m_desatMat;
	[SerializeField]		private Button m_returnButton;
	[SerializeField]		private GameObject m_background;
	[SerializeField]		private RectTransform m_cardDummy;
	[Header("Mobile")]
	[SerializeField]		private float m_cardDummyScale = 0.9f;

	[HideInInspector]
	[SerializeField]
	private UnityEvent OnOpenSound;
	[HideInInspector]
	[SerializeField]
	private UnityEvent OnCloseSound;

	private CardViewPool m_pool = null;
	private CardView m_cardView = null;
	private CardCapacitiesTooltipUI m_cardCapacityTooltip = null;

	protected override void Awake()
	{
		base.Awake();

		// Removes the placeholder child, then scales the dummy uniformly; the scale is applied on
		// every platform.
		Destroy(m_cardDummy.GetChild(0).gameObject);
		m_cardDummy.localScale = new Vector3(m_cardDummyScale, m_cardDummyScale, m_cardDummyScale);
	}

	// Use this for initialization
	void Start()
	{
		m_background.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, (BaseEventData e) =>
		{
			Close();
		});

		m_returnButton.onClick.AddListener(() =>
		{
			Close();
		});
	}

	void OnDestroy()
	{
		if(m_cardCapacityTooltip != null)
		{
			Destroy(m_cardCapacityTooltip.gameObject);
			m_cardCapacityTooltip = null;
		}
	}

	public void setInfo(TradingCardAsset card, CardViewPool pool)
	{
		m_pool = pool;

		bool createdItem;
		m_cardView = pool.getFreeItem(card.CardType, out createdItem);
		m_cardView.SetCardInstance(new CardInstance(CardInstanceId.DEFAULT, card));
		m_cardView.gameObject.SetActive(true);
		m_cardView.transform.SetParent(m_cardDummy, false);
		m_cardView.transform.localPosition = Vector3.zero;
		m_cardView.transform.localScale = Vector3.one;

		//onwed or no
		int ownedCount;
		// A card missing from the profile dictionary counts as zero owned.
		if(!OmgMain.PlayerProfile.Cards.TryGetValue(card.Id, out ownedCount))
			ownedCount = 0;

		m_cardView.ApplyEffectMaterial(ownedCount > 0 ? null : m_desatMat);
		m_cardView.SetColor(Color.white);

		// Only reused views get the collider disabled and a zero fade; newly created views keep
		// their defaults.
		if(!createdItem)
		{
			m_cardView.EnableCollider(false);
			m_cardView.RttFadeDuration = 0f;
		}
	}

	public override void Open()
	{
		base.Open();

		if(m_cardCapacityTooltip == null)
		{
			// Created on first open and reused afterwards; it is instantiated without a parent, so
			// OnDestroy destroys it explicitly.
			m_cardCapacityTooltip = Instantiate<CardCapacitiesTooltipUI>(OmgMain.TooltipFactory.CardCapacityTooltip);
		}
		m_cardCapacityTooltip.gameObject.SetActive(true);
		m_cardCapacityTooltip.attachToCard(m_cardView, CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT, CardCapacitiesTooltipUI.VerticalAlignement.MIDDLE);
		m_cardCapacityTooltip.Open();

		OnOpenSound.SafeInvoke();
	}

	public override void Close()
	{
		base.Close();
		OnCloseSound.SafeInvoke();
	}

	public override void OnCloseAnimationComplete()
	{
		base.OnCloseAnimationComplete();
		// Parks the tooltip under this menu before the card view it was attached to goes back to
		// the pool.
		m_cardCapacityTooltip.transform.SetParent(transform, false);
		m_cardCapacityTooltip.gameObject.SetActive(false);
		// Clears the desaturation so the pooled view returns with no effect material.
		m_cardView.ApplyEffectMaterial(null);
		m_pool.releaseItem(m_cardView);
	}
}
