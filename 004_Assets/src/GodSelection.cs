/*
 * Manages a set of GodButton entries under one ToggleGroup. SetGodsList fills them in order from a
 * list of gods and locks the leftovers. Other methods find buttons by god to select, highlight,
 * mark as waiting for unlock or confirm an unlock. Selecting a button stores its god and raises
 * OnGodSelected, and each button's end of unlock is relayed as OnValidateGodFinished.
 */
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// With this attribute, the animated button scale is also applied while editing in the Unity
/// editor.
/// </summary>
[ExecuteInEditMode]
public class GodSelection : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_buttonsContainer;

    [SerializeField]
    private ToggleGroup m_toggleGroup;

    [SerializeField]
    private GodButton[] m_godButtons;

    [SerializeField, Header("Anim")]
    private Vector3 m_buttonsScale;

    public event Action<God> OnGodSelected;
    public event Action OnValidateGodFinished;

    private God m_god;
    public God God
    {
        get
        {
            return m_god;
        }
    }

    public RectTransform ButtonsContainer
    {
        get
        {
            return m_buttonsContainer;
        }
    }

    void Start()
    {
        for (int i = 0; i < m_godButtons.Length; i++)
        {
            var j = i;
            var godButton = m_godButtons[j];
            godButton.ToggleGroup = m_toggleGroup;
            // godButton is declared inside the loop, so each handler captures its own button. The
            // bool is ignored and Selected is read again.
            godButton.OnValueChanged += b => OnGodButtonValueChanged(godButton);
            godButton.OnValidateGodFinished += () => OnValidateGodFinished.SafeInvoke();
        }
    }

    public void SetGodsList(IEnumerable<God> validGods, Predicate<God> isPlayable)
    {
        if (m_godButtons == null)
        {
            // Falls back to the child buttons when the array was never assigned.
            m_godButtons = GetComponentsInChildren<GodButton>();
        }

        var i = 0;
        foreach (var god in validGods)
        {
            if (i < m_godButtons.Length)
            {
                // The state is set before setInfo because setInfo reads it to colour the picture.
                m_godButtons[i].setState(isPlayable(god) ? GodButton.State.PLAYABLE : GodButton.State.UNLOCKABLE);
                m_godButtons[i].setInfo(god);
                m_godButtons[i].Selected = false;
            }
            else
            {
                Debug.LogError("[GodSelection] not enought god button");
            }
            // With 3 gods and 5 buttons, buttons 3 and 4 are locked below. With 7 gods, two errors
            // are logged, those gods get no button, and no button is locked.
            i++;
        }

        for (int j = i; j < m_godButtons.Length; j++)
        {
            m_godButtons[j].setState(GodButton.State.LOCKED);
            m_godButtons[j].Selected = false;
        }
    }

    public void setSelectedGod(God selectedGod)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == selectedGod)
            {
                godButton.Selected = true;
            }
        }

        // m_god is updated even when no button matches, and OnGodSelected is not raised here.
        setGod(selectedGod);
    }

    public void setGodWaitingForUnlock(God god)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == god)
            {
                if (godButton.CurrentState != GodButton.State.UNLOCKABLE)
                {
                    // The warning does not stop the change; the button still goes to WAITUNLOCK.
                    Debug.LogWarning("[GodSelection.setWaitingForUnlockGod] is in wrong state :" + godButton.CurrentState);
                }
                godButton.setState(GodButton.State.WAITUNLOCK);
            }
        }
    }

    public void validateUnlock(God god)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == god)
            {
                godButton.validateUnlock();
            }
        }
    }

    void OnGodButtonValueChanged(GodButton godButton)
    {
        // Only reacts when a toggle turns on, not to the matching turn-off of the previously
        // selected one.
        if (godButton.Selected)
        {
            setGod(godButton.God);

            OnGodSelected.SafeInvoke(m_god);
        }
    }

    void setGod(God god)
    {
        m_god = god;
    }

    public void HighlightGod(God god, bool value)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == god)
            {
                godButton.HighlightedToFocus = value;
            }
        }
    }

    public RectTransform GetGodButtonTransform(God god)
    {
        foreach (var godButton in m_godButtons)
        {
            if (godButton.God == god)
            {
                return godButton.transform as RectTransform;
            }
        }

        // Only the first matching button is returned, or null when none has this god.
        return null;
    }

    void OnDidApplyAnimationProperties()
    {
        for (int i = 0; i < m_godButtons.Length; i++)
        {
            var godButton = m_godButtons[i];
            // m_buttonsScale is animated on this object and copied to every button's scale dummy
            // after each animation update.
            godButton.ScaleDummy.localScale = m_buttonsScale;
        }
    }
}
