/*
 * Describes one customisation: its id, its type, the God it is tied to, and the unlock rule that
 * applies to it. Unlock holds an AbstractUnlockData subclass such as UnlockWithQuestData,
 * UnlockedByDefault or ChatUnlockedByDefault. The parameterless constructor leaves every field at
 * its type's default, so Unlock is null until set. The four-argument constructor assigns all four
 * fields.
 */
using System;

namespace com.pelnerix.omg.data
{
[EditionName("Customisation")]
public class CustomisationData
{
    public CustomisationData()
    {
    }

    public CustomisationData(
        CustomisationId id,
        CustomisationType type,
        God god,
        AbstractUnlockData unlock)
    {
        m_id = id;
        m_type = type;
        m_god = god;
        m_unlock = unlock;
    }

    public CustomisationId Id
    {
        get
        {
            return m_id;
        }
        set
        {
            m_id = value;
        }
    }

    public CustomisationType Type
    {
        get
        {
            return m_type;
        }
        set
        {
            m_type = value;
        }
    }

    public God God
    {
        get
        {
            return m_god;
        }
        set
        {
            m_god = value;
        }
    }

    public AbstractUnlockData Unlock
    {
        get
        {
            return m_unlock;
        }
        set
        {
            m_unlock = value;
        }
    }



    private CustomisationId m_id;
    private CustomisationType m_type;
    private God m_god;
    private AbstractUnlockData m_unlock;
}
}
