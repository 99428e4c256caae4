/*
 * Card definition that adds a serialized god animation index and a flag for whether other gods
 * play their default animation.
 */
using UnityEngine;

public class SpellDefinition : CardModelDefinition
{
    [Header("God Animation")]
    [SerializeField]
    protected int m_godAnimationIndex;
    [SerializeField] 
    protected bool m_otherGodsPlayDefaultAnimation = true;

    public int GodAnimationIndex => m_godAnimationIndex;
    public bool OtherGodsPlayDefaultAnimation => m_otherGodsPlayDefaultAnimation;
}
