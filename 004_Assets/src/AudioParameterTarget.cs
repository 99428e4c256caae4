/*
 * Serializable record naming a parameter link together with a target value and a duration.
 */
using System;

[Serializable]
public class AudioParameterTarget
{
    public AudioParameterLink link;
    public float value;
    public float duration;
}
