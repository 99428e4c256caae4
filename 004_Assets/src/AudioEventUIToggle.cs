/*
 * Plays FMOD sounds for a Unity Toggle: a hover sound on pointer enter when the toggle is
 * interactable and active, and a click or unselect sound when its value actually changes while the
 * pointer is over it. The pointer handlers keep a hover flag that the value-change listener reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

[RequireComponent(typeof(Toggle))]
public class AudioEventUIToggle : AudioEventUISelectable, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField]
    protected FMODAsset m_overSoundAsset = null;

    [SerializeField]
    protected FMODAsset m_clickSoundAsset = null;

    [SerializeField]
    protected FMODAsset m_unselectSoundAsset = null;

    private Toggle m_toggle;

    /// <summary>
    /// Last seen toggle value, so an onValueChanged call that repeats the same value plays nothing.
    /// </summary>
    private bool m_isOn = false;
    private bool m_mouseOver = false;

    void Awake()
    {
        m_toggle = GetComponent<Toggle>();

        if (m_toggle != null)
        {
            m_isOn = m_toggle.isOn;
            m_toggle.onValueChanged.AddListener(CheckAndFireReallyChanged);
        }
    }

    void CheckAndFireReallyChanged(bool on)
    {
        if (on == m_isOn)
            return;

        m_isOn = on;

        // Value changes made while the pointer is elsewhere update m_isOn but stay silent.
        if (m_mouseOver)
        {
            if (m_isOn)
                PlaySound(m_clickSoundAsset);
            else
                PlaySound(m_unselectSoundAsset);
        }
    }

    #region IPointerEnterHandler implementation

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (m_toggle.interactable && m_toggle.gameObject.activeInHierarchy) // Desactivated when closing popup
            PlaySound(m_overSoundAsset);

        m_mouseOver = true;
    }
    #endregion

    #region IPointerExitHandler implementation

    public virtual void OnPointerExit(PointerEventData eventData)
    {
        m_mouseOver = false;
    }

    #endregion
}
