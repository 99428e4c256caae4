/*
 * Spawns a copy of a named prefab from the sequence data at the world position given by the target
 * plus an offset, then optionally waits. Execute checks that the target gives world positions,
 * that the prefab name is set and resolves, and that a position exists, then calls the static
 * Instantiate overload that takes a target. That overload scales the offset and applies scale and
 * sorting layer when the target also implements IBaseTargetWithPrefabAffector. Subclasses can
 * adjust each new instance by overriding InitializeInstance.
 */
using System;
using System.Collections;
using UnityEngine;

[EditionName("Instantiate Prefab")]
public class InstructionPrefab : BaseInstruction
{
    /// <summary>
    /// Added to the target position, and scaled by the target's scale when the target is a prefab
    /// affector.
    /// </summary>
    protected Vector3 m_offset = new Vector3();
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    protected BaseTarget m_target = new TargetScriptContext();
    /// <summary>
    /// Seconds to wait after spawning; 0 means no wait.
    /// </summary>
    protected DynamicFloat m_wait = new DynamicFloatValue(0);

    public Vector3 Offset
    {
        get
        {
            return m_offset;
        }
        set
        {
            m_offset = value;
        }
    }

    public string Prefab
    {
        get
        {
            return m_prefab;
        }
        set
        {
            m_prefab = value;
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

    public DynamicFloat Wait
    {
        get
        {
            return m_wait;
        }
        set
        {
            m_wait = value;
        }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // Checked first because GetWorldPosition casts m_target to this interface.
        if (!(m_target is IBaseTargetWithWorldPosition))
        {
            Debug.LogWarning("InstructionPrefab: Target doesn't handle world positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefab: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefab: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        IScriptContext context;
        Vector3? worldPosition = this.GetWorldPosition(sequence, out context);
        if (worldPosition == null)
        {
            Debug.LogWarning("InstructionPrefab: Context doesn't have a position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // worldPosition is non-null here, so the .Value reads inside Instantiate do not throw.
        Instantiate(m_target, m_offset, context, prefab, worldPosition, InitializeInstance);
        float waitTime = m_wait.GetValue(sequence);
        if (waitTime > 0)
        {
            yield return new WaitForSeconds(waitTime);
        }
    }

    protected Vector3? GetWorldPosition(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        // The context is handed back because the prefab affector needs it for scale and sorting
        // layer.
        context = GetContext<IScriptContextWithTargetCell>(sequence, m_target);
        return ((IBaseTargetWithWorldPosition)m_target).GetWorldPosition(context);
    }

    public static GameObject Instantiate(GameObject prefab, Vector3 position, Func<GameObject, GameObject> callback = null)
    {
        GameObject instance = UnityEngine.Object.Instantiate(prefab);
        // The prefab's own position is kept and the given position is added to it, not assigned.
        instance.transform.localPosition += position;
        // With worldPositionStays true, parenting keeps the world position just computed; before
        // this the instance has no parent, so local and world position match.
        instance.transform.SetParent(OmgMain.Playground.InstantiationTransform, true);
        if (null != callback)
        {
            callback(instance);
        }
        return instance;
    }
    public static GameObject Instantiate(GameObject prefab, Vector3 position, Vector3 scale, int sortingLayerId, Func<GameObject, GameObject> callback = null)
    {
        GameObject instance = UnityEngine.Object.Instantiate(prefab);
        instance.transform.localPosition += position;
        instance.transform.localScale = Vector3Extensions.MulBy(instance.transform.localScale, scale);
        instance.transform.SetParent(OmgMain.Playground.InstantiationTransform, true);

        // A sortingLayerId of 0 leaves the renderers' layers as the prefab set them.
        if (sortingLayerId != 0)
        {
            // Passing true includes inactive children, so renderers that are enabled later also
            // get the layer.
            Renderer[] renderers = instance.GetComponentsInChildren<Renderer>(true);
            for (int i = 0, length = renderers.Length; i < length; ++i)
            {
                renderers[i].sortingLayerID = sortingLayerId;
            }
        }

        if (null != callback)
        {
            callback(instance);
        }

        return instance;
    }
    public static void Instantiate(BaseTarget target, Vector3 offset, IScriptContext context, GameObject prefab, Vector3? worldPosition, Func<GameObject, GameObject> callback)
    {
        var prefabAffector = target as IBaseTargetWithPrefabAffector;
        if (prefabAffector != null)
        {
            var scale = prefabAffector.GetScale(context);
            var sortingLayerId = prefabAffector.GetSortingLayerId(context);
            // The offset is scaled like the instance, so it stays proportional to a scaled prefab.
            Instantiate(prefab, worldPosition.Value + offset.MulBy(scale), scale, sortingLayerId, callback);
        }
        else
        {
            Instantiate(prefab, worldPosition.Value + offset, callback);
        }
    }
    /// <summary>
    /// The default returns the instance unchanged; Execute passes this method as the callback.
    /// </summary>
    protected virtual GameObject InitializeInstance(GameObject go)
    {
        return go;
    }
}
