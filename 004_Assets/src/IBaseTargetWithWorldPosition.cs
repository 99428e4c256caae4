/*
 * Resolves a world position from a script context; the result is nullable.
 */
using System;
using UnityEngine;

public interface IBaseTargetWithWorldPosition
{
	Nullable<Vector3> GetWorldPosition(IScriptContext context);
}
