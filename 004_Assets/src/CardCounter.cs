/*
 * Immutable counter that moves from an initial value toward a max value in either direction.
 * WithValue returns a copy with a new current value, and equality compares all three values.
 */
using UnityEngine;

public class CardCounter
{
  public readonly int CurrentValue;
  public readonly int InitialValue;
  public readonly int MaxValue;

  public CardCounter(int initialValue, int maxValue) : this(initialValue, maxValue, initialValue) 
  {}

  public CardCounter(int initialValue, int maxValue, int currentValue)
  {
    InitialValue = initialValue;
    MaxValue = maxValue;
    CurrentValue = currentValue;
  }

  public bool Terminated
  {
    // Counting down from 5 to 1 ends once the current value is 1 or lower.
    get { return (IsDirectionUp ? CurrentValue >= MaxValue : CurrentValue <= MaxValue); }
  }

  public bool IsDirectionUp
  {
    // When the max equals the initial value the counter counts down, so it is terminated from the
    // start.
    get { return MaxValue > InitialValue; }
  }

  public CardCounter WithValue(int value)
  {
    return new CardCounter(InitialValue, MaxValue, value);
  }

  public override bool Equals(object obj)
  {
    // check null
    if (obj == null || GetType() != obj.GetType())
    {
      return false;
    }

    var res = (CardCounter) obj;
    return InitialValue == res.InitialValue && MaxValue == res.MaxValue && CurrentValue == res.CurrentValue;
  }

  public override int GetHashCode()
  {
    // Because + binds tighter than ^, this is (MaxValue + 17) ^ CurrentValue; InitialValue is left
    // out, and equal counters still hash the same.
    return MaxValue + 17 ^ CurrentValue;
  }
}
