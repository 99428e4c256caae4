using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds the background image of a tooltip container.
/// </summary>
public class ToolTipParent : MonoBehaviour
{
    public Image Background;
}
