/*
 * Shows the feedback for a kama gain. It finds the first context triggered by a KamaReceivedEvent
 * and resolves the fight object that triggered it. It then spawns the default effect on that
 * object's cell and a floating text with the amount above it. A missing piece ends the instruction
 * or skips a step without error, and nothing is waited on.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;
using UnityEngine;

[EditionName("Instantiate Kama Gain Indicator")]
public class InstructionKamaGainIndicator : BaseInstruction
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
        ScriptContext context = sequence.GetFirstContextWithEvent<KamaReceivedEvent>();
        if (context == null)
        {
            Debug.LogWarning("InstructionXpGainIndicator: Could not find a context matching a EvolutiveCardXpGainedEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // The cast goes through object and throws at runtime if the trigger is not a
        // KamaReceivedEvent.
        KamaReceivedEvent kamaGainEvent = (KamaReceivedEvent)(object)context.trigger;

        // Triggerer is optional; a gain with no triggering object gets no indicator at all.
        if (!kamaGainEvent.Triggerer.HasValue)
        {
            yield break;
        }

        FightObject target = OmgMain.Playground.Board.GetFightObject(kamaGainEvent.Triggerer.Value);
        if (null == target)
        {
            yield break;
        }

        // The effect is always the configured default prefab; nothing is taken from the target's
        // definition.
        GameObject fxPrefab = sequence.data.GetPrefab(m_defaultFxPrefab);
        if (null != fxPrefab)
        {
            InstructionPrefabInBoard.Instantiate(fxPrefab, target.Coords, m_defaultFxOffset, null);
        }

        GameObject hitPrefab = sequence.data.GetPrefab(m_hitIndicatorPrefab);
        if (null != hitPrefab)
        {
            // IsMine picks the ally or the opponent offset, which is added to the target's world
            // position.
            Vector3 offset = target.IsMine ? m_hitIndicatorAllyOffset : m_hitIndicatorOpponentOffset;
            InstructionPrefab.Instantiate(hitPrefab, target.position + offset,
                (go) =>
                {
                    FlyingText text = go.GetComponent<FlyingText>();
                    if (null != text)
                    {
                        // Amount is formatted with a plain ToString(), so it follows the current
                        // culture.
                        text.SetText(kamaGainEvent.Amount.ToString());
                    }

                    return go;
                });
        }
    }

    #endregion
}
