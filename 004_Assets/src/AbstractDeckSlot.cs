using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A deck in the deck selection: a toggle of the selection's toggle group that remembers its deck.
/// </summary>
public abstract class AbstractDeckSlot : MonoBehaviour
{
    [SerializeField]
    protected ToggleAnimated m_toggleAnimated;

    private Deck m_deck;

    public Deck Deck
    {
        get { return m_deck; }
    }

    public bool Selected
    {
        get { return m_toggleAnimated.isOn; }
        set { m_toggleAnimated.isOn = value; }
    }

    public bool Interactable
    {
        get { return m_toggleAnimated.interactable; }
        set { m_toggleAnimated.interactable = value; }
    }

    public ToggleGroup ToggleGroup
    {
        get { return m_toggleAnimated.group; }
        set { m_toggleAnimated.group = value; }
    }

    public Toggle.ToggleEvent OnValueChanged
    {
        get { return m_toggleAnimated.onValueChanged; }
    }

    public virtual void setInfo(Deck deck)
    {
        m_deck = deck;
    }
}
