/*
 * Base ScriptableObject for assets whose data is loaded from a named file.
 */
using UnityEngine;

public abstract class ISerializableData : ScriptableObject
{
    public abstract string GetVisibleName();
    public abstract string GetFileName();
    public abstract void LoadData();
}
