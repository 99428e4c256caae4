/*
 * Plays a death particle for a removed summon or area effect on the board and optionally waits for
 * it. Execute takes the first iso-object context in the sequence and sends summons and area
 * effects to their own routine; any other iso object, or a null one, ends the instruction
 * silently. Each routine takes the particle and delay from the object's definition when set,
 * falling back to this instruction's default prefab name and delay. The particle spawns at the
 * object's board coordinates with the shared default offset, and the wait happens only when a
 * particle was actually spawned.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

[EditionName("Instantiate Death Particle And Wait")]
public class InstructionRemoveFightObject : BaseInstruction
{
    #region Protected Fields

    /// <summary>
    /// Applied to the particle in both the summon and area-effect routines, even when the particle
    /// comes from the object's own definition.
    /// </summary>
    protected Vector3 m_defaultDeathParticleOffset;
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_defaultDeathParticlePrefab;
    /// <summary>
    /// Used whenever a definition is missing or its DeathDelay is negative.
    /// </summary>
    protected DynamicFloat m_defaultWaitDelay = new DynamicFloatValue();

    #endregion Protected Fields

    #region Public Properties

    public Vector3 DefaultDeathParticleOffset
    {
        get { return m_defaultDeathParticleOffset; }
        set { m_defaultDeathParticleOffset = value; }
    }

    public string DefaultDeathParticlePrefab
    {
        get { return m_defaultDeathParticlePrefab; }
        set { m_defaultDeathParticlePrefab = value; }
    }

    public DynamicFloat DefaultWaitDelay
    {
        get { return m_defaultWaitDelay; }
        set { m_defaultWaitDelay = value; }
    }

    #endregion Public Properties

    #region Public Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        IScriptContextWithIsoObject isoObjectContext = sequence.GetFirstContext<IScriptContextWithIsoObject>();
        if (isoObjectContext == null)
        {
            Debug.LogWarning("InstructionRemoveFightObject: Could not find a ScriptContextIsoObject context in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        // A context with a null iso object ends the instruction without a warning, unlike a
        // missing context.
        IsoObject target = isoObjectContext.isoObject;
        if (null == target)
        {
            yield break;
        }
        
        SummonController summon = target as SummonController;
        if (null != summon)
        {
            yield return ExecuteOnSummon(sequence.data, summon);
        }
        else
        {
            AoeController aoe = target as AoeController;
            if (null != aoe)
            {
                yield return ExecuteOnAoe(sequence.data, aoe);
            }
        }
    }

    #endregion Public Methods

    #region Protected Methods

    /// <summary>
    /// With no definition, both the prefab and delay come from the defaults. Otherwise the
    /// definition's DeathParticle is preferred, and its DeathDelay is used when zero or more; for
    /// example DeathDelay -1 falls back to the default delay, while DeathDelay 0 is kept and leads
    /// to no wait.
    /// </summary>
    protected IEnumerator ExecuteOnSummon(ScriptSequence sequence, SummonController summon)
    {
        SummonDefinition definition = summon.Definition;
        GameObject prefab;
        float delay;
        if (null == definition)
        {
            prefab = sequence.GetPrefab(m_defaultDeathParticlePrefab);
            delay = m_defaultWaitDelay.GetValue(sequence);
        }
        else
        {
            if (null != definition.DeathParticle)
            {
                prefab = definition.DeathParticle;
            }
            else
            {
                prefab = sequence.GetPrefab(m_defaultDeathParticlePrefab);
            }

            if (definition.DeathDelay >= 0)
            {
                delay = definition.DeathDelay;
            }
            else
            {
                delay = m_defaultWaitDelay.GetValue(sequence);
            }
        }

        // If no prefab resolves, nothing is spawned and the delay is skipped entirely.
        if (null != prefab)
        {
            InstructionPrefabInBoard.Instantiate(
                prefab,
                summon.Coords,
                m_defaultDeathParticleOffset,
                null
            );

            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }
        }
    }

    /// <summary>
    /// Differs from the summon routine in one rule: when the definition has no DeathParticle, the
    /// default prefab is used only if UseDefaultParticle is set; otherwise prefab stays null and
    /// the area effect disappears with no particle and no wait.
    /// </summary>
    protected IEnumerator ExecuteOnAoe(ScriptSequence sequence, AoeController aoe)
    {
        GameObject prefab = null;
        AoeDefinition definition = aoe.Definition;
        float delay;
        if (null == definition)
        {
            prefab = sequence.GetPrefab(m_defaultDeathParticlePrefab);
            delay = m_defaultWaitDelay.GetValue(sequence);
        }
        else
        {
            if (null != definition.DeathParticle)
            {
                prefab = definition.DeathParticle;
            }
            else if (definition.UseDefaultParticle)
            {
                prefab = sequence.GetPrefab(m_defaultDeathParticlePrefab);
            }

            // DeathDelay of zero or more is taken as is; a negative value means use the default.
            if (definition.DeathDelay >= 0)
            {
                delay = definition.DeathDelay;
            }
            else
            {
                delay = m_defaultWaitDelay.GetValue(sequence);
            }
        }

        if (null != prefab)
        {
            InstructionPrefabInBoard.Instantiate(
                prefab,
                aoe.Coords,
                m_defaultDeathParticleOffset,
                null
            );

            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }
        }
    }

    #endregion Protected Methods
}
