/*
 * Toggle that sets an Animator "IsOn" bool and re-applies its selection-state transition on each
 * value change. It adds OnClick, fired after a pointer click while interactable, and
 * OnToggleReallyChanged, fired only when the value differs from the last one it recorded. Both
 * listeners are added on enable and removed on disable.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class ToggleAnimated : Toggle
{
    [HideInInspector]
    public UnityEvent OnClick;
    
    [HideInInspector]
    public RealToggleEvent OnToggleReallyChanged;
    
    private bool m_isOn;

    protected override void OnEnable()
    {
        // Records the value before the listeners attach, so the first real change is compared with
        // the state at enable time.
        m_isOn = isOn;
        base.OnEnable();
        onValueChanged.AddListener(UpdateAnimatorState);
        onValueChanged.AddListener(CheckAndFireReallyChanged);
        UpdateAnimatorState(isOn);
    }
    protected override void OnDisable()
    {
        base.OnDisable();
        onValueChanged.RemoveListener(UpdateAnimatorState);
        onValueChanged.RemoveListener(CheckAndFireReallyChanged);
    }

    void CheckAndFireReallyChanged(bool on)
    {
        if (on==m_isOn) return;

        m_isOn = on;
        OnToggleReallyChanged.Invoke(on);
    }

    [System.Serializable]
    public class RealToggleEvent : UnityEvent<bool>{}

    public void UpdateAnimatorState(bool value = false)
    {
        // Reads isOn rather than the parameter, so the argument has no effect.
        animator.SetBool("IsOn", this.isOn);
        Selectable.SelectionState state = this.currentSelectionState;
        // Shows the Disabled state when the toggle is active but not interactable.
        if (this.IsActive() && !this.IsInteractable())
            state = Selectable.SelectionState.Disabled;
        this.DoStateTransition(state, false);
    }
    


    public override void OnPointerClick(PointerEventData eventData)
    {
        base.OnPointerClick(eventData);
        if (interactable)
        {
            OnClick.Invoke();
        }
        
    }
}
