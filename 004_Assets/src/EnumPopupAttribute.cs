/*
 * Field attribute carrying the enum type that an inspector popup should list.
 */
using UnityEngine;
using System;

[AttributeUsage(AttributeTargets.Field)]
public class EnumPopupAttribute : PropertyAttribute
{
    public readonly Type EnumType;

    public EnumPopupAttribute(Type enumType)
    {
        EnumType = enumType;
    }
}
