/*
 * An effect component calls Spawn from Awake and destroys its GameObject on Stop.
 * FightObjectFxHandler keeps at most one effect per FxKey (a type plus an integer) under a
 * container transform. It re-creates instances that were destroyed elsewhere, applies a sorting
 * layer to new ones and spawns them. Remove and Clear tear instances down.
 */
using UnityEngine;
using System.Collections.Generic;
using GAF.Core;

namespace Assets.Code.Core.Graphics
{
	public class FightObjectFx : MonoBehaviour
	{
        public FightObjectFx()
        {
        }

        protected void Awake()
        {
            Spawn();
        }

        /// <summary>
        /// Spawn the Fx.
        /// </summary>
        public virtual void Spawn()
        {
        }

        public virtual void Stop()
        {
            Object.Destroy(this.gameObject);
        }
    }

    public class FxKey : System.IEquatable<FxKey>
    {
        public System.Type type;
        public int value;

        public FxKey(System.Type t, int v)
        {
            this.type = t;
            this.value = v;
        }

        /// <summary>
        /// Hashes can collide across types, but Equals compares both fields, and the dictionary's
        /// default comparer uses this IEquatable Equals, so lookups stay exact. For example, one
        /// type with values 3 and 4 gives hashes one apart.
        /// </summary>
        public override int GetHashCode()
        {
            return type.GetHashCode() + value;
        }

        public bool Equals(FxKey other)
        {
            return type == other.type && value == other.value;
        }
    }

    public class FightObjectFxHandler
    {
        private Transform m_container;
        private Dictionary<FxKey, FightObjectFx> m_instances = new Dictionary<FxKey, FightObjectFx>();

        public FightObjectFxHandler(Transform container)
        {
            m_container = container;

        }

        public FightObjectFx Attach(FxKey key, FightObjectFx prefab, int sortingLayerId)
        {
            FightObjectFx instance;
            // There are three cases: a missing entry is created and added; an entry whose object
            // was destroyed (Unity's == reports it as null) is replaced; a live instance is
            // returned untouched, skipping the sorting layer and Spawn.
            if (!m_instances.TryGetValue(key, out instance))
            {
                instance = Object.Instantiate(prefab);
                instance.transform.SetParent(m_container, false);
                m_instances.Add(key, instance);
            }
            else if (null == instance)
            {
                instance = Object.Instantiate(prefab);
                instance.transform.SetParent(m_container, false);
                m_instances[key] = instance;
            }
            else
            {
                return instance;
            }

            // Zero leaves renderers on their prefab layers; any other value goes to every renderer
            // under the instance, inactive ones included.
            if (0 != sortingLayerId)
            {
                Renderer[] renderers = instance.GetComponentsInChildren<Renderer>(true);

                for (int i = 0, c = renderers.Length; i < c; ++i)
                {
                    renderers[i].sortingLayerID = sortingLayerId;
                }
            }

            // For an active prefab, Awake already called Spawn during Instantiate, so Spawn runs a
            // second time here, after the sorting layer is set.
            instance.Spawn();

            return instance;
        }

        public FightObjectFx GetInstance(FxKey key)
        {
            FightObjectFx instance;
            // The stored reference may be a destroyed object that compares equal to null.
            if (m_instances.TryGetValue(key, out instance))
            {
                return instance;
            }
            else
            {
                return null;
            }
        }

        public bool Remove(FxKey key)
        {
            FightObjectFx instance;
            if (m_instances.TryGetValue(key, out instance))
            {
                // The entry is removed even when its object was already destroyed, but only a live
                // instance is stopped and returns true.
                m_instances.Remove(key);
                if(null != instance)
                {
                    instance.Stop();

                    return true;
                }
            }

            return false;
        }

        public void Clear()
        {
            // This loop skips stored instances that are already destroyed.
            foreach (FightObjectFx instance in m_instances.Values)
            {
                if (null != instance)
                {
                    // This destroys the GameObject directly instead of calling Stop, so Stop
                    // overrides are bypassed.
                    Object.Destroy(instance.gameObject);
                }
            }
            m_instances.Clear();
        }
    }
}
