/*
 * Cursor over serialized slot transforms: Next advances it, current returns the slot or logs and
 * returns null when out of range, and SetRepresentation parents an instance there.
 */
using System;
using UnityEngine;

[Serializable]
public class TrophySlots {
  [SerializeField]
  protected Transform[] m_slots;

  [SerializeField]
  protected TintedSpriteRendererGroup m_parentTintGroup;

  /// <summary>
  /// Starts at -1, so Next has to be called once before current returns slot 0.
  /// </summary>
  protected int m_index = -1;

  public void Next() {
    ++m_index;
  }

  public void SetRepresentation(GameObject instance) {
    instance.transform.SetParent(current.transform, false);
    m_parentTintGroup.UpdateRendererList();
  }

  public Transform current {
    get {
      if (m_index < 0 || m_index >= m_slots.Length) {
        Debug.LogError("TrophySlots: index is invalid.");
        return null;
      }

      return m_slots[m_index];
    }
  }
}
