/*
 * One serializable step of a card movement, stored as separate curves for local position, rotation
 * components, scale and alpha, plus a start key location and a duration. ApplyTo samples every
 * curve at time t and writes the results to a transform and, if one is given, to a canvas group.
 * CreateTranslated makes a copy whose position, rotation and scale curves are remapped between two
 * concrete locations by the framework curve helpers.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

[Serializable]
public class MovementStep
{
  [SerializeField]
  public bool foldOpen;
  [SerializeField]
  public string description;

  [SerializeField]
  private CardKeyLocation m_start;

  [SerializeField]
  private float m_duration;

  #region Position

  [SerializeField, Header("Position")]
  public AnimationCurve posX;

  [SerializeField]
  public AnimationCurve posY;

  [SerializeField]
  public AnimationCurve posZ;

  #endregion

  #region Rotation

  [SerializeField, Header("Rotation")]
  public AnimationCurve rotX;

  [SerializeField]
  public AnimationCurve rotY;

  [SerializeField]
  public AnimationCurve rotZ;

  [SerializeField]
  public AnimationCurve rotW;

  #endregion

  #region Scale

  [SerializeField, Header("Scale")]
  public AnimationCurve scaleX;

  [SerializeField]
  public AnimationCurve scaleY;

  [SerializeField]
  public AnimationCurve scaleZ;

  #endregion

  [Header("Alpha"), SerializeField]
  public AnimationCurve alpha;

  public CardKeyLocation Start
  {
    get { return m_start; }
  }

  public float Duration
  {
    get { return m_duration; }
  }

  public void ApplyTo(Transform transform, float t, CanvasGroup canvasGroup = null)
  {
    transform.localPosition = new Vector3(posX.Evaluate(t), posY.Evaluate(t), posZ.Evaluate(t));
    // The four curves give raw quaternion components, and the constructor does not normalize them.
    transform.localRotation = new Quaternion(rotX.Evaluate(t), rotY.Evaluate(t), rotZ.Evaluate(t), rotW.Evaluate(t));
    transform.localScale = new Vector3(scaleX.Evaluate(t), scaleY.Evaluate(t), scaleZ.Evaluate(t));
    if (canvasGroup != null)
    {
      // assume there is no keyframe when an alpha up is not expected
      canvasGroup.alpha = alpha == null || alpha.keys.Length == 0 ? 1.0f : alpha.Evaluate(t);
    }
  }

  public MovementStep CreateTranslated(PosRotScale startLocation, PosRotScale endLocation)
  {
    // The copy shares the same alpha curve object and does not carry over foldOpen or description.
    var res = new MovementStep
    {
      m_duration = m_duration,
      m_start = m_start,
      alpha = alpha
    };

    res.SetCurvesTranslated(this, startLocation, endLocation);
    return res;
  }

  private void SetCurvesTranslated(MovementStep curves, PosRotScale start, PosRotScale end)
  {
    var position = new AnimationCurveExtension.Vector3Curve(curves.posX, curves.posY, curves.posZ);
    // Position curves are combined with the locations by vector addition, and scale curves by
    // component-wise multiplication.
    position.Transform(start.Position, end.Position, (a, b) => a + b);
    posX = position.X;
    posY = position.Y;
    posZ = position.Z;
    
    var quaternion = new AnimationCurveExtension.QuaternionCurve(curves.rotX, curves.rotY, curves.rotZ, curves.rotW);
    quaternion.Transform(start.Rotation, end.Rotation);
    rotX = quaternion.X;
    rotY = quaternion.Y;
    rotZ = quaternion.Z;
    rotW = quaternion.W;
    
    var scale = new AnimationCurveExtension.Vector3Curve(curves.scaleX, curves.scaleY, curves.scaleZ);
    scale.Transform(start.Scale, end.Scale, (a, b) => Vector3.Scale(a, b));
    scaleX = scale.X;
    scaleY = scale.Y;
    scaleZ = scale.Z;
  }
}
