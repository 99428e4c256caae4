/*
 * Adds to the world-position contract nullable world and cell locations, so callers must handle
 * null.
 */
using System;
using UnityEngine;

public interface IBaseTargetWithLocation: IBaseTargetWithWorldPosition
{
	Nullable<Vector3> GetLocation(IScriptContext context);
	Nullable<Vector2> GetCellLocation(IScriptContext context);
}
