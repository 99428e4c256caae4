/*
 * Holds a die value and a target position for other effect components to read. The value is forced
 * back to 1 whenever it falls outside 1..6, both after inspector edits and on enable.
 */
using UnityEngine;

public class EcaFxDiceValueHolder : MonoBehaviour
{
    [SerializeField]
    protected int m_diceValue = 1;

    [SerializeField]
    protected Vector3 m_targetPosition;

    public int DiceValue
    {
        get { return m_diceValue; }
        set { m_diceValue = value; }
    }

    public Vector3 TargetPosition
    {
        get { return m_targetPosition; }
        set { m_targetPosition = value; }
    }

    protected void OnValidate()
    {
        CheckDiceValue();
    }

    protected void OnEnable()
    {
        CheckDiceValue();
    }

    protected void CheckDiceValue()
    {
        if (m_diceValue < 1 || m_diceValue > 6)
        {
            m_diceValue = 1;
            Debug.Log("[EcaFxDiceValueHolder] : Invalid Dice Value ! Value is Set to 1");
        }
    }
}
