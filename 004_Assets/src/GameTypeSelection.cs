/*
 * Lets the player pick a game type through animated buttons, using one of two layouts chosen by
 * PlayerPreferences.UseMobileUI. On mobile, the left and right buttons cycle through
 * m_mobileGameTypeList and the main button's text names the current type. On desktop, each of
 * three buttons picks one type and an Animator trigger marks it. Every change goes through
 * setGameType, which updates the buttons, the Animator and m_gameType and then raises
 * OnGameTypeSelected.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.Common;
using Assets.Art.UI.NewUI.Code.Common;
using UnityEngine;
using UnityEngine.UI;

public class GameTypeSelection : MonoBehaviour {

	[SerializeField] private Button m_leftButton;
	[SerializeField] private Button m_rightButton;

	[SerializeField] private Button m_leftTopButton;

	[SerializeField] private GameObject m_playWiggle;

	[Header("Main button")]
	[SerializeField] private Button m_mainButton;
	[SerializeField] private Text m_mainButtonText;

	private Animator m_animator;

	private GameType m_gameType = GameType.VERSUS_IA;
	private bool m_visible = false;

	public Action<GameType> OnGameTypeSelected;

	private GameType[] m_mobileGameTypeList;


	public GameType GameType {
		get { return this.m_gameType; }
	}

	/// <summary>
	/// Fetched lazily because OnEnable, which runs before Start, calls setGameType, and that method
	/// uses the Animator.
	/// </summary>
	private Animator Animator {
		get {
			if (this.m_animator == null) {
				this.m_animator = this.GetComponent<Animator>();
			}
			return this.m_animator;
		}
	}

	public Button TrainingButton {
		get { return PlayerPreferences.UseMobileUI ? this.m_mainButton : this.m_leftTopButton; }
	}

	private bool DisplayUnrankedButton {
		get { return true; }
	}
	
	/// <summary>
	/// Re-applies the remembered type and visibility so the Animator matches them after the object
	/// is re-enabled. This also raises OnGameTypeSelected on every enable.
	/// </summary>
	void OnEnable() {
		this.setGameType(this.m_gameType);
		this.setVisible(this.m_visible);
	}

	void Start() {
		
		if (PlayerPreferences.UseMobileUI) {
			if (this.DisplayUnrankedButton) {
				this.m_mobileGameTypeList = new GameType[] {
					GameType.RANDOM_RANKED, GameType.RANDOM_UNRANKED, GameType.VERSUS_IA
				};
			} else {
				this.m_mobileGameTypeList = new GameType[] { GameType.RANDOM_RANKED, GameType.VERSUS_IA };
			}


			this.m_leftButton.onClick.AddListener(() => {
				this.setGameTypePrevious();
			});

			this.m_rightButton.onClick.AddListener(() => {
				this.setGameTypeNext();
			});
		} else {
			// fix anchors and size
			if (!this.DisplayUnrankedButton) {
				RectTransform rt = this.m_leftTopButton.transform as RectTransform;
				RectTransform lbRt = this.m_leftButton.transform as RectTransform;
				rt.anchoredPosition = lbRt.anchoredPosition;
				rt.sizeDelta = lbRt.sizeDelta;
			}

			// Desktop mapping: the top-left button picks VERSUS_IA, the left button picks unranked
			// and the right button picks ranked.
			this.m_leftTopButton.onClick.AddListener(() => {
				this.setGameType(GameType.VERSUS_IA);
			});
			this.m_leftButton.onClick.AddListener(() => {
				this.setGameType(GameType.RANDOM_UNRANKED);
			});

			this.m_rightButton.onClick.AddListener(() => {
				this.setGameType(GameType.RANDOM_RANKED);
			});
		}
	}

	private int getMobileGameTypeIndex() {
		for (int i = 0; i < this.m_mobileGameTypeList.Length; i++) {
			if (this.m_mobileGameTypeList[i] == this.m_gameType) {
				return i;
			}
		}

		// With the fallback to index 0, the next step moves to index 1 and the previous step moves
		// to the last entry.
		Debug.LogError("[GameTypeSelection] m_gameType not set or m_mobileGameTypeList does not contain m_gameType");
		return 0;
	}

	private void setGameTypeNext() {
		if (this.m_mobileGameTypeList == null || this.m_mobileGameTypeList.Length == 0) {
			Debug.LogError("[GameTypeSelection] m_mobileGameTypeList not set");
			return;
		}

		int i = this.getMobileGameTypeIndex();
		// Wraps around: with three types, index 2 becomes (2 + 1) % 3 = 0.
		i = (i + 1) % this.m_mobileGameTypeList.Length;
		this.m_gameType = this.m_mobileGameTypeList[i];
		this.setGameType(this.m_gameType);
	}

	private void setGameTypePrevious() {
		if (this.m_mobileGameTypeList == null || this.m_mobileGameTypeList.Length == 0) {
			Debug.LogError("[GameTypeSelection] m_mobileGameTypeList not set");
			return;
		}

		int i = this.getMobileGameTypeIndex();
		i = (i == 0) ? (this.m_mobileGameTypeList.Length - 1) : (i - 1);
		this.m_gameType = this.m_mobileGameTypeList[i];
		this.setGameType(this.m_gameType);
	}

	public void setVisible(bool value) {
		this.m_visible = value;
			
		// The value is always stored, but the Animator is driven only while the object is active;
		// OnEnable applies the stored value later.
		if (this.gameObject.activeInHierarchy) {
			this.Animator.SetBool("Show", value);
		}
	}

	public void setGameType(GameType gameType) {

		// Clearing all four triggers first stops a trigger set by an earlier call from firing
		// along with the new one.
		this.Animator.ResetTrigger("LeftSelected");
		this.Animator.ResetTrigger("LeftTopSelected");
		this.Animator.ResetTrigger("RightSelected");
		this.Animator.ResetTrigger("NothingSelected");

		switch (gameType) {
			case GameType.RANDOM_RANKED:
			case GameType.RANDOM_UNRANKED:
			case GameType.VERSUS_IA:
				this.m_leftButton.gameObject.SetActive(PlayerPreferences.UseMobileUI || this.DisplayUnrankedButton);
				this.m_rightButton.gameObject.SetActive(true);
				if (this.m_leftTopButton != null) {
					this.m_leftTopButton.gameObject.SetActive(true);
				}
				break;
			default:
				this.m_leftButton.gameObject.SetActive(false);
				this.m_rightButton.gameObject.SetActive(false);
				if (this.m_leftTopButton != null) {
					this.m_leftTopButton.gameObject.SetActive(false);
				}
				break;
		}

		if (PlayerPreferences.UseMobileUI) {
			switch (gameType) {
				case GameType.RANDOM_UNRANKED:
					this.m_mainButtonText.text = GameSingleton.GetText(i18nTextKey.MATCHMAKING_UNRANKED);
					break;
				case GameType.RANDOM_RANKED:
					this.m_mainButtonText.text = GameSingleton.GetText(i18nTextKey.MATCHMAKING_RANKED);
					break;
				case GameType.VERSUS_IA:
					this.m_mainButtonText.text = GameSingleton.GetText(i18nTextKey.MATCHMAKING_TRAINING);
					break;
			}
			
			// On mobile the choice is shown by the main button's text, so the Animator gets
			// NothingSelected here for every type.
			this.Animator.SetTrigger("NothingSelected");
		} else {
			switch (gameType) {
				case GameType.RANDOM_UNRANKED:
					this.Animator.SetTrigger("LeftSelected");
					break;
				case GameType.RANDOM_RANKED:
					this.Animator.SetTrigger("RightSelected");
					break;
				case GameType.VERSUS_IA:
					this.Animator.SetTrigger("LeftTopSelected");
					break;
				default:
					this.Animator.SetTrigger("NothingSelected");
					break;
			}
		}

		this.m_gameType = gameType;
			
		this.OnGameTypeSelected.SafeInvoke(gameType);
	}

	public void HighlightTrainingButton(bool value) {
		// On mobile the main button is highlighted and the type switches to VERSUS_IA; only the
		// desktop path uses value.
		if (PlayerPreferences.UseMobileUI) {
			this.m_mainButton.Highlightable(true);
			this.setGameType(GameType.VERSUS_IA);
		} else {
			if (this.m_leftTopButton != null) {
				this.m_leftTopButton.Highlightable(value);
			}
		}
	}

	public void HighlightUnrankedButton(bool value) {
		if (PlayerPreferences.UseMobileUI) {
			this.m_mainButton.Highlightable(true);
			this.setGameType(GameType.RANDOM_UNRANKED);
		} else {
			if (this.m_leftButton != null) {
				this.m_leftButton.Highlightable(value);
			}
		}
	}
}
