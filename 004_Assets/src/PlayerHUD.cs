/*
 * Player panel whose trophy image can show a text bubble. Setting a trophy shows both the image
 * and the bubble. The trophy button toggles the bubble, and Update hides it once three seconds of
 * real time have passed since it was shown.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PlayerHUD : MonoBehaviour
{
	public	FrontGameUI.PlayerInfo	PlayerInfos;
    public	Image					Medallion;

	[SerializeField]
	private		 Image			Trophy;

	[SerializeField]
	private		 Button			TrophyButton;

	[SerializeField]
	private		 Text			TrophyText;

	[SerializeField]
	private		 GameObject		TrophyTextContainer;

    public		 UISpriteRenderer	GodVisual;

    public		 Transform		EmoteTransform;

	public		 GodViewMobile	GodViewMobile;

	private const float			DISPLAY_DURATION = 3f;
	private		  float			m_displayTime = 0f;

    public		  Emote[]		EmoteInstances
	{
		get;
		set;
	}

	private void Awake()
	{
		if (TrophyButton)
			TrophyButton.onClick.AddListener(SwitchTrophy);
	}

	public void SetTrophy(Sprite sprite, string text)
	{
		Trophy.gameObject.SetActive(true);
		Trophy.sprite = sprite;

		if (TrophyText)
			TrophyText.text = text;

		if (TrophyButton)
			TrophyButton.interactable = true;

		if (TrophyTextContainer)
		{
			TrophyTextContainer.SetActive(true);
			m_displayTime = Time.realtimeSinceStartup;
		}
	}

	public void ResetTrophy()
	{
		Trophy.gameObject.SetActive(false);

		if (TrophyButton)
			TrophyButton.interactable = false;
	}

	private void SwitchTrophy()
	{
		// Clicking while the bubble is up sets the shown time to zero, so Update treats the
		// timeout as passed and hides the bubble. Otherwise the click reopens it for another three
		// seconds.
		if (TrophyTextContainer.activeSelf)
			m_displayTime = 0f;
		else
		{
			TrophyTextContainer.SetActive(true);
			m_displayTime = Time.realtimeSinceStartup;
		}
		
	}

	private void Update()
	{
		if (!TrophyTextContainer || !TrophyTextContainer.activeSelf)
			return;

		// Uses unscaled real time, so the three seconds still pass when the time scale is zero.
		if (m_displayTime + DISPLAY_DURATION < Time.realtimeSinceStartup)
		{
			TrophyTextContainer.SetActive(false);
		}
	}
}
