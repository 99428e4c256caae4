/// <summary>
/// Single-member enum; Arena is 0, which is also the default value.
/// </summary>
public enum AudioParameterLink { Arena }
