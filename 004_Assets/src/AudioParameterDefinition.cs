using System;

/// <summary>
/// Definition of an audio parameter that declares the
/// constant link against it's value.
/// </summary>
[Serializable]
public class AudioParameterDefinition
{
    /// <summary>
    /// The unique identifier link.
    /// </summary>
    public AudioParameterLink link;

    /// <summary>
    /// The parameter name.
    /// </summary>
    public string name;

    /// <summary>
    /// Parameter default value.
    /// </summary>
    public float defaultValue;
}
