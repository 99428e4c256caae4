/*
 * Gives the object a way to put its own transform back to defaults through the framework's Reset
 * extension.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class CardAnimationEditContainer : MonoBehaviour
{
  public void ResetTransform()
  {
    transform.Reset();
  }
}
