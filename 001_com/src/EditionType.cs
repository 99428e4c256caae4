using System;

/// <summary>
/// Names the editor class used to edit the marked field.
/// </summary>
public class EditionClass : global::System.Attribute
{
    private string m_className;

    public EditionClass(string className)
    {
        this.m_className = className;
    }

    public string ClassName
    {
        get { return this.m_className; }
        set { this.m_className = value; }
    }
}


/// <summary>
/// Gives a field's position among edited fields; lower values come first.
/// </summary>
public class OrderAttribute : global::System.Attribute
{
    private Int32 m_sortOrder;

    public OrderAttribute(Int32 sortOrder)
    {
        this.SortOrder = sortOrder;
    }

    public Int32 SortOrder
    {
        get { return m_sortOrder; }
        set { m_sortOrder = value; }
    }
}

/// <summary>
/// Indicates which tag(s) an effect parameter will accept.
/// This is mostly used by the editor to filter available tags, but could be used to actually validate your effect parameters in some cases.
/// </summary>
public class EffectTargetAcceptedAttribute : System.Attribute
{
    public EffectTargetAcceptedAttribute(string type)
    {
        this.Type = type;
    }

    public string Type { get; private set; }
}

/// <summary>
/// Gives the name under which the editor shows a data class or an enum member.
/// </summary>
public class EditionNameAttribute : System.Attribute
{
    public EditionNameAttribute(string name)
    {
        this.Name = name;
    }

    public string Name { get; private set; }
}
