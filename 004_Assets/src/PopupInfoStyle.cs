using System;
using UnityEngine;

/// <summary>
/// The look of a PopupInfoUI (error, in-game error, success): colours, picture, window alpha,
/// dark background and the sound played when it opens.
/// </summary>
[Serializable]
public class PopupInfoStyle
{
    public Color m_titleColor = Color.white;
    public Color m_textColor = Color.white;
    public Sprite m_imageSprite;
    [Range(0f, 1f)]
    public float m_windowAlpha = 1f;
    public bool m_showBackground = true;
    public FMODAsset m_openSound;
}
