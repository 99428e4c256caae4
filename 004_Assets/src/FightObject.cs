/*
 * Base class for board objects in a fight. Each object has an id, an owner flag that decides its
 * side, a silenced flag, a list of summon properties and at most one attached persistent effect.
 * Its card target location is the cell at its own Coords. Subclasses set the id and owner flag and
 * implement highlighting.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

public abstract class FightObject : IsoObject, WithCardTargetLocation, WithProperty, TeamMembership
{
    protected int m_id;
    private bool m_isSilenced;
    protected bool m_isMine;
    
    /// <summary>
    /// A list, so the same property can be added more than once. UnsetProperty removes every copy.
    /// </summary>
    protected readonly List<SummonProperty> m_properties = new List<SummonProperty> ();
    public abstract void SetTargetHighlight(Color color, bool target);
    public abstract void Highlight(bool value, FightObjectTooltipParameters parameters);

    protected FightObject()
    {
    }

    public int Id { get { return m_id; } }
    public bool IsSilenced
    {
        get { return m_isSilenced;}
        set { m_isSilenced = value; }
    }
    
    public bool IsMine { get { return m_isMine; } }
    
    /// <summary>
    /// Depends only on m_isMine, so it is never AlliedOrOpponent.
    /// </summary>
    public FightSide FightSide { get { return m_isMine ? FightSide.Allied : FightSide.Opponent; } }
        
    public bool HasProperty(SummonProperty property)
    {
        return this.m_properties.Contains(property);
    }

    public void SetProperty(SummonProperty property) 	{ this.m_properties.Add(property);}
    public void UnsetProperty(SummonProperty property) 	{ this.m_properties.RemoveAll(p => p == property); }
    
    public CardTargetLocation GetCardTargetLocation() 	{ return new CardTargetCell(this.Coords); }

    public FightObjectPersistentFx AttachedPersistentFx { get; private set; }
    
    /// <summary>
    /// A second attach is ignored with a log message, and the first effect stays until it is
    /// detached.
    /// </summary>
    public void AttachPersistentFx(FightObjectPersistentFx cardInstance)
    {
        if (AttachedPersistentFx != null)
        {
            Debug.Log("FightObject already contains a persistent fx: " + AttachedPersistentFx.Effect);
            return;
        }
    
        AttachedPersistentFx = cardInstance;
    }

    /// <summary>
    /// Detaches only when the given effect matches the attached one. A mismatch, or no attached
    /// effect, just logs a warning.
    /// </summary>
    public void DetachPersistentFx(FightObjectPersistentFxEffect effect)
    {
        if (AttachedPersistentFx == null)
        {
            Debug.LogWarning("Tried to detach a PersistentFx effect but the fight object has none.");
            return;
        }
        
        if (effect == AttachedPersistentFx.Effect)
        {
            AttachedPersistentFx = null;
            return;
        }
        
        Debug.LogWarning("FightObject attached PersistentFx effect (" + AttachedPersistentFx.Effect + ") does not match effect to detach: " + effect );
    } 
}
