/*
 * Marker attribute for fields; it carries no data.
 */
using UnityEngine;
using System;

[AttributeUsage(AttributeTargets.Field)]
public class NonEditableAttribute : PropertyAttribute
{
    public NonEditableAttribute() { }
}
