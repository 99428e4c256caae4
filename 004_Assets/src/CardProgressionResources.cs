/*
 * Asset holding one counting direction's normal and complete sprites and an optional effect for
 * value changes.
 */
using UnityEngine;
using UnityEngine.UI;

[CreateAssetMenu]
public class CardProgressionResources : ScriptableObject
{
  [SerializeField]
  public Sprite m_sprite;

  [SerializeField]
  public Sprite m_spriteComplete;

  [SerializeField]
  public ParticleSystem m_triggeredFX;
}
