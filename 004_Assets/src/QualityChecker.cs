/*
 * When the object wakes, checks whether the player's preferences match the chosen condition. If
 * they do, every listed GameObject is made active for Enable or inactive for Disable; otherwise
 * nothing changes. The check runs once, so later preference changes do not affect these objects.
 */
using UnityEngine;

public class QualityChecker : MonoBehaviour
{
    public enum QualityType
    {
        MobileUI,
        Low,
        Normal
    }

    public enum QualityAction
    {
        Enable,
        Disable,
    }

    [SerializeField]
    protected QualityType m_quality;

    [SerializeField]
    protected QualityAction m_action;

    [SerializeField]
    protected GameObject[] m_gameObjects;

    private void Awake()
    {
        bool isQualityLow = PlayerPreferences.IsQualityLow;
        bool activate = false;

        if (m_quality == QualityType.Low)
        {
            activate = isQualityLow;
        }
        else if (m_quality == QualityType.MobileUI)
        {
            activate = PlayerPreferences.UseMobileUI;
        }
        else if (m_quality == QualityType.Normal)
        {
            // Normal matches only when neither low quality nor mobile UI is on. Example: low
            // quality off and mobile UI on matches MobileUI but not Normal.
            activate = !isQualityLow && !PlayerPreferences.UseMobileUI;
        }

        if (activate)
        {
            bool activeBool = m_action == QualityAction.Enable;
            int index = 0, length = m_gameObjects.Length;
            for (; index < length; index++)
            {
                m_gameObjects[index].SetActive(activeBool);
            }
        }
    }
}
