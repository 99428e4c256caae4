/*
 * Target-cell context describing a spawn at a cell: id, type, ownership flag, life and damage
 * boost, all fixed at construction.
 */
using UnityEngine;
using com.pelnerix.omg.data;

public class ScriptContextDofusSpawn : ScriptContextTargetCell
{
    protected readonly int m_id;
    protected readonly DofusType m_type;
    protected readonly bool m_mine;
	protected readonly int m_life;
	protected readonly int m_damageBoost;

    /// <summary>
    /// The base receives null as its trigger, so trigger returns null for this context.
    /// </summary>
    public ScriptContextDofusSpawn(int pId, DofusType pType, Vector3 pTargetCell, bool pMine, int pLife, int pDamageBoost)
        : base(null, pTargetCell)
    {
        m_id = pId;
        m_type = pType;
        m_mine = pMine;
		m_life = pLife;
		m_damageBoost = pDamageBoost;
    }

	/// <summary>
	/// Copies the spawn values on top of the base copy of cell, trigger and parent.
	/// </summary>
	public ScriptContextDofusSpawn(ScriptContextDofusSpawn other) : base(other)
	{
		this.m_id = other.m_id;
		this.m_type = other.m_type;
		this.m_mine = other.m_mine;
		this.m_life = other.m_life;
		this.m_damageBoost = other.m_damageBoost;
	}

    public int id
    {
        get
        {
            return m_id;
        }
    }

    public DofusType type
    {
        get
        {
            return m_type;
        }
    }

    public bool isMine
    {
        get
        {
            return m_mine;
        }
    }

	public int life
	{
		get
		{
			return m_life;
		}
	}

	public int damageBoost
	{
		get
		{
			return m_damageBoost;
		}
	}
}
