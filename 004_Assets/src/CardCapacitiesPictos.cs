/*
 * Maps each card capacity to a sprite path and loads the sprite synchronously from the
 * factories/prefab_factories bundle when asked. Keys are compared by their enum integer value.
 */
using Assets.Code.Game.Datas.Cards;
using com.pelnerix.omg.bundle;
using UnityEngine;

public class CardCapacitiesPictos : ScriptableObject
{
    [System.Serializable]
    protected class CapacitiesDictionnary : SerializableEnumDictionary<CardCapacity, CardCapacityComparer, SpritePath> { }
    
    protected class CardCapacityComparer : System.Collections.Generic.IEqualityComparer<CardCapacity>
    {
        public bool Equals(CardCapacity x, CardCapacity y)
        {
            return x == y;
        }

        /// <summary>
        /// The hash is the enum's underlying integer, so capacities with distinct values never
        /// share a hash.
        /// </summary>
        public int GetHashCode(CardCapacity obj)
        {
            return (int) obj;
        }
    }

    [SerializeField]
    protected CapacitiesDictionnary m_capacitiesSprites = new CapacitiesDictionnary();

    public Sprite Get(CardCapacity key)
    {
        SpritePath spritePath = m_capacitiesSprites.Get(key);
        // If the lookup gives no path, null is returned and no bundle load is attempted.
        if (spritePath == null)
            return null;

        return spritePath.LoadImmediate("factories/prefab_factories");
    }
}
