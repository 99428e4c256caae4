/*
 * Supplies a scale and a sorting layer id for a given script context.
 */
using UnityEngine;

public interface IBaseTargetWithPrefabAffector
{
    Vector3 GetScale(IScriptContext context);
    int GetSortingLayerId(IScriptContext context);
}
