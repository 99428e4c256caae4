/*
 * Resolves a script context to a MonoBehaviour target object.
 */
using UnityEngine;

public interface IBaseTargetWithTarget
{
    MonoBehaviour GetTarget(IScriptContext context);
}
