/*
 * Shows a yes/no confirmation popup with a token count and relays the player's choice through the
 * two buttons. Open saves the current UI selection, moves focus to the No button, maps the Submit
 * and Cancel shortcuts to clicks on Yes and No, and plays an opening sound. Close removes those
 * shortcuts and gives focus back to whatever was selected before the popup opened.
 */
using Assets.Code.Core.UI;
using Assets.Code.Game.UI.Common;
using Pelnerix.OMG.Audio;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;



public class DraftAllInPopup : AnimatedMenu
{
    [SerializeField]
    [Header("Infos")]
    protected Text m_tokenNumber;

    [Header("Buttons")]
    [SerializeField]
    protected Button m_buttonYes;
    [SerializeField]
    protected Button m_buttonNo;

    [Header("Audio")]
    [SerializeField]
    public FMODAsset m_openSoundStandard;

    GameObject m_previousSelected;


    public void SetInfo(uint tokens) {
        m_tokenNumber.text = tokens.ToString();
    }


    public DraftAllInPopup SetOnYesAction(UnityAction action)
    {
        // AddListener stacks, so each call adds one more handler and none are removed; returning
        // this lets the setters be chained.
        m_buttonYes.onClick.AddListener(action);
        return this;
    }


    public DraftAllInPopup SetOnNoAction(UnityAction action)
    {
        m_buttonNo.onClick.AddListener(action);
        return this;
    }


    public override void Open() {
        // Saved so Close can hand focus back to the element that was selected before the popup.
        m_previousSelected = GameSingleton.EventSystem.currentSelectedGameObject;
        // No gets the default focus, so a stray confirm press lands on the safe choice.
        GameSingleton.EventSystem.SetSelectedGameObject(m_buttonNo.gameObject);

        ShortcutManager.Register(Shortcut.Submit, OnShortcutTriggered);
        ShortcutManager.Register(Shortcut.Cancel, OnShortcutTriggered);

        base.Open();

        AudioManager audioManager = OmgMain.AudioManager;
        // A plain reference test: when no audio manager exists the popup still opens, only without
        // sound.
        if (!ReferenceEquals(null, audioManager))
        {
            audioManager.PlayAsset(m_openSoundStandard);
        }
    }

    public override void Close()
    {
        // Shortcuts are removed only while IsOpen is true, before base.Close runs; focus is
        // restored in either case.
        if (IsOpen)
        {
            ShortcutManager.Unregister(Shortcut.Submit, OnShortcutTriggered);
            ShortcutManager.Unregister(Shortcut.Cancel, OnShortcutTriggered);
        }

        if (m_previousSelected != null)
        {
            GameSingleton.EventSystem.SetSelectedGameObject(m_previousSelected);
        }

        base.Close();
    }

    private bool OnShortcutTriggered(Shortcut shortcut)
    {
        // Returns true for the two shortcuts it turns into button clicks and false for any other.
        switch (shortcut)
        {
            case Shortcut.Cancel:
                m_buttonNo.SimulatePointerClickOn();
                return true;
            case Shortcut.Submit:
                m_buttonYes.SimulatePointerClickOn();
                return true;
        }
        return false;
    }
}
