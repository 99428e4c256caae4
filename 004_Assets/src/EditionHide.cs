/*
 * Attribute that decides by reflection whether a field is hidden. IsHidden reads the named public
 * property of the object o, converts it to int and compares it with the stored value using the
 * chosen comparator. ALWAYS hides without reading anything. A missing property, or a comparator
 * not handled below, gives false. AllowMultiple lets several conditions sit on one member.
 */
using System;
using System.Reflection;

[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public class EditionHide : Attribute
{
    EditionHideComparator m_comparator;
    int m_value;
    String m_propertyName;

    public EditionHide(string propertyName, EditionHideComparator comparator, int value)
    {
        m_propertyName = propertyName;
        m_comparator = comparator;
        m_value = value;
    }

    public bool IsHidden(FieldInfo memberInfo, System.Object o)
    {
        if (m_comparator == EditionHideComparator.ALWAYS)
        {
            return true;
        }

        PropertyInfo property = o.GetType().GetProperty(m_propertyName);
        if (property != null)
        {
            int val = Convert.ToInt32(property.GetValue(o, null));

            switch (m_comparator)
            {
                case EditionHideComparator.EQUAL:
                    return (val == m_value);
                case EditionHideComparator.NOTEQUAL:
                    return (val != m_value);
                case EditionHideComparator.BITWISE_AND:
                    // BITWISE_AND hides when any bit overlaps: val 6 with m_value 2 gives 6 & 2 =
                    // 2, so the field is hidden. BITWISE_NOT hides only when no bit overlaps.
                    return ((val & m_value) != 0);
                case EditionHideComparator.BITWISE_NOT:
                    return ((val & m_value) == 0);
            }
        }

        return false;
    }
}
