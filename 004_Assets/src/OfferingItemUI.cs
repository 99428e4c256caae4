/*
 * Non-generic base for offering tiles, so callers can hold any tile type without knowing its
 * details type. It declares the abstract members for status, content and the new mark. It also
 * turns pointer click, enter and exit into serialized UnityEvents that listeners subscribe to.
 */
using UnityEngine.Assertions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Assets.Code.Game.Offerings;

public abstract class OfferingItemUI : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    public abstract void SetStatus(OfferingStatus status);

    public abstract void Set(Offering offering, bool inCollection);

    public abstract Offering Offering { get; }

    public abstract string OfferingName { get; }

    public abstract Sprite OfferingImage { get; }

    public abstract void AddNewMark();

    public abstract void RemoveNewMark(float removeMarkDuration);

    /// OnClick
    [HideInInspector][SerializeField]
    private UnityEvent m_onClick = new UnityEvent();
    /// <summary>
    /// Assigning a new event replaces the old instance, and listeners added to the old instance no
    /// longer fire.
    /// </summary>
    public UnityEvent OnClick
    {
        get { return m_onClick; }
        set { m_onClick = value; }
    }

    /// OnEnter
    [HideInInspector][SerializeField]
    private UnityEvent m_onEnter = new UnityEvent();
    public UnityEvent OnEnter
    {
        get { return m_onEnter; }
        set { m_onEnter = value; }
    }

    /// OnExit
    [HideInInspector][SerializeField]
    private UnityEvent m_onExit = new UnityEvent();
    public UnityEvent OnExit
    {
        get { return m_onExit; }
        set { m_onExit = value; }
    }

    /// <summary>
    /// The pointer data is ignored. Each handler just invokes its matching event.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        m_onClick.Invoke();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        m_onEnter.Invoke();
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        m_onExit.Invoke();
    }
}
