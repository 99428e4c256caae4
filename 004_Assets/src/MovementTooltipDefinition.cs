/*
 * Asset supplying start, path, waypoint and end sprites, an optional sound, a depth offset and
 * fade timing for movement previews.
 */
using UnityEngine;

public class MovementTooltipDefinition : ScriptableObject
{
    public Sprite start;
    public Sprite path;
    public Sprite waypoint;
    public Sprite end;
    public FMODAsset audioAsset;

    public float zOffset = -0.15f;

    [Header("Alpha Tween")]
    public float alphaTweenDuration = 0.2f / 3.0f;
    public float alphaTweenDelay = 0.1f / 3.0f;
}
