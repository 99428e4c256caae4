using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Simple component to make easy functions to deal with different SummonBoostIcon in HistoryWindow
/// </summary>
public class SummonBoostIcon : MonoBehaviour
{
    [SerializeField]
    protected UISpriteTextRenderer m_text;

    /// <summary>
    /// Set an array of value with a string value get from the int and separate them with a line
    /// </summary>
    /// <param name="value">The value array to set</param>
    public void setValue(params int[] value)
    {
        string result = string.Empty;
        for (int i = 0; i < value.Length; i++)
        {
            // Multiple values are stacked one per line.
            if (i != 0)
                result += "\n";
            result += getString(value[i]);
        }

        m_text.text = result;
    }

    /// <summary>
    /// The function to get the string to add to the final result text
    /// </summary>
    /// <param name="value">The int value</param>
    /// <returns>The string to add to the final result text</returns>
    private string getString(int value)
    {
        // Zero and positive values get a "+", so 0 shows as "+0".
        return value >= 0 ? "+" + value.ToString() : value.ToString();
    }
}
