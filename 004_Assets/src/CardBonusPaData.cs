/*
 * Editor-creatable asset holding the star and mask sprites plus the set and use particle effects
 * for a card bonus.
 */
using UnityEngine;

[CreateAssetMenu]
public class CardBonusPaData : ScriptableObject
{
    [SerializeField]
    public Sprite Star;
    [SerializeField]
    public Sprite Mask;
    [SerializeField]
    public ParticleSystem FxSet;
    [SerializeField]
    public ParticleSystem FxUse;
}
