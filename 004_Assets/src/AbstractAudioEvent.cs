using UnityEngine;

/// <summary>
/// Base of the components that play a sound when told to (from a UnityEvent, an animation event or
/// code): each kind plays its FMOD event its own way.
/// </summary>
public abstract class AbstractAudioEvent : MonoBehaviour
{
    public abstract void Play();
}
