/*
 * Named constants that Unity serializes. Each one keeps its Name from BaseScriptConstant plus one
 * SerializeField value: a string asset id for FMODAssetConstant and a float for FloatConstant.
 */
using System;
using UnityEngine;

[Serializable]
public class FMODAssetConstant : BaseScriptConstant
{
    [SerializeField]
    string m_assetId;

    public string Value
    {
        get
        {
            return m_assetId;
        }
        set
        {
            m_assetId = value;
        }
    }
}

[Serializable]
public class FloatConstant : BaseScriptConstant
{
    [SerializeField]
    float m_value;

    public float Value
    {
        get
        {
            return m_value;
        }
        set
        {
            m_value = value;
        }
    }
}
