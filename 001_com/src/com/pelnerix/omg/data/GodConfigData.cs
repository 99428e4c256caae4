/*
 * Per-god settings: who may use the god, and a list of environment names. Availability defaults to
 * GodAvailability.AllUsers even for parameterless construction, and the one-argument constructor
 * overrides only that field.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
[EditionName("GodConfig")]
public class GodConfigData
{
    public GodConfigData()
    {
    }

    public GodConfigData(
        GodAvailability availability)
    {
        m_availability = availability;
    }

    public GodAvailability Availability
    {
        get
        {
            return m_availability;
        }
        set
        {
            m_availability = value;
        }
    }

    public List<string> UnpleasantEnvironments
    {
        get
        {
            return m_unpleasantEnvironments;
        }
        set
        {
            m_unpleasantEnvironments = value;
        }
    }



    private GodAvailability m_availability = GodAvailability.AllUsers;
    /// <summary>
    /// Starts empty rather than null; neither constructor touches it.
    /// </summary>
    private List<string> m_unpleasantEnvironments = new List<string>();
}
}
