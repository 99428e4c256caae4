/*
 * Editor-set visual references, namely a UI sprite, an aura prefab and a target-highlight prefab,
 * exposed through read-only properties.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class DofusDefinition : ScriptableObject {
  [SerializeField] protected Sprite m_spriteUI;
  [SerializeField] protected GameObject m_auraPrefab;
  [SerializeField] protected GameObject m_targetHighlightPrefab;

  public Sprite spriteUI {
    get { return m_spriteUI; }
  }

  public GameObject auraPrefab {
    get { return m_auraPrefab; }
  }

  public GameObject targetHighlightPrefab {
    get { return m_targetHighlightPrefab; }
  }
}
