/*
 * Quest trigger whose French description reads "obtain X cards of family Y". It stores the
 * SummonFamily plus two flags, whose meanings are given by their own description attributes.
 * Parameterless construction leaves the family at its default and both flags false. The
 * three-argument constructor takes family, first-occurrence flag, then reconnection flag. Because
 * the two booleans are adjacent, swapping them still compiles, so call sites need care.
 */
namespace com.pelnerix.omg.data
{
[EditionName("ObtainCardOfFamily")]
[System.ComponentModel.Description(@"Obtenir X cartes de la famille Y")]
public class ObtainCardOfFamilyQuestTrigger : QuestTrigger
{
    public ObtainCardOfFamilyQuestTrigger()
    {
    }

    public ObtainCardOfFamilyQuestTrigger(
        SummonFamily family,
        bool firstOccurenceOnly,
        bool reCheckAtConnexion)
    {
        m_family = family;
        m_firstOccurenceOnly = firstOccurenceOnly;
        m_reCheckAtConnexion = reCheckAtConnexion;
    }

    public SummonFamily Family
    {
        get
        {
            return m_family;
        }
        set
        {
            m_family = value;
        }
    }

    public bool FirstOccurenceOnly
    {
        get
        {
            return m_firstOccurenceOnly;
        }
        set
        {
            m_firstOccurenceOnly = value;
        }
    }

    public bool ReCheckAtConnexion
    {
        get
        {
            return m_reCheckAtConnexion;
        }
        set
        {
            m_reCheckAtConnexion = value;
        }
    }



    private SummonFamily m_family;
    [System.ComponentModel.Description(@"Si 'true', le trigger est déclenché uniquement une fois par carte.")]
    private bool m_firstOccurenceOnly;
    [System.ComponentModel.Description(@"Compute value when player connect")]
    private bool m_reCheckAtConnexion;
}
}
