/*
 * Drives the deck selection panel for one god: a preset slot plus a fixed array of custom slots
 * that share one ToggleGroup. setDeckList fills the slots from an IPlayerDeckProvider. Switching a
 * slot on stores its deck and raises OnDeckSelected, while setSelectedDeck updates the toggles and
 * the stored deck without raising it. The edit and delete buttons act on the stored deck.
 * AllowDeckEdit and AllowDeckUnlock re-run UpdateCustomDeckState to show or hide controls.
 */
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.Common;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Main;
using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine.UI;
using System;

[ExecuteInEditMode]
public class DeckSelection : MonoBehaviour {

	[SerializeField] private Text m_godNameText;
	[SerializeField] private Button m_editButton;
	[SerializeField] private Button m_deleteButton;

	[SerializeField] private DeckPrecoSlot m_deckPrecoSlot;
	[SerializeField] private DeckCustomSlot[] m_deckCustomSlots;
	[SerializeField] private GameObject m_customDecksContainer;
	[SerializeField] private ToggleGroup m_toggleGroup;

	[Header("Buy part")]
	[SerializeField] private GameObject m_buyPrecoObject;
	[SerializeField] private Button m_buyButton;

	[Header("Need card part")] 
	[SerializeField] private GameObject m_creationInfo;

	[SerializeField] private LayoutElement m_layoutElementLeft;
	[SerializeField] private LayoutElement m_layoutElementRight;

	[Header("Anim")]
	[SerializeField] private Vector3 m_buttonsScale;

	private Deck m_selectedDeck;

	private bool m_allowDeckEdit = true;
	private bool m_allowDeckUnlock = true;

	public Action<Deck> OnDeckSelected;
	public Action OnCreateClick;
	public Action<Deck> OnDeleteClick;
	public Action<Deck> OnEditClick;
	public Action<Deck> OnUnlockGodClick;


	public Deck SelectedDeck {
		get { return this.m_selectedDeck; }
	}

	public bool AllowDeckEdit {
		set {
			this.m_allowDeckEdit = value;
			this.UpdateCustomDeckState();
		}
	}

	public bool AllowDeckUnlock {
		set {
			this.m_allowDeckUnlock = value;
			this.UpdateCustomDeckState();
		}
	}

	public DeckCustomSlot[] CustomSlots {
		get { return this.m_deckCustomSlots; }
	}

	public DeckPrecoSlot DeckPrecoSlot {
		get { return this.m_deckPrecoSlot; }
	}

	void Start() {
		this.m_deckPrecoSlot.ToggleGroup = this.m_toggleGroup;
		this.m_deckPrecoSlot.OnValueChanged.AddListener((b) => this.OnDeckSlotValueChanged(b, this.m_deckPrecoSlot));


		for (int i = 0; i < this.m_deckCustomSlots.Length; i++) {
			// ds is declared inside the loop body, so each lambda captures its own slot rather
			// than the last one.
			var ds = this.m_deckCustomSlots[i];
			ds.ToggleGroup = this.m_toggleGroup;
			ds.OnValueChanged.AddListener((b) => this.OnDeckSlotValueChanged(b, ds));
			ds.CreateButton.onClick.AddListener(() => this.OnCreateClick.SafeInvoke());
		}

		this.m_deleteButton.onClick.AddListener(() => {
			this.OnDeleteClick.Invoke(this.m_selectedDeck);
		});

		this.m_editButton.onClick.AddListener(() => {
			this.OnEditClick.Invoke(this.m_selectedDeck);
		});
		
		this.m_buyButton.onClick.AddListener(() => {
			this.OnUnlockGodClick.Invoke(this.m_deckPrecoSlot.Deck);
		});

		this.m_creationInfo.SetActive(false);
	}

	public void setDeckList(IPlayerDeckProvider deckProvider, God god) {

		Deck preset = OmgMain.DeckConfiguration.GetDeckPreset(god);
		if (preset != null) {
			this.m_godNameText.text = "-" + i18n.DisplayedFullNameText(preset.God).ToUpper() + "-";

			this.m_deckPrecoSlot.gameObject.SetActive(true);

			this.m_deckPrecoSlot.setInfo(preset);
			bool isPrecoUnlocked = deckProvider.IsPrecoDeckUnlocked(preset.God);
			this.m_deckPrecoSlot.Interactable = isPrecoUnlocked;
			
			// Custom decks are shown only once the preset deck is unlocked; otherwise the buy
			// panel takes their place.
			if (isPrecoUnlocked) {
				this.m_customDecksContainer.SetActive(true);
				this.m_buyPrecoObject.SetActive(false);
			} else {
				this.m_customDecksContainer.SetActive(false);
				this.m_buyPrecoObject.SetActive(true);
			}

		} else {
			this.m_godNameText.text = string.Empty;
			this.m_deckPrecoSlot.gameObject.SetActive(false);
			this.m_deckPrecoSlot.Selected = false;
		}

		int i = 0;
		// i keeps counting past the slot count, so extra decks are skipped and the loop below does
		// nothing. With five slots and three decks, slots 3 and 4 become empty. With seven decks,
		// all five slots are filled and two decks are not shown.
		foreach (Deck deck in deckProvider.GetCustomDecksFor(god)) {
			if (i < this.m_deckCustomSlots.Length) {
				this.m_deckCustomSlots[i].setInfo(deck);
				this.m_deckCustomSlots[i].Empty = false;
				this.m_deckCustomSlots[i].Selected = false;
			}

			++i;
		}

		for (int j = i; j < this.m_deckCustomSlots.Length; ++j) {
			this.m_deckCustomSlots[j].Empty = true;
			this.m_deckCustomSlots[j].Selected = false;
		}

		this.UpdateCustomDeckState();
	}

	private void UpdateCustomDeckState() {
		foreach (DeckCustomSlot deckCustomSlot in this.m_deckCustomSlots) {
			deckCustomSlot.Interactable = true;
			deckCustomSlot.Editable = this.m_allowDeckEdit;
		}

		// Whether the buy button is visible follows AllowDeckUnlock, but whether it can be pressed
		// follows AllowDeckEdit.
		this.m_buyButton.gameObject.SetActive(this.m_allowDeckUnlock);
		this.m_buyButton.interactable = this.m_allowDeckEdit;

		this.m_editButton.gameObject.SetActive(this.m_allowDeckEdit);
		this.m_deleteButton.gameObject.SetActive(this.m_allowDeckEdit);
	}

	public void setSelectedDeck(Deck selectedDeck) {

		// A null deck clears every toggle. Otherwise the preset slot, or each custom slot whose
		// Deck matches by ==, is switched on. If no slot matches, the toggles stay as they are,
		// but the deck is still stored.
		if (selectedDeck == null) {
			this.m_deckPrecoSlot.Selected = false;
			foreach (DeckCustomSlot deckCustomSlot in this.m_deckCustomSlots) {
				deckCustomSlot.Selected = false;
			}
		} else if (this.m_deckPrecoSlot.Deck == selectedDeck) {
			this.m_deckPrecoSlot.Selected = true;

		} else {
			foreach (DeckCustomSlot deckCustomSlot in this.m_deckCustomSlots) {
				if (deckCustomSlot.Deck == selectedDeck) {
					deckCustomSlot.Selected = true;
				}
			}
		}

		this.setDeck(selectedDeck);
	}

	private void OnDeckSlotValueChanged(bool value, AbstractDeckSlot deckSlot) {

		// Only a slot switching on is handled, so a toggle turning off in the group does not clear
		// the selection. PlayerPreferences.Save runs after the OnDeckSelected listeners.
		if (value) {
			this.setDeck(deckSlot.Deck);
			this.OnDeckSelected.SafeInvoke(this.m_selectedDeck);
			PlayerPreferences.Save();
		}
	}

	private void setDeck(Deck deck) {

		this.m_selectedDeck = deck;

		// Only custom decks can be edited or deleted; a null selection or the preset deck disables
		// both buttons.
		if (deck != null && deck.IsCustom) {
			this.m_editButton.interactable = true;
			this.m_deleteButton.interactable = true;
		} else {
			this.m_editButton.interactable = false;
			this.m_deleteButton.interactable = false;
		}

	}

	// enforces button scale
	private void OnDidApplyAnimationProperties() {
		this.m_deckPrecoSlot.transform.localScale = this.m_buttonsScale;
		for (int i = 0; i < this.m_deckCustomSlots.Length; i++) {
			this.m_deckCustomSlots[i].transform.localScale = this.m_buttonsScale;
		}
	}
}
