/*
 * Maps card events to script sequences set up in the inspector. Moves between two card locations
 * are matched by a linear scan of m_cardMovedScripts. Event scripts resolve through an enum-keyed
 * dictionary to a path that is loaded on request.
 */
using System;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class CardScriptDictionary : ScriptableObject
{
  [SerializeField]
  protected CardMovedScript[] m_cardMovedScripts;
  [SerializeField]
  protected ScriptDictionary m_scripts = new ScriptDictionary();

  public ScriptSequence Get(CardLocation from, CardLocation to, string usage = "")
  {
    int i = 0;
    // The first entry matching from, to and usage wins. Entries left with the default empty usage
    // match calls that pass no usage. Returns null when nothing matches.
    for (int l = m_cardMovedScripts.Length; i < l; i++)
    {
      CardMovedScript element = m_cardMovedScripts[i];
      if (element.from == from && element.to == to && element.usage.Equals(usage))
      {
        return element.sequence;
      }
    }

    return null;
  }

  public ScriptSequence Get(CardEventScript cardScript)
  {
    ScriptSequencePath path = m_scripts.Get(cardScript);
    if (path == null)
    {
      return null;
    }
    // Loads synchronously from the match prefab factories bundle.
    return path.LoadImmediate("factories/match_prefab_factories");
  }

  [Serializable]
  protected class CardMovedScript
  {
    public CardLocation from;
    public CardLocation to;
    public ScriptSequence sequence;
    public string usage = string.Empty;
  }

  [Serializable]
  protected class ScriptDictionary : SerializableEnumDictionary<CardEventScript, CardEventScriptComparer, ScriptSequencePath>{}

  protected class CardEventScriptComparer : IEqualityComparer<CardEventScript>
  {

    public bool Equals(CardEventScript x, CardEventScript y)
    {
      return x == y;
    }

    public int GetHashCode(CardEventScript obj)
    {
      // Hashes by the enum's integer value, which agrees with the equality test.
      return (int) obj;
    }
  }
}
