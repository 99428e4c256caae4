/*
 * Shows one side's graveyard cards in a pile preview, titled by whether that side is the player's.
 * setInfo fills the panel, while addCard, insertCard and removeCard change the pile and then
 * switch between the pile and an empty-state text. While the menu is open, the Cancel shortcut is
 * turned into a simulated click on the background, which raises OnBackgroundClick.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

public class GraveyardUI : AnimatedMenu
{
	public FightSide FightSide { get { return this.m_side; } }

	// Use this for initialization
	void Start ()
	{
		this.m_background.onClick.AddListener(() => {
			this.OnBackgroundClick.SafeInvoke();
		});
	}

	public override void Open ()
	{
		ShortcutManager.Register(Shortcut.Cancel, OnShortcutTriggered);
		base.Open ();
	}

	public override void Close ()
	{
		// Unregisters only while IsOpen is true, so it pairs with the registration made in Open.
		if (this.IsOpen)
			ShortcutManager.Unregister(Shortcut.Cancel, OnShortcutTriggered);

		base.Close ();
	}

	bool OnShortcutTriggered (Shortcut shortcut)
	{
		switch (shortcut)
		{
		case Shortcut.Cancel:
			// Reuses the background's click path, so Cancel acts like a click outside the panel.
			// Returning true reports the shortcut as handled.
			EventsUtils.SimulatePointerClickOn(this.m_background);
			return true;
		default:
			break;
		}
		return false;
	}

	public void setInfo(List<ICardInstance> cards, FightSide side)
	{
		this.m_side = side;
		this.m_title.text = GameSingleton.GetText((side.IsMine() ? i18nTextKey.GRAVEYARD_ALLIED : i18nTextKey.GRAVEYARD_OPPONENT));
		this.m_pile.setCards(cards);

		// Exactly one of the two is shown: with zero cards only the empty text is visible.
		this.m_pile.gameObject.SetActive(cards.Count != 0);
		this.m_emptyText.gameObject.SetActive(cards.Count == 0);
	}

	public void addCard(ICardInstance card)
	{
		this.m_pile.addCard(card);
		this.updateInfos();
	}

	public void insertCard(ICardInstance card, int index)
	{
		this.m_pile.insertCard(card, index);
		this.updateInfos();
	}

	public void removeCard(CardInstanceId cardId)
	{
		this.m_pile.removeCard(cardId);
		this.updateInfos();
	}


	private void updateInfos()
	{
		// Uses the same toggle as setInfo, but reads the pile's count after the change.
		this.m_pile.gameObject.SetActive(this.m_pile.ElementCount != 0);
		this.m_emptyText.gameObject.SetActive(this.m_pile.ElementCount == 0);
	}

	[SerializeField]
	private Text m_title;
	[SerializeField]
	private Text m_emptyText;
	[SerializeField]
	private Button m_background;
	[SerializeField]
	private PilePreview m_pile;

	private FightSide m_side;

	public Action OnBackgroundClick;
}
