using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A number or short text drawn in the UI with sprite glyphs (card costs, stats). Here the text and
/// colour are kept on a Text.
/// </summary>
public class UISpriteTextRenderer : Text
{
}
