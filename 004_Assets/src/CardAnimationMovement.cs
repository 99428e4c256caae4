/*
 * Describes one authored card movement as an ordered list of steps followed by an end location,
 * and derives from it the moves to play and the time callers block for. Each step supplies its
 * start, and the start of the next step, or the end point after the last one, serves as its end.
 */
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class CardAnimationMovement: ScriptableObject
{
    [SerializeField] string m_readableKey;
    [SerializeField] CardMovementIdentifier m_key;

    [SerializeField] float m_blockingTimeAdd;
    [SerializeField] float m_blockingTimeMult = 1.0f;

    [SerializeField] int m_sequenceIdxLimit = 1;

    [SerializeField] MovementStep[] m_steps;
    [SerializeField] CardKeyLocation m_endPoint;

    public CardMovementIdentifier Key { get { return m_key; } }
    public int SequenceIdxLimit { get { return m_sequenceIdxLimit; } }

    /// <summary>
    /// Negative points clamp to 0 and any point at or past the step count gives the end point; with
    /// 3 steps, GetLocation(3) is the end point.
    /// </summary>
    public CardKeyLocation GetLocation(int point)
    {
        if(point < 0)
        {
            point = 0;
        }
        if(point >= m_steps.Length)
        {
            return m_endPoint;
        }

        return m_steps[point].Start;
    }

    public Move GetMove(int index)
    {
        return new Move( index, m_steps[index], GetLocation(index + 1));
    }

    /// <summary>
    /// Example: steps of 0.3 s and 0.2 s with add -0.1 and mult 1 give 0.4 s; results below zero
    /// become 0.
    /// </summary>
    public float BlockingDuration { get { return Mathf.Max(0, m_blockingTimeAdd + m_blockingTimeMult * MovementDuration); } }

    float MovementDuration { get { return m_steps.Sum(m => m.Duration); } }

    public int StepCount
    {
        get
        {
            return m_steps.Length;
        }
    }
}

public struct Move
{
    public readonly int Index;
    public readonly MovementStep Step;
    public readonly CardKeyLocation End;

    public Move(int index, MovementStep step, CardKeyLocation end)
    {
        Index = index;
        Step = step;
        End = end;
    }

    public CardKeyLocation Start { get { return Step.Start; } }
}
