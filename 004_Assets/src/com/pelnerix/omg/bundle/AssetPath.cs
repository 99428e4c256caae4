using System;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
    /// <summary>
    /// Typed base for serialized asset references; both loaders return null without touching the
    /// manager when no path has been assigned.
    /// </summary>
    [Serializable]
    public abstract class AssetPath<T> : AssetPath where T : UnityEngine.Object
    {
        protected AssetPath() { }

        /// <summary>
        /// tries to load asynchronously the asset path
        /// </summary>
        /// <param name="bundle">bundle name</param>
        /// <returns></returns>
        public AssetBundleLoadAssetOperation Load(string bundle)
        {
            // Null or empty path yields null rather than an operation, so callers must null-check
            // before yielding on the result.
            return string.IsNullOrEmpty(m_assetPath) ? null : AssetBundleManager.LoadAsset<T>(bundle, m_assetPath);
        }

        /// <summary>
        /// tries to load synchronously the sprite
        /// </summary>
        /// <param name="bundle">bundle name</param>
        /// <returns></returns>
        public T LoadImmediate(string bundle)
        {
            return string.IsNullOrEmpty(m_assetPath) ? null : AssetBundleManager.LoadAssetImmediate<T>(bundle, m_assetPath);
        }
    }

    /// <summary>
    /// tool class to reference an asset path in a bundle
    /// </summary>
    /// <remarks>part of this code come from http://wiki.unity3d.com/index.php/ObjectPathAttribute</remarks>
    [Serializable]
    public abstract class AssetPath
    {
        /// <summary>
        /// Hidden from the inspector so it is only edited through a custom drawer, yet still
        /// serialized with the owning object.
        /// </summary>
        [HideInInspector]
        [SerializeField]
        protected string m_assetPath;
    }
}
