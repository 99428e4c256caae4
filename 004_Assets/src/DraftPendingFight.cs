/*
 * Shows a pending fight's step out of three, so step 1 becomes "1/3".
 */
using UnityEngine;
using UnityEngine.UI;


public class DraftPendingFight : MonoBehaviour
{
    [SerializeField]
    [Header("Details")]
    protected Text m_stepText;
    
    public void SetInfos(int step)
    {
        m_stepText.text = step.ToString() + "/3";
    }
}
