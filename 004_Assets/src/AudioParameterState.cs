using System.Collections.Generic;
using FMOD.Studio;

/// <summary>
/// AudioParameterState holds the current value of a parameter and 
/// provides a mechanism to register FMOD::Event objects as listeners for the parameter.
/// </summary>
public class AudioParameterState
{
    /// <summary>
    /// The holded parameter value.
    /// </summary>
    protected float m_value;

    /// <summary>
    /// The listeners for this parameter.
    /// </summary>
    protected Dictionary<EventInstance, int> m_listeners = new Dictionary<EventInstance, int>(1);

    /// <summary>
    /// Creates a new instance of this class.
    /// </summary>
    /// <param name="defaultValue">
    /// The parameter value initial content.
    /// </param>
    public AudioParameterState(float defaultValue = 0.0f)
    {
        m_value = defaultValue;
    }

    /// <summary>
    /// The parameter value.
    /// </summary>
    /// <remarks>
    /// Setting this property will also update the value of all assigned listeners.
    /// </remarks>
    public float value
    {
        get
        {
            return m_value;
        }

        set
        {
            // Writing the same value again skips the loop over every listener, so repeated sets
            // cost nothing.
            if (m_value != value)
            {
                m_value = value;
                NotifyListeners();
            }
        }
    }

    /// <summary>
    /// The number of listeners referenced by this object.
    /// </summary>
    public int listenerCount
    {
        get { return m_listeners.Count; }
    }


    /// <summary>
    /// Adds a new listener for this parameter value.
    /// The listener will be notified everytime the parameter value changes.
    /// </summary>
    /// <param name="eventInstance">
    /// The event instance to be notified.
    /// </param>
    /// <param name="parameterIndex">
    /// The parameter index within the event description.
    /// </param>
    /// <seealso cref="FMOD.Studio.EventDescription.getParameterIndex"/>
    public void AddListener(EventInstance eventInstance, int parameterIndex)
    {
        // Dictionary.Add throws if the same event instance is registered twice. The current value
        // is pushed at once so the event does not start from a stale value.
        m_listeners.Add(eventInstance, parameterIndex);
        eventInstance.setParameterValueByIndex(parameterIndex, m_value);
    }

    /// <summary>
    /// Removes a listener.
    /// </summary>
    /// <param name="eventInstance">
    /// The listener event instance.
    /// </param>
    public void RemoveListener(EventInstance eventInstance)
    {
        m_listeners.Remove(eventInstance);
    }

    /// <summary>
    /// Removes all listeners for this instance.
    /// </summary>
    public void Clear()
    {
        m_listeners.Clear();
    }

    /// <summary>
    /// Notifies all listeners about the parameter value change.
    /// </summary>
    /// <seealso cref="AddListener"/>
    protected void NotifyListeners()
    {
        // Listeners are only dropped through RemoveListener or Clear, so a released event instance
        // stays here until one of them is called.
        foreach (var kvp in m_listeners)
        {
            kvp.Key.setParameterValueByIndex(kvp.Value, m_value);
        }
    }
}
