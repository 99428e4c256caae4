/*
 * Field attribute naming a method, its arguments and an optional button width for an inspector
 * button drawer. A null width means no width was given.
 */
using UnityEngine;
using System;

[AttributeUsage(AttributeTargets.Field)]
public class InspectorButtonAttribute : PropertyAttribute
{

    public readonly string MethodName;
    public object[] Args;
    private float? _buttonWidth;

    public InspectorButtonAttribute(string MethodName, params object[] args)
    {
        this.MethodName = MethodName;
        this.Args = args;
    }

    public float? ButtonWidth
    {
        get { return _buttonWidth; }
        set { _buttonWidth = value; }
    }
}
