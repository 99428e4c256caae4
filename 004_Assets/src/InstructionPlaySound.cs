/*
 * Plays an audio asset through the game's AudioManager, optionally at a transform resolved from
 * the configured target. Execute needs a non-empty asset id and does nothing when there is no
 * AudioManager. It passes a null transform when spatialization is removed, and it registers the
 * returned event instance when RegisterParameters is set. GetTargetTransform handles three target
 * kinds: targets that supply their own context, targets that pick a MonoBehaviour from a context,
 * and targets that give a cell location. Each is turned into a scene transform, with null as the
 * fallback.
 */
using Pelnerix.OMG.Audio;
using System.Collections;
using UnityEngine;

[EditionName("Play Sound")]
public class InstructionPlaySound : BaseInstruction
{
    [EditionClass("ConstantFMODAssetSelectorGUI")]
    protected string m_assetId;
    /// <summary>
    /// When true, the sound is played with a null transform and no target lookup happens.
    /// </summary>
    protected bool m_removeSpatialization;
    /// <summary>
    /// When true, the event instance returned by PlayAsset is passed to RegisterEventInstance.
    /// </summary>
    protected bool m_registerParameters;
    protected BaseTarget m_target = new TargetScriptContext();

    #region Accessors

    public string AssetId
    {
        get
        {
            return m_assetId;
        }
        set
        {
            m_assetId = value;
        }
    }

    public bool RemoveSpatialization
    {
        get
        {
            return m_removeSpatialization;
        }
        set
        {
            m_removeSpatialization = value;
        }
    }

    public bool RegisterParameters
    {
        get
        {
            return m_registerParameters;
        }
        set
        {
            m_registerParameters = value;
        }
    }

    public BaseTarget Target
    {
        get
        {
            return m_target;
        }
        set
        {
            m_target = value;
        }
    }

    #endregion Accessors

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (string.IsNullOrEmpty(m_assetId))
        {
            Debug.LogWarning("InstructionPlaySound: No asset set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        AudioManager audioManager = OmgMain.AudioManager;

        if (null != audioManager)
        {
            // GetTargetTransform is skipped when spatialization is removed, so its warnings are
            // not logged in that case.
            Transform transform = m_removeSpatialization ? null : GetTargetTransform(sequence);

            var eventInstance = audioManager.PlayAsset(m_assetId, transform);
            // PlayAsset may return null, and registration is skipped then.
            if (null != eventInstance && m_registerParameters)
            {
                audioManager.RegisterEventInstance(eventInstance);
            }
        }
    }

    protected Transform GetTargetTransform(ScriptSequenceInstance sequence)
    {
        // Branch order matters: a target that implements several of these interfaces takes the
        // first matching branch.
        if (m_target is IBaseTargetWithContext)
        {
            IScriptContext context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if(context == null)
            {
                Debug.LogWarning("InstructionPlaySound: Could not find target context in sequence named '" + sequence.data.name + "'.");
                return null;
            }
            // A MonoBehaviour target gives its own transform. A targeted cell gives the transform
            // of the board cell at that location, or null if there is no cell.
            if (context is IScriptContextWithTarget)
            {
                MonoBehaviour monoBehaviour = ((IScriptContextWithTarget)context).target;
                return (null == monoBehaviour) ? null : monoBehaviour.transform;
            }
            else if (context is IScriptContextWithTargetCell)
            {
                Vector2 location = ((IScriptContextWithTargetCell)context).targetedCell;
                BoardCell boardCell = OmgMain.Playground.Board.GetBoardCell(location);
                return (null == boardCell) ? null : boardCell.transform;
            }
        }
        else if (m_target is IBaseTargetWithTarget)
        {
            // This branch always uses the sequence's first IScriptContextWithTarget and not the
            // base GetContext helper.
            IScriptContext context = sequence.GetFirstContext<IScriptContextWithTarget>();
            if(context == null)
            {
                Debug.LogWarning("InstructionPlaySound: Could not find a context with target in sequence named '" + sequence.data.name + "'.");
                return null;
            }

            // A null target falls through to the unhandled-type warning below.
            MonoBehaviour target = ((IBaseTargetWithTarget)m_target).GetTarget(context);
            if (null != target)
            {
                return target.transform;
            }
        }
        else if (m_target is IBaseTargetWithLocation)
        {
            IScriptContext context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
            if(context == null)
            {
                Debug.LogWarning("InstructionPlaySound: Could not find a context with target cell in sequence named '" + sequence.data.name + "'.");
                return null;
            }

            // A null location, or a location with no board cell, also falls through to the warning
            // below.
            Vector2? cellLocation = ((IBaseTargetWithLocation)m_target).GetCellLocation(context);
            if (cellLocation != null)
            {
                BoardCell boardCell = OmgMain.Playground.Board.GetBoardCell(cellLocation.Value);
                if (null != boardCell)
                {
                    return boardCell.transform;
                }
            }
        }

        // Also reached when a handled target kind resolves to nothing, or when a context has
        // neither target nor cell, so this warning does not always mean an unknown type.
        Debug.LogWarning("InstructionPlaySound: Unhandled target type in sequence named '" + sequence.data.name + "'.");
        return null;
    }
}
