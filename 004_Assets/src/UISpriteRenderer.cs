using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A sprite drawn in the UI (an Image under another name), for sprites that come from world
/// assets such as pedestals and card illustrations.
/// </summary>
public class UISpriteRenderer : Image
{
}
