/*
 * A ScriptableObject asset holding the three PopupInfoStyle values a popup can use: standard
 * error, in-game error and success.
 */
using UnityEngine;

/// <summary>
/// The styles of PopupInfoUI.
/// </summary>
public class PopupInfoResources : ScriptableObject
{
    public PopupInfoStyle m_standardErrorStyle = new PopupInfoStyle();
    public PopupInfoStyle m_inGameErrorStyle = new PopupInfoStyle();
    public PopupInfoStyle m_standardSuccessStyle = new PopupInfoStyle();
}
