/*
 * Stores data deserialized from GetFileName. LoadData rereads the file on every call unless
 * bundles are in use and data already exists; a failed read leaves Data as default.
 */
using UnityEngine;
using Newtonsoft.Json;

public abstract class SerializableData<T> : ISerializableData
{
    public T Data { get; private set; }

    public override string GetVisibleName()
    {
        return name;
    }

    public abstract T CreateNewData();

    public override void LoadData()
    {
        if (Data != null && GameDataSerialization.UseBundles)
        {
            return;
        }
        T data = GameDataSerialization.Deserialize<T>(GetFileName());

        Data = data;
    }
}
