/*
 * Stores a script sequence as serializable data: a uuid that sets its JSON file path under
 * sequences/, plus lists of named float, string, prefab and sub-sequence constants. The Get
 * methods look a constant up by name in the matching list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ScriptSequence : SerializableData<SequenceData>
{
    [NonEditable]
    [SerializeField]
    protected string m_uuid;

    [SerializeField]
    protected List<FloatConstant> m_floats = new List<FloatConstant>();
    [SerializeField]
    protected List<StringConstant> m_strings = new List<StringConstant>();
    [SerializeField]
    protected List<GameObjectConstant> m_prefabs = new List<GameObjectConstant>();
    [SerializeField]
    protected List<ScriptSequenceConstant> m_sequences = new List<ScriptSequenceConstant>();

    override public SequenceData CreateNewData()
    {
        return new SequenceData();
    }

    override public string GetFileName()
    {
        return "sequences/" + m_uuid + ".json";
    }

    public string Uuid { get { return m_uuid; } set { m_uuid = value; } }
    public List<GameObjectConstant> Prefabs { get { return m_prefabs; } set { m_prefabs = value; } }
    public List<FloatConstant> Floats { get { return m_floats; } set { m_floats = value; } }
    public List<StringConstant> Strings { get { return m_strings; } set { m_strings = value; } }
    public List<ScriptSequenceConstant> Sequences { get { return m_sequences; } set { m_sequences = value; } }

    /// <summary>
    /// Returns the first constant whose name matches, so among duplicates the earliest entry wins;
    /// with no match it returns 0, which looks the same as a stored 0.
    /// </summary>
    public float GetFloat(string constantName)
    {
        return Floats.Where(constant => constant.Name == constantName).Select(constant => constant.Value).FirstOrDefault();
    }

    /// <summary>
    /// A missing name gives null here, as it does for prefabs and sequences.
    /// </summary>
    public string GetString(string constantName)
    {
        return Strings.Where(constant => constant.Name == constantName).Select(constant => constant.Value).FirstOrDefault();
    }

    public GameObject GetPrefab(string constantName)
    {
        return Prefabs.Where(constant => constant.Name == constantName).Select(constant => constant.Value).FirstOrDefault();
    }

    public ScriptSequence GetScriptSequence(string constantName)
    {
        // Reads the field directly, which is the same list the Sequences property returns.
        return m_sequences.Where(constant => constant.Name == constantName).Select(constant => constant.Value).FirstOrDefault();
    }
}
