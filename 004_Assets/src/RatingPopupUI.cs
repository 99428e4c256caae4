/*
 * Asks mobile players to rate the game, offering Yes, No and Later buttons. DisplayEnumerator
 * decides whether to show the popup and lets a coroutine wait until it closes. Open selects Yes,
 * registers Submit and Cancel shortcuts, wires the buttons and plays the open sound, and Close
 * removes the shortcuts. Yes and No record the vote in player preferences so the popup is not
 * shown again, while Later only closes it.
 */
using Pelnerix.Framework.i18n;
using System.Collections;
using Assets.Code.Core.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class RatingPopupUI : AnimatedMenu
{
    [SerializeField]
    protected Text m_descriptionText;
    [SerializeField]
    protected Image m_blackBackground;

    [Header("Buttons")]
    [SerializeField]
    protected Button m_buttonYes;
    [SerializeField]
    protected Button m_buttonNo;
    [SerializeField]
    protected Button m_buttonLater;

    [Header("Audio")]
    [SerializeField]
    public FMODAsset m_openSoundStandard;

    /// <summary>
    /// Sets the text without changing its visibility, unlike SetDescriptionText.
    /// </summary>
    public string Description { set { m_descriptionText.text = value; } }
    public bool BlackBackground { set { m_blackBackground.gameObject.SetActive(value); } }

    void PlayOpenSound()
    {
        Pelnerix.OMG.Audio.AudioManager audioManager = OmgMain.AudioManager;
        // A plain reference test that bypasses Unity's overloaded null comparison.
        if (!ReferenceEquals(null, audioManager))
        {
            audioManager.PlayAsset(m_openSoundStandard);
        }
    }
    public override void Open()
    {
        GameSingleton.EventSystem.SetSelectedGameObject(m_buttonYes.gameObject);

        ShortcutManager.Register(Shortcut.Submit, OnShortcutTriggered);
        ShortcutManager.Register(Shortcut.Cancel, OnShortcutTriggered);

        m_buttonYes.onClick.AddListener(OnClickOK);
        m_buttonNo.onClick.AddListener(OnClickNo);
        m_buttonLater.onClick.AddListener(OnClickLater);

        PlayOpenSound();

        base.Open();
    }

    /// <summary>
    /// Closes without recording a vote, so DisplayEnumerator can show the popup again later.
    /// </summary>
    void OnClickLater()
    {
        //Button : "Later"
        Close();
    }

    void OnClickNo()
    {
        //Button : "NO"
        PlayerPreferences.HasVoted = true;
        // Saved at once so the vote persists.
        PlayerPreferences.Save();
        Close();
    }

    void OnClickOK()
    {
        //Button : "OK"
        PlayerPreferences.HasVoted = true;
        PlayerPreferences.Save();
        // Opens the game's store listing through the platform's market URL scheme.
        Application.OpenURL("market://details?id=com.pelnerix.krosmaga");
        Close();
    }

    public override void Close()
    {
        ShortcutManager.Unregister(Shortcut.Submit, OnShortcutTriggered);
        ShortcutManager.Unregister(Shortcut.Cancel, OnShortcutTriggered);

        base.Close();
    }


    protected bool OnShortcutTriggered(Shortcut shortcut)
    {
        switch (shortcut)
        {
            // Cancel presses No when it is visible and counts as handled either way.
            case Shortcut.Cancel:
            {
                if (m_buttonNo.gameObject.activeInHierarchy)
                {
                    EventsUtils.SimulatePointerClickOn(m_buttonNo);
                }
            }
            return true;

            case Shortcut.Submit:
            {
                if (m_buttonLater.gameObject.activeInHierarchy)
                {
                    EventsUtils.SimulatePointerClickOn(m_buttonLater);
                }
                if (m_buttonYes.gameObject.activeInHierarchy)
                {
                    EventsUtils.SimulatePointerClickOn(m_buttonYes);
                }
            }
            return true;
        }
        return false;
    }

    #region STATIC METHODS

    public static IEnumerator DisplayEnumerator()
    {
        // Does nothing outside the mobile UI or once the player has voted.
        if (!PlayerPreferences.UseMobileUI)
        {
            yield break;
        }

        if (PlayerPreferences.HasVoted)
        {
            yield break;
        }

        bool isClosed = false;
        RatingPopupUI ratingPopup = UICreator.Instance.CreateRatingPopupUI();
        // The close callback sets this captured flag, which ends the wait loop below.
        ratingPopup.OnClose += () =>
        {
            isClosed = true;
        };
        ratingPopup.Open();
        // The description is set after Open, and an empty message hides the text.
        ratingPopup.SetDescriptionText(GameSingleton.GetText(i18nTextKey.MOBILE_RATING_DESC));

        while (!isClosed)
        {
            // Checks once per frame, so a caller yielding on this enumerator resumes only after
            // the popup closes.
            yield return new WaitForEndOfFrame();
        }
    }

    public void SetDescriptionText(string message)
    {
        // Empty or null messages hide the description object.
        m_descriptionText.gameObject.SetActive(!string.IsNullOrEmpty(message));
        m_descriptionText.text = message;
    }

    #endregion
}
