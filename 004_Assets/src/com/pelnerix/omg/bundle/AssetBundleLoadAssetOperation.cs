using System;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
    /// <summary>
    /// Loads one named asset, or every asset when the name is empty, either from a loaded bundle or
    /// after a pending bundle load finishes.
    /// </summary>
    public class AssetBundleLoadAssetOperation : AssetBundleOperation
    {
        /// <summary>
        /// Seconds allowed for the asset request, counted down with scaled frame time; after it
        /// expires the operation finishes with no asset.
        /// </summary>
        private const float AssetRequestTimeout = 2.0f;

        ///<summary>
        /// Asset name.
        /// </summary>
        protected string m_name;

        ///<summary>
        /// Loaded asset.
        /// </summary>
        protected UnityEngine.Object m_asset;

        ///<summary>
        /// Loaded assets.
        /// </summary>
        protected UnityEngine.Object[] m_allAssets;

        ///<summary>
        /// Asset type.
        /// </summary>
        protected Type m_assetType;

        ///<summary>
        /// Loading request.
        /// </summary>
        protected AssetBundleRequest m_request;

        ///<summary>
        /// Bundle loading operation.
        /// </summary>
        protected AssetBundleLoadOperation m_bundleLoadOperation;

        /// <summary>
        /// Flag to know whether the operation has to load all assets or just one (whose name is specified)
        /// </summary>
        protected bool m_loadsAllAssets;

        /// <summary>
        /// Countdown in seconds, decremented by Time.deltaTime, so it stops while the game is
        /// paused with a zero time scale.
        /// </summary>
        protected float m_requestTimeoutTimer;

        public AssetBundleLoadAssetOperation(string name, AssetBundle assetBundle, Type assetType = null) : base(false)
        {
            Initialize(name, assetBundle, null, assetType);
        }

        public AssetBundleLoadAssetOperation(string name, AssetBundleLoadOperation bundleLoadOperation, Type assetType = null) : base(false)
        {
            Initialize(name, null, bundleLoadOperation, assetType);
        }

        /// <summary>
        /// Starts done, so Update never runs and asset stays null; only error carries the result.
        /// </summary>
        public AssetBundleLoadAssetOperation(string name, string error, Type assetType = null) : base(true)
        {
            Initialize(name, null, null, assetType);
            m_error = error;
        }

        public AssetBundleLoadAssetOperation(AssetBundle assetBundle, Type assetType = null) : base(false)
        {
            Initialize(string.Empty, assetBundle, null, assetType);
        }

        public AssetBundleLoadAssetOperation(AssetBundleLoadOperation bundleLoadOperation, Type assetType = null) : base(false)
        {
            Initialize(string.Empty, null, bundleLoadOperation, assetType);
        }

        public AssetBundleLoadAssetOperation(string error, Type assetType = null) : base(true)
        {
            Initialize(string.Empty, null, null, assetType);
            m_error = error;
        }

        ///<returns>Returns name of asset.</returns>
        public string name
        {
            get
            {
                return m_name;
            }
        }

        ///<returns>Returns asset or null when not yet available.</returns>
        public UnityEngine.Object asset
        {
            get
            {
                return m_asset;
            }
        }

        ///<returns>Returns assets or null when not yet available.</returns>
        public UnityEngine.Object[] allAssets
        {
            get
            {
                return m_allAssets;
            }
        }

        /// <summary>
        /// Returns asset cast into the desired object type.
        /// </summary>
        /// <typeparam name="T">The type to cast</typeparam>
        /// <returns></returns>
        public T GetAsset<T>() where T : UnityEngine.Object
        {
            // Direct cast: throws if the loaded asset is not a T, and returns null when nothing
            // loaded.
            return (T)m_asset;
        }

        /// <summary>
        /// Returns assets (i.e., all sprites in a sprite sheet) cast into the desired object type.
        /// </summary>
        /// <typeparam name="T">The type to cast</typeparam>
        /// <returns></returns>
        /// <summary>
        /// All the loaded assets as T; false when nothing was loaded.
        /// </summary>
        public bool GetAsset<T>(out T[] assets) where T : UnityEngine.Object
        {
            assets = m_allAssets == null ? null : GetAllAssets<T>();
            return assets != null;
        }

        public T[] GetAllAssets<T>() where T : UnityEngine.Object
        {
            // Throws on a null array, which is the case when the request timed out or the bundle
            // failed.
            return Array.ConvertAll(m_allAssets, o => (T)o);
        }

        protected void Initialize(string name, AssetBundle bundle, AssetBundleLoadOperation loadOperation, Type assetType)
        {
            m_name = name;
            // An empty name switches to load-all mode; a null name throws here.
            m_loadsAllAssets = name.Equals(string.Empty);

            m_bundleLoadOperation = loadOperation;
            m_assetType = assetType ?? typeof(UnityEngine.Object);

            if (null != bundle)
            {
                // Every Pause must be matched by the Resume in Update after the request ends, so
                // the request must be allowed to reach that point.
                Assets.Code.Core.MemoryManager.Pause();
                m_requestTimeoutTimer = AssetRequestTimeout;
                // In the bundle-operation case the request is instead created in Update once the
                // bundle is ready.
                m_request = m_loadsAllAssets ? bundle.LoadAllAssetsAsync(m_assetType) : bundle.LoadAssetAsync(name, m_assetType);
            }
            else
            {
                m_request = null;
            }
        }

        ///<returns>Returns progress of loading between 0 and 1.</returns>
        public float progress
        {
            get
            {
                // While the bundle is still loading, progress stays at 0 since no asset request
                // exists yet.
                return null != m_request ? m_request.progress : (m_bundleLoadOperation != null ? 0.0f : 1.0f);
            }
        }

        /// <summary>
        /// Operation implementation.
        /// See <see cref="AssetBundleOperation"/>.
        /// </summary>
        protected override bool Update()
        {
            // Waits for the bundle first; the asset request can only be issued once a bundle
            // instance exists.
            if (null != m_bundleLoadOperation)
            {
                if (m_bundleLoadOperation.isDone)
                {
                    AssetBundle assetBundle = m_bundleLoadOperation.assetBundle;

                    if (null != assetBundle)
                    {
                        Assets.Code.Core.MemoryManager.Pause();
                        m_requestTimeoutTimer = AssetRequestTimeout;
                        m_request = m_loadsAllAssets ? assetBundle.LoadAllAssetsAsync(m_assetType) : assetBundle.LoadAssetAsync(m_name, m_assetType);
                    }
                    else
                    {
                        // On bundle failure m_request stays null, so the operation finishes with
                        // the bundle's error and no asset.
                        m_error = m_bundleLoadOperation.error;
                    }

                    m_bundleLoadOperation = null;
                }
                else
                {
                    return false;
                }
            }

            if (null != m_request)
            {
                if (m_request.isDone)
                {
                    // In load-all mode only allAssets is filled; asset stays null.
                    m_asset = m_loadsAllAssets ? null : m_request.asset;
                    m_allAssets = m_request.allAssets;
                }
                else
                {
                    if (m_requestTimeoutTimer > 0.0f)
                    {
                        m_requestTimeoutTimer -= Time.deltaTime;
                        return false;
                    }

                    // On timeout nothing is stored, so asset and allAssets stay null while error
                    // is also left null.
                    Debug.LogErrorFormat("AssetBundleLoadAssetOperation: Timeout for loading of asset '{0}' <{1}> (progress: {2}).", m_name, m_assetType.Name, m_request.progress);
                }

                // Reached on both completion and timeout, keeping the Pause/Resume pair balanced.
                m_request = null;
                Assets.Code.Core.MemoryManager.Resume();
            }

            return true;
        }
    }
}
