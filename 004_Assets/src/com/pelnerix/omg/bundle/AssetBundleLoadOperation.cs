using System;
using UnityEngine;
using UnityEngine.Networking;

namespace com.pelnerix.omg.bundle
{
    ///<summary>
    /// Helper class which manages loading of an asset bundle.
    /// Doesn't load assets, just bundle.
    /// </summary>
    public class AssetBundleLoadOperation : AssetBundleOperation
    {
        /// <summary>
        /// Integrity retries and stall retries share this budget.
        /// </summary>
        private const int RetriesBeforeFailure = 3;
        /// <summary>
        /// Larger base stall timeout than the cache-only path: 20 s, then 40 s, 60 s and 80 s for
        /// the last retry.
        /// </summary>
        private const float BaseDownloadTimeout = 20.0f;

        ///<summary>
        /// Bundle name.
        /// </summary>
        protected string m_name;

        ///<summary>
        /// Check for necessary dependencies to reconstitute this bundle.
        /// </summary>
        protected bool m_loadDependencies;

        ///<summary>
        /// Object that load the asset bundle. Is null when this class is created as just a wrapper for an already-loaded bundle.
        /// </summary>
        protected AssetBundle m_assetBundle;

        /// <summary>
        /// Id of the loading error type, if any occurred during operation. The errors include load errors, dependencies,
        /// download errors or even external creation of the AssetBundleLoadOperation instance.
        /// </summary>
        protected AssetBundleLoadErrorCode m_errorCode;

        ///<summary>
        /// Hash of this bundle.
        /// </summary>
        protected Hash128 m_hash;

        ///<summary>
        /// Crc of this bundle.
        /// </summary>
        protected uint m_crc;

        ///<summary>
        /// Object used to load the asset bundle.
        /// </summary>
        protected UnityWebRequest m_webRequest;

        protected ulong m_previousDownloadedByteCount;

        protected float m_downloadTimeoutTimer;

        /// <summary>
        /// Counts both integrity and stall retries; also scales the stall timeout.
        /// </summary>
        protected int m_downloadRetryCount;

        ///<summary>
        /// List of dependencies to load before this bundle fully loads.
        /// </summary>
        protected string[] m_dependencies;

        ///<summary>
        /// Current dependency being loaded.
        /// </summary>
        protected int m_dependencyLoadIndex;

        ///<summary>
        /// Bundle load operation as a dependency of another load operation.
        /// </summary>
        protected AssetBundleLoadOperation m_dependencyLoadOperation;

        /// <summary>
        /// Base constructor.
        /// </summary>
        /// <param name="assetBundleName">Name of the asset bundle.</param>
        /// <param name="hash">Hash of the asset bundle.</param>
        /// <param name="loadDependencies">Check for necessary dependencies to reconstitute this bundle.</param>
        /// <param name="crc">Crc of the asset bundle.</param>
        public AssetBundleLoadOperation(string assetBundleName, Hash128 hash, bool loadDependencies, uint crc)
            : base(false)
        {
            string url = AssetBundleManager.baseDownloadingURL + assetBundleName;
            m_name = assetBundleName;
            m_hash = hash;
            m_crc = crc;
            m_loadDependencies = loadDependencies;
            m_assetBundle = null;

            StartWebRequest(url);
        }

        /// <summary>
        /// Constructor for a loaded bundle that is encapsulated in an instance of this class.
        /// </summary>
        /// <param name="assetBundle">Asset bundle instance.</param>
        /// <param name="loadedDependencies">Loaded dependencies.</param>
        /// <param name="loadDependencies">Check for necessary dependencies to reconstitute this bundle.</param>
        public AssetBundleLoadOperation(AssetBundle assetBundle, bool loadedDependencies, bool loadDependencies)
            : base(loadedDependencies || (!loadDependencies))
        {
            m_webRequest = null;
            m_name = assetBundle.name;
            m_loadDependencies = loadDependencies;
            m_assetBundle = assetBundle;

            // With m_webRequest null, Update goes straight to the dependency branch.
            if (!m_isDone)
            {
                m_dependencies = AssetBundleManager.GetDependencies(m_name);

                if ((null != m_dependencies) && (m_dependencies.Length > 0))
                {
                    // False means every dependency was already loaded synchronously, so there is
                    // nothing to wait on.
                    bool hasDependencies = ProcessNextDependency();

                    // We may not have anything to wait for.
                    if (!hasDependencies)
                    {
                        m_isDone = true;
                    }
                }
                else
                {
                    m_isDone = true;
                }
            }
        }

        /// <summary>
        /// Error constructor. This just keeps track of an already-failed load (e.g. from asset definition error).
        /// </summary>
        /// <param name="assetBundleName">Name of the asset bundle.</param>
        /// <param name="error">Error message.</param>
        public AssetBundleLoadOperation(string assetBundleName, string error) : base(true)
        {
            m_webRequest = null;
            m_name = assetBundleName;
            m_loadDependencies = false;
            m_assetBundle = null;
            m_error = error;
            // Definition error lets callers distinguish a bad bundle reference from a runtime load
            // failure.
            m_errorCode.SetDefinitionError();
        }

        public string name
        {
            get
            {
                return m_name;
            }
        }

        public bool loadDependencies
        {
            get
            {
                return m_loadDependencies;
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                return m_assetBundle;
            }
        }

        /// <returns>Number between 0.0 and 1.0 indicating how much of the asset bundle has been loaded</returns>
        public float progress
        {
            get
            {
                return null == m_webRequest ? 1.0f : m_webRequest.downloadProgress;
            }
        }

        /// <summary>
        /// Return error on loading.
        /// </summary>
        public AssetBundleLoadErrorCode errorCode
        {
            get
            {
                return m_errorCode;
            }
        }

        /// <summary>
        /// Set a flag telling this operation to load dependencies if not already set (see constructor).
        /// </summary>
        public void SetLoadDependencies()
        {
            // Only affects the next time the bundle finishes downloading; a bundle already
            // finished or wrapped is not reprocessed.
            m_loadDependencies = true;
        }

        protected void StartWebRequest(string url)
        {
            m_webRequest = UnityWebRequest.GetAssetBundle(url, m_hash, m_crc);
            m_webRequest.Send();
            m_previousDownloadedByteCount = 0;
            m_downloadTimeoutTimer = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Operation implementation.
        /// See <see cref="AssetBundleOperation"/>.
        /// </summary>
        protected override bool Update()
        {
            // A null request means either dependency loading is in progress or the operation was
            // driven after completion.
            if (m_webRequest == null)
            {
                if (null != m_dependencyLoadOperation)
                {
                    if (m_dependencyLoadOperation.isDone)
                    {
                        // Load the next dependency, if any.
                        m_dependencyLoadIndex++;
                        if (null != m_dependencyLoadOperation.error)
                        {
                            // Set error and copy error code.
                            m_error = m_dependencyLoadOperation.error;
                            // The dependency's error code is copied so the cause of a failure
                            // surfaces from the root bundle.
                            m_errorCode.Copy(m_dependencyLoadOperation.errorCode);
                            m_dependencyLoadOperation = null;
                            m_dependencies = null;

                            return true;
                        }
                        else
                        {
                            // This load a dependency and get out if load.
                            if (ProcessNextDependency())
                            {
                                return false;
                            }
                        }

                        return true;
                    }

                    return false;
                }

                // MoveNext was called after operation was completed; weird.
                Debug.LogError("AssetBundleLoadOperation.Update called after operation was completed.");
                return true;
            }
            if (m_webRequest.isDone)
            {
                if (m_webRequest.isError)
                {
                    if (0 != m_crc && m_downloadRetryCount < RetriesBeforeFailure)
                    {
                        string url = m_webRequest.url;
                        m_webRequest.Dispose();
                        Debug.LogWarningFormat("[Bundle] Downloading bundle at '{0}' ({1}) after integrity check failed.", url, m_hash);
                        StartWebRequest(url);
                        m_downloadRetryCount += 1;
                        return false;
                    }

                    m_error = AssetBundleUtility.FormatWebRequestError(m_webRequest);
                    m_errorCode.SetWebRequestError(m_webRequest);
                    m_webRequest.Dispose();
                    m_webRequest = null;
                    return true;
                }

                // The bundle is kept in memory here, unlike the cache-only operation, and is
                // exposed through assetBundle.
                m_assetBundle = DownloadHandlerAssetBundle.GetContent(m_webRequest);
                if (null == m_assetBundle)
                {
                    if (!Caching.IsVersionCached(m_webRequest.url, m_hash))
                    {
                        Debug.LogWarningFormat("[Bundle] Failed to cache bundle at '{0}' ({1}).", m_webRequest.url, m_hash);
                        Debug.LogWarningFormat("[Bundle] Caching state: enabled: {0}, ready: {1}, free: {2}, occupied: {3}, maximum: {4}", Caching.enabled, Caching.ready, Caching.spaceFree, Caching.spaceOccupied, Caching.maximumAvailableDiskSpace);
                        // Local cache error.
                        m_error = string.Format("Failed to cache AssetBundle with name '{0}'.", m_name);
                        m_errorCode.SetCacheError();
                    }
                    else
                    {
                        m_error = string.Format("Failed to load AssetBundle with name '{0}' ({1}).", m_name, m_webRequest.responseCode);
                        m_errorCode.SetLoadError(m_webRequest);
                    }

                    m_webRequest.Dispose();
                    m_webRequest = null;
                    return true;
                }
                else
                {
                    // Url is saved first because the request is disposed before the cache check.
                    string requestUrl = m_webRequest.url;
                    m_webRequest.Dispose();
                    m_webRequest = null;

                    // A cache write failure fails the load even though a bundle instance exists;
                    // that instance is unloaded so a later load of the bundle can succeed.
                    if (!Caching.IsVersionCached(requestUrl, m_hash))
                    {
                        Debug.LogWarningFormat("[Bundle] Failed to cache bundle at '{0}' ({1}).", requestUrl, m_hash);
                        m_assetBundle.Unload(true);
                        m_assetBundle = null;
                        Debug.LogWarningFormat("[Bundle] Caching state: enabled: {0}, ready: {1}, free: {2}, occupied: {3}, maximum: {4}", Caching.enabled, Caching.ready, Caching.spaceFree, Caching.spaceOccupied, Caching.maximumAvailableDiskSpace);
                        // Local cache error.
                        m_error = string.Format("Failed to cache AssetBundle with name '{0}'.", m_name);
                        m_errorCode.SetCacheError();
                        return true;
                    }

                    // Dependencies are resolved only after the bundle itself is cached and loaded,
                    // so a failed bundle never triggers dependency downloads.
                    if (m_loadDependencies)
                    {
                        m_dependencies = AssetBundleManager.GetDependencies(m_name);

                        if ((null != m_dependencies) && (m_dependencies.Length > 0))
                        {
                            if (ProcessNextDependency())
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                }
            }

            ulong downloadedBytes = m_webRequest.downloadedBytes;

            if (downloadedBytes <= m_previousDownloadedByteCount)
            {
                float realtimeSinceStartup = Time.realtimeSinceStartup;
                // Each retry widens the stall window by another base timeout of 20 s.
                float timeout = BaseDownloadTimeout * (1 + m_downloadRetryCount);
                if (realtimeSinceStartup - m_downloadTimeoutTimer > timeout)
                {
                    if (!RetryDownload())
                    {
                        // Timeout message.
                        return true;
                    }
                }
            }
            else
            {
                m_downloadTimeoutTimer = Time.realtimeSinceStartup;
                m_previousDownloadedByteCount = downloadedBytes;
            }

            return false;
        }

        /// <summary>
        /// True when a new attempt was started; false once three retries are spent, leaving the
        /// operation failed with a timeout.
        /// </summary>
        protected bool RetryDownload()
        {
            if (m_downloadRetryCount < RetriesBeforeFailure)
            {
                string url = m_webRequest.url;

                m_webRequest.Abort();
                m_webRequest.Dispose();

                StartWebRequest(url);

                m_downloadRetryCount += 1;
                Debug.LogWarningFormat("[Bundle] Retrying download of bundle at '{0}' ({1}): Try {2} of {3}.", url, m_hash, m_downloadRetryCount, RetriesBeforeFailure);

                return true;
            }
            else
            {
                m_webRequest.Abort();
                m_webRequest.Dispose();
                m_webRequest = null;

                m_error = "Timeout.";
                m_errorCode.SetTimeoutError();

                return false;
            }
        }

        public override void Cancel()
        {
            if (isDone)
            {
                return;
            }

            if (null != m_webRequest)
            {
                m_webRequest.Abort();
                m_webRequest.Dispose();
                m_webRequest = null;
            }

            // Cancels the in-flight dependency too so it does not keep downloading for a cancelled
            // parent.
            if (null != m_dependencyLoadOperation)
            {
                m_dependencyLoadOperation.Cancel();
                m_dependencyLoadOperation = null;
            }

            m_error = "Cancelled.";
            m_errorCode.SetCancelledError();

            m_dependencies = null;
            m_assetBundle = null;
        }

        /// <summary>
        /// Starts dependencies in order and returns true at the first one still pending;
        /// dependencies that are done right away are skipped in the same call.
        /// </summary>
        protected bool ProcessNextDependency()
        {
            int count = m_dependencies.Length;

            while (m_dependencyLoadIndex < count)
            {
                String dependencyBundle = m_dependencies[m_dependencyLoadIndex];
                // The true flag asks the manager to load each dependency's own dependencies as
                // well.
                m_dependencyLoadOperation = AssetBundleManager.LoadAssetBundle(dependencyBundle, true);

                if (!m_dependencyLoadOperation.isDone)
                {
                    return true;
                }

                if (null != m_dependencyLoadOperation.error)
                {
                    break;
                }

                m_dependencyLoadIndex++;
            }

            // When every dependency is done or one has failed, that last processed dependency's
            // error and error code become this operation's.
            m_error = m_dependencyLoadOperation.error;
            m_errorCode.Copy(m_dependencyLoadOperation.errorCode);
            m_dependencyLoadOperation = null;
            m_dependencies = null;

            return false;
        }
    }
}
