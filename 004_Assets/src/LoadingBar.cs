using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A progress bar: value, from 0 to 1, is the fill of its image.
/// </summary>
public class LoadingBar : MonoBehaviour
{
    [SerializeField]
    private Image m_fill;

    private float m_value;

    public float value
    {
        get { return m_value; }
        set
        {
            m_value = Mathf.Clamp01(value);
            if (m_fill != null)
            {
                m_fill.fillAmount = m_value;
            }
        }
    }
}
