/*
 * Value type bundling a position, rotation and scale, with an identity value and an inverse that
 * negates the position, inverts the rotation and takes the reciprocal of the scale.
 */
using UnityEngine;

// helper
public struct PosRotScale
{
  public readonly Vector3 Position;
  public readonly Quaternion Rotation;
  public readonly Vector3 Scale;

  public PosRotScale(Vector3 position, Quaternion rotation, Vector3 scale)
  {
    Position = position;
    Rotation = rotation;
    Scale = scale;
  }

  public static PosRotScale Identity = new PosRotScale(Vector3.zero, Quaternion.identity, Vector3.one);

  private static Vector3 Inverse(Vector3 v)
  {
    
    // A scale near zero in squared length turns into infinity on all axes; otherwise (2, 4, 0.5)
    // becomes (0.5, 0.25, 2).
    if(Mathf.Approximately(v.sqrMagnitude, 0))
    {
      return new Vector3( float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
    }
    return new Vector3( 1 / v.x, 1 / v.y, 1 / v.z );
  }

  public PosRotScale Inverse()
  {
    // Each part is inverted on its own, so the negated position is not rotated or scaled by the
    // inverted rotation and scale.
    return new PosRotScale(-Position, Quaternion.Inverse(Rotation), Inverse(Scale));
  }
}
