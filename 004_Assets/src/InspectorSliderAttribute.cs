/*
 * Field attribute giving a slider range plus a method name and arguments for an inspector drawer
 * to use.
 */
using UnityEngine;
using System;

[AttributeUsage(AttributeTargets.Field)]
public class InspectorSliderAttribute : PropertyAttribute
{

    public readonly string MethodName;
    public object[] Args;
    public readonly float min;
    public readonly float max;

    public InspectorSliderAttribute(float min, float max, string MethodName, params object[] args)
    {
        this.MethodName = MethodName;
        this.Args = args;
        this.min = min;
        this.max = max;
    }
}
