/*
 * Popup that shows a pending in-app purchase as processing and switches it to complete when the
 * shop manager reports a finished pending order. Open subscribes to the manager, the close button
 * and the result panel, and Close removes the same handlers. Continue or the close button both
 * close the popup.
 */
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;
using Assets.Code.Game.UI.Shop.OneClick;
using UnityEngine;
using UnityEngine.UI;
using OrderStatus = Assets.Code.Game.Shop.OrderStatus;

public class IAPUI : AnimatedMenu
{
	[SerializeField]
	private Button m_closeButton;
	[SerializeField]
	private OneClickResultUI m_resultUI;

	public void Initialize(Sprite sprite, long orderId, Article article)
	{
		if (sprite != null)
			m_resultUI.SetSprite(sprite);
		else
			m_resultUI.SetImageUrl(article.MediaImageUrl());

		// The sprite passed here is null, so the image set just above stays.
		m_resultUI.SetInfo(null, orderId, OrderStatus.PROCESSING);
	}

	private void OnContinue(OrderStatus status)
	{
		Close();
	}

	public override void Open()
	{
		base.Open();

		base.Animator.SetTrigger("Result");

		m_closeButton.onClick.AddListener(new UnityEngine.Events.UnityAction(Close));

		OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete += OnPendingOrderComplete;

		m_resultUI.onContinue += OnContinue;
	}

	/// <summary>
	/// Any finished pending order switches the view; the order id and the article received are not
	/// checked.
	/// </summary>
	private void OnPendingOrderComplete(long orderId, Article article)
	{
		// The completed message does not use the order id, so -1 is never shown.
		m_resultUI.SetInfo(null, -1, OrderStatus.COMPLETE);
	}

	public override void Close()
	{
		OmgMain.PlayerProfile.HaapiShopManager.OnPendingOrderComplete -= OnPendingOrderComplete;

		m_closeButton.onClick.RemoveListener(new UnityEngine.Events.UnityAction(Close));

		m_resultUI.onContinue -= OnContinue;

		base.Close();
	}
}
