using System;
using GAF.Assets;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{

    /// <summary>
    /// Offers an asset path to GAF Animation.
    /// </summary>
    [Serializable]
    public class CachedGAFAnimationPath : CachedAssetPath<GAFAnimationAsset>
    {
        public CachedGAFAnimationPath()
        {
        }
    }

    /// <summary>
    /// Offers an asset path to Sprite.
    /// </summary>
    [Serializable]
    public class CachedSpritePath : CachedAssetPath<Sprite>
    {
        public CachedSpritePath()
        {
        }
    }

    /// <summary>
    /// Offers an asset path to Material.
    /// </summary>
    [Serializable]
    public class CachedMaterialPath : CachedAssetPath<Material>
    {
        public CachedMaterialPath()
        {
        }
    }

    /// <summary>
    /// Offers an asset path to Texture.
    /// </summary>
    [Serializable]
    public class CachedTexturePath : CachedAssetPath<Texture>
    {
        public CachedTexturePath()
        {
        }
    }


    /// <summary>
    /// Offers an asset path to ScriptSequence.
    /// </summary>
    [Serializable]
    public class CachedScriptSequencePath : CachedAssetPath<ScriptSequence>
    {
        public CachedScriptSequencePath()
        {
        }
    }


    /// <summary>
    /// Offers an asset path to DofusDefinition.
    /// </summary>
    [Serializable]
    public class CachedDofusDefinitionPath : CachedAssetPath<DofusDefinition>
    {
        public CachedDofusDefinitionPath()
        {
        }
    }
    
    
    /// <summary>
    /// Offers an asset path to ScriptableObject.
    /// </summary>
    [Serializable]
    public class CachedScriptableObjectPath : CachedAssetPath<ScriptableObject>
    {
        public CachedScriptableObjectPath()
        {
        }
    }
    
    /// <summary>
    /// Offers an asset path to GameObject.
    /// </summary>
    [Serializable]
    public class CachedPrefabPath : CachedAssetPath<GameObject>
    {
        public CachedPrefabPath()
        {
        }

        /// <summary>
        /// load the prefab of given type of component and instantiate it as a GameObject
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bundle"></param>
        /// <returns></returns>
        public T LoadImmediate<T>(string bundle) where T : Component
        {
            // GetComponent returns the component on the prefab asset itself; nothing is
            // instantiated here.
            var res = LoadImmediate(bundle);
            if (res == null)
            {
                return null;
            }
            return res.GetComponent<T>();
        }
    }

    /// <summary>
    /// Offers an cached operation to load a unity object from asset bundle
    /// </summary>
    [Serializable]
    public abstract class CachedAssetPath<T> : AssetPath where T : UnityEngine.Object
    {
        protected T m_cached;

        protected CachedAssetPath() { }

        /// <summary>
        /// tries to load synchronously the sprite
        /// </summary>
        /// <param name="bundle">bundle name</param>
        /// <returns></returns>
        public T LoadImmediate(string bundle)
        {
            // A failed load leaves the cache null, so the load is attempted again on each call.
            if (null == m_cached)
            {
                if (string.IsNullOrEmpty(m_assetPath))
                {
                    return null;
                }
                m_cached = AssetBundleManager.LoadAssetImmediate<T>(bundle, m_assetPath);
            }
            return m_cached;
        }

        /// <summary>
        /// Un reference the unity object
        /// </summary>
        public void Unload()
        {
            m_cached = null;
        }

    }
}
