/*
 * Maps Dofus types to definition assets and effect prefabs, all loaded with LoadImmediate from
 * "factories/match_prefab_factories". Definitions come from an enum-keyed serializable dictionary
 * when revealed and from one hidden definition otherwise, while effects choose only between a fake
 * and a true variant.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using System;
using UnityEngine;

public class DofusDictionary : ScriptableObject
{
    /// <summary>
    /// Gives m_definitions a concrete, [Serializable] type with the generic dictionary's type
    /// arguments fixed.
    /// </summary>
    [System.Serializable]
    protected class DofusDefinitionDictionary : SerializableEnumDictionary<DofusType, DofusTypeComparer, DofusDefinitionPath>
    {

    }

    protected class DofusTypeComparer : System.Collections.Generic.IEqualityComparer<DofusType>
    {
        public bool Equals(DofusType x, DofusType y)
        {
            return x == y;
        }

        /// <summary>
        /// The hash is the enum's underlying int, so distinct values hash distinctly and stay
        /// consistent with Equals.
        /// </summary>
        public int GetHashCode(DofusType obj)
        {
            return (int)obj;
        }
    }


    #region members
    [SerializeField][Header("Prefabs")] protected PrefabPath m_trueDofusRevealFxPath;
    [SerializeField] protected PrefabPath m_fakeDofusRevealFxPath;
    [SerializeField] protected PrefabPath m_trueDofusDestroyFxPath;
    [SerializeField] protected PrefabPath m_fakeDofusDestroyFxPath;
    [SerializeField] protected PrefabPath m_trueDofusDestroyedFxPath;
    [SerializeField] protected PrefabPath m_fakeDofusDestroyedFxPath;
    [SerializeField][Space] protected DofusDefinitionPath m_hiddenDofusDefinitionPath;
    [SerializeField] protected DofusDefinitionDictionary m_definitions = new DofusDefinitionDictionary();
    #endregion members

    public DofusDefinition Get(DofusType dofusType, Boolean revealed)
    {
        // An unrevealed Dofus uses the hidden definition whatever its type.
        return (revealed ? m_definitions.Get(dofusType) : m_hiddenDofusDefinitionPath).LoadImmediate("factories/match_prefab_factories"); 
    }

    public GameObject GetRevealFx(DofusType dofusType)
    {
        // Only DofusType.Fake picks the fake prefab; every other type gets the true one, and the
        // destroy effects below split the same way.
        return (dofusType == DofusType.Fake ? m_fakeDofusRevealFxPath : m_trueDofusRevealFxPath).LoadImmediate("factories/match_prefab_factories");
    }

    public GameObject GetDestroyFx(DofusType dofusType)
    {
        return (dofusType == DofusType.Fake ? m_fakeDofusDestroyFxPath : m_trueDofusDestroyFxPath).LoadImmediate("factories/match_prefab_factories");
    }

    public GameObject GetDestroyedFx(DofusType dofusType)
    {
        return (dofusType == DofusType.Fake ? m_fakeDofusDestroyedFxPath : m_trueDofusDestroyedFxPath).LoadImmediate("factories/match_prefab_factories");
    }
}
