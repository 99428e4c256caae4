using UnityEngine;

/// <summary>
/// On a Xelor effect prefab: shows the variant for an action point reserve that reached the
/// threshold, or the plain one.
/// </summary>
public class XelFXSwitch : MonoBehaviour
{
    [SerializeField]
    protected GameObject m_normalFX;
    [SerializeField]
    protected GameObject m_thresholdReachedFX;

    public bool paThresholdReached
    {
        set
        {
            if (null != m_normalFX)
            {
                m_normalFX.SetActive(!value);
            }
            if (null != m_thresholdReachedFX)
            {
                m_thresholdReachedFX.SetActive(value);
            }
        }
    }
}
