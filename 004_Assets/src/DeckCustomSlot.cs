/*
 * Shows one custom deck slot: either an empty slot with a create button, or a filled one with the
 * deck's name, illustration, invalid-deck marker and a god-specific border. The border sprite is
 * loaded by a coroutine that runs on GameSingleton, not on this component. setInfo therefore stops
 * the previous load before starting another, and OnDestroy stops any load still pending.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckCustomSlot : AbstractDeckSlot {

	[SerializeField] private Button m_createButton;
	[SerializeField] private Text m_name;
	[SerializeField] private Image m_illustration;

	[SerializeField] private Image m_border;
	[SerializeField] private Image m_invalidDeckImage;

	[Header("Creation infos")]
	[SerializeField] private GameObject[] m_creationInfos;


	public bool Editable {
		set {
			this.m_createButton.interactable = value;

			foreach (GameObject go in this.m_creationInfos) {
				go.SetActive(value);
			}

		}
	}

	private bool m_empty;

	/// <summary>
	/// Empty swaps the deck toggle for the create button: true shows only the button, false shows
	/// only the toggle.
	/// </summary>
	public bool Empty {
		get { return this.m_empty; }

		set {
			this.m_empty = value;
			this.m_toggleAnimated.gameObject.SetActive(!value);
			this.m_createButton.gameObject.SetActive(value);
		}
	}

	public Button CreateButton {
		get { return this.m_createButton; }
	}

	private Coroutine m_setInfoCoroutine;
	
	void Start() {
	}


	void OnDestroy() {
		if (this.m_setInfoCoroutine != null) {
			GameSingleton.Instance.StopCoroutine(this.m_setInfoCoroutine);
		}
	}

	public override void setInfo(Deck deck) {

		// Returns early when Equals reports the deck already shown, so setting an unchanged deck
		// again does not restart the border load.
		if (deck.Equals(this.Deck)) {
			return;
		}

		base.setInfo(deck);

		if (this.m_setInfoCoroutine != null) {
			GameSingleton.Instance.StopCoroutine(this.m_setInfoCoroutine);
		}

		this.m_name.text = deck.Name;

		Sprite illustrationSprite = deck.Illustration;
		if (illustrationSprite == null) {
			m_illustration.gameObject.SetActive(false);
		}
		else {
			m_illustration.gameObject.SetActive(true);
			m_illustration.sprite = illustrationSprite;
		}

		m_invalidDeckImage.gameObject.SetActive(DeckValidator.IsDeckValid(deck) != DeckValidator.DeckValidity.Valid);

		this.m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(GameSingleton.Instance.GodUIAssetDictionnary[deck.God].LoadDeckSelectionBorder(this.SetDeckSelectionBorder));
	}

	private void SetDeckSelectionBorder(Sprite sprite) {
		this.m_border.sprite = sprite;
	}

}
