/*
 * Shows the feedback for one damage event. It finds the first sequence context triggered by a
 * DamageEvent, resolves the damaged fight object on the board, spawns a hit effect on its cell and
 * then a floating number above it. The effect prefab comes from the target summon's definition
 * when it has one, and otherwise from the configured default. A missing context, target or prefab
 * skips its step, and nothing is waited on, so the instruction ends in the frame it starts.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;
using System.Globalization;
using UnityEngine;

[EditionName("Instantiate Damage Indicator")]
public class InstructionDamageIndicator : BaseInstruction
{
    #region Members

    protected Vector3 m_defaultFxOffset = Vector3.zero;
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_defaultFxPrefab;
    protected Vector3 m_hitIndicatorAllyOffset = Vector3.zero;
    protected Vector3 m_hitIndicatorOpponentOffset = Vector3.zero;

    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_hitIndicatorPrefab;

    #endregion

    #region Properties

    public Vector3 DefaultFxOffset
    {
        get { return m_defaultFxOffset; }
        set { m_defaultFxOffset = value; }
    }

    public string DefaultFxPrefab
    {
        get { return m_defaultFxPrefab; }
        set { m_defaultFxPrefab = value; }
    }

    public Vector3 HitIndicatorAllyOffset
    {
        get { return m_hitIndicatorAllyOffset; }
        set { m_hitIndicatorAllyOffset = value; }
    }

    public Vector3 HitIndicatorOpponentOffset
    {
        get { return m_hitIndicatorOpponentOffset; }
        set { m_hitIndicatorOpponentOffset = value; }
    }

    public string HitIndicatorPrefab
    {
        get { return m_hitIndicatorPrefab; }
        set { m_hitIndicatorPrefab = value; }
    }

    #endregion

    #region Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        ScriptContext damageContext = sequence.GetFirstContextWithEvent<DamageEvent>();
        if (damageContext == null)
        {
            Debug.LogWarning("InstructionDamageIndicator: Could not find a context matching a DamageEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The cast goes through object, so it compiles whatever trigger's declared type is, and it
        // throws at runtime if the trigger is not a DamageEvent.
        DamageEvent damageEvent = (DamageEvent)(object)damageContext.trigger;
        FightObject target = OmgMain.Playground.Board.GetFightObject(damageEvent.ConcernedFightObject);
        if (null == target)
        {
            yield break;
        }

        SummonController summon = target as SummonController;
        GameObject fxPrefab;
        // A summon's own HitParticle wins over the default; non-summon targets and summons without
        // one fall back to m_defaultFxPrefab.
        if (null != summon && null != summon.Definition.HitParticle)
        {
            fxPrefab = summon.Definition.HitParticle;
        }
        else
        {
            fxPrefab = sequence.data.GetPrefab(m_defaultFxPrefab);
        }

        if (null != fxPrefab)
        {
            InstructionPrefabInBoard.Instantiate(fxPrefab, target.Coords, m_defaultFxOffset, null);
        }

        GameObject hitPrefab = sequence.data.GetPrefab(m_hitIndicatorPrefab);
        if (null != hitPrefab)
        {
            // IsMine selects which of the two configured offsets is added to the target's world
            // position.
            Vector3 offset = target.IsMine ? m_hitIndicatorAllyOffset : m_hitIndicatorOpponentOffset;
            InstructionPrefab.Instantiate(hitPrefab, target.position + offset,
                (go) =>
                {
                    FlyingText text = go.GetComponent<FlyingText>();
                    if (null != text)
                    {
                        // Life and armor losses are summed into one number, e.g. a LifeLoss of 3
                        // and an ArmorLoss of 2 show "5"; the invariant culture keeps the text
                        // independent of the current culture.
                        int value = damageEvent.LifeLoss.Modification + damageEvent.ArmorLoss.Modification;
                        text.SetText(value.ToString(CultureInfo.InvariantCulture));
                    }

                    return go;
                });
        }
    }

    #endregion
}
