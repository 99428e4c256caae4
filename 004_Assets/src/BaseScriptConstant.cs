/*
 * Gives each script constant a name, kept in a SerializeField so Unity serializes the private
 * field.
 */
using UnityEngine;

public abstract class BaseScriptConstant
{
    [SerializeField]
    string m_name;

    public string Name
	{
		get
		{
			return m_name;
		}
		set
		{
			m_name = value;
		}
	}
}
