/*
 * Adds click and hover sounds to a Button. Awake attaches a click listener that plays the click
 * asset, and pointer entry plays the hover asset only while the button is interactable and active
 * in the hierarchy. Both sounds go through the base class's PlaySound.
 */
using Pelnerix.OMG.Audio;
using Assets.Code.Core;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class AudioEventUIButton : AudioEventUISelectable, IPointerEnterHandler
{
    [SerializeField]
    protected FMODAsset m_overSoundAsset;

    [SerializeField]
    protected FMODAsset m_clickSoundAsset;

    protected Button m_button;

    void Awake()
    {
        var button = GetComponent<Button>();

        if (button != null)
        {
            button.onClick.AddListener(() =>
            {
                PlaySound(m_clickSoundAsset);
            });

            m_button = button;
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (m_button.interactable && m_button.gameObject.activeInHierarchy)
            PlaySound(m_overSoundAsset);
    }
}
