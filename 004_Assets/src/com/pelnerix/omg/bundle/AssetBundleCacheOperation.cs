/*
 * Downloads one asset bundle into Unity's cache, keyed by its hash and checked against its CRC,
 * and keeps no bundle loaded once the cached version is confirmed. The constructor starts the
 * request. Each Update then polls it, restarting it through StartWebRequest or RetryDownload when
 * a CRC check fails or the transfer stalls. Most finishing paths dispose and null m_webRequest.
 * The progress getter, Cancel and Update's first check treat a null request as finished.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace com.pelnerix.omg.bundle
{
    public class AssetBundleCacheOperation : AssetBundleOperation
    {
        /// <summary>
        /// Integrity-check retries and stall retries both count against this cap, so a bundle gets
        /// at most four requests in all.
        /// </summary>
        private const int RetriesBeforeFailure = 3;
        /// <summary>
        /// Seconds without new bytes allowed before a retry, multiplied by one plus the retry
        /// count: 5, 10, 15, then 20 seconds on the fourth request.
        /// </summary>
        private const float BaseDownloadTimeout = 5.0f;

        ///<summary>
        /// Bundle name.
        /// </summary>
        protected string m_name;

        /// <summary>
        /// Id of the loading error type, if any.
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

        /// <summary>
        /// Realtime timestamp of the last progress or of the request start, not a countdown; the
        /// stall check subtracts it from Time.realtimeSinceStartup.
        /// </summary>
        protected float m_downloadTimeoutTimer;

        protected int m_downloadRetryCount;

        /// <summary>
        /// Base constructor.
        /// </summary>
        /// <param name="assetBundleName">Name of the asset bundle.</param>
        /// <param name="hash">Hash of the asset bundle.</param>
        /// <param name="crc">Crc of the asset bundle.</param>
        public AssetBundleCacheOperation(string assetBundleName, Hash128 hash, uint crc)
            : base(false)
        {
            // This is plain concatenation, so any path separator must already end
            // baseDownloadingURL.
            string url = AssetBundleManager.baseDownloadingURL + assetBundleName;
            m_name = assetBundleName;
            m_hash = hash;
            m_crc = crc;

            StartWebRequest(url);
        }

        /// <summary>
        /// Error constructor.
        /// </summary>
        /// <param name="assetBundleName">Name of the asset bundle.</param>
        /// <param name="error">Error message.</param>
        public AssetBundleCacheOperation(string assetBundleName, string error)
            : base(true)
        {
            m_webRequest = null;
            m_name = assetBundleName;
            m_error = error;
            // The operation starts done through base(true), so Update never runs; with no request,
            // progress reports 1.0.
            m_errorCode.SetDefinitionError();
        }

        public string name
        {
            get
            {
                return m_name;
            }
        }

        /// <returns>Number between 0.0 and 1.0 indicating how much of the asset bundle has been loaded</returns>
        public float progress
        {
            get
            {
                // A value of 1.0 means finished, not successful, since failed, cancelled and
                // error-constructed operations also have no request.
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

        protected void StartWebRequest(string url)
        {
            // GetAssetBundle with hash and CRC lets Unity use a cached version with that hash
            // instead of downloading, and fails the request when the CRC does not match.
            m_webRequest = UnityWebRequest.GetAssetBundle(url, m_hash, m_crc);
            m_webRequest.Send();
            // Resetting both stall fields gives each new request its own full timeout window,
            // measured from now.
            m_previousDownloadedByteCount = 0;
            m_downloadTimeoutTimer = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Operation implementation.
        /// See <see cref="com.pelnerix.omg.bundle.AssetBundleOperation"/>.
        /// </summary>
        protected override bool Update()
        {
            // The error constructor starts done, so a null request here means the operation was
            // cancelled and is finished.
            if (null == m_webRequest)
            {
                return true;
            }

            if (m_webRequest.isDone)
            {
                if (m_webRequest.isError)
                {
                    // A failed request is re-sent only when a CRC was given, and it is logged as a
                    // failed integrity check. With crc 0 the error is reported at once. These
                    // re-sends use the same retry budget as stall retries.
                    if (0 != m_crc && m_downloadRetryCount < RetriesBeforeFailure)
                    {
                        // The URL is read before Dispose so the same address can be requested
                        // again.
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

                // A null result here is then classed as either a caching failure or a load
                // failure, depending on whether the version is cached.
                AssetBundle bundle = DownloadHandlerAssetBundle.GetContent(m_webRequest);

                if (null == bundle)
                {
                    if (!Caching.IsVersionCached(m_webRequest.url, m_hash))
                    {
                        Debug.LogWarningFormat("[Bundle] Failed to cache bundle at '{0}' ({1}).", m_webRequest.url, m_hash);
                        Debug.LogWarningFormat("[Bundle] Caching state: enabled: {0}, ready: {1}, free: {2}, occupied: {3}, maximum: {4}", Caching.enabled, Caching.ready, Caching.spaceFree, Caching.spaceOccupied, Caching.maximumAvailableDiskSpace);
                        // Local cache error.
                        m_error = string.Format("Failed to cache AssetBundle with name '{0}'.", m_name);
                        m_errorCode.SetCacheError();

                        return true;
                    }

                    m_error = string.Format("Failed to load AssetBundle with name '{0}' ({1}).", m_name, m_webRequest.responseCode);
                    m_errorCode.SetLoadError(m_webRequest);
                    m_webRequest.Dispose();
                    m_webRequest = null;
                    return true;
                }

                string requestUrl = m_webRequest.url;
                m_webRequest.Dispose();
                m_webRequest = null;

                // A bundle that loaded but did not reach the cache still fails, and the loaded
                // instance is unloaded before a cache error is reported.
                if (!Caching.IsVersionCached(requestUrl, m_hash))
                {
                    Debug.LogWarningFormat("[Bundle] Failed to cache bundle at '{0}' ({1}).", requestUrl, m_hash);
                    bundle.Unload(true);
                    Debug.LogWarningFormat("[Bundle] Caching state: enabled: {0}, ready: {1}, free: {2}, occupied: {3}, maximum: {4}", Caching.enabled, Caching.ready, Caching.spaceFree, Caching.spaceOccupied, Caching.maximumAvailableDiskSpace);
                    // Local cache error.
                    m_error = string.Format("Failed to cache AssetBundle with name '{0}'.", m_name);
                    m_errorCode.SetCacheError();
                    return true;
                }

                // Break the reference on the in-memory asset bundle: we only want it in the cache, not in memory.
                bundle.Unload(true);
                return true;
            }

            ulong downloadedBytes = m_webRequest.downloadedBytes;

            // No new bytes since the last check means stall time is measured from the last
            // progress, so a slow but steady download never times out.
            if (downloadedBytes <= m_previousDownloadedByteCount)
            {
                float realtimeSinceStartup = Time.realtimeSinceStartup;
                // For example, after one retry the limit is 5 × 2 = 10 seconds.
                float timeout = BaseDownloadTimeout * (1 + m_downloadRetryCount);
                if (realtimeSinceStartup - m_downloadTimeoutTimer > timeout)
                {
                    // False means the retry budget is spent and RetryDownload has already set the
                    // timeout error and cleared the request.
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
        /// Called only after the stall limit is exceeded. While retries remain, it restarts the
        /// request and returns true. Otherwise it aborts the request, records a timeout error and
        /// returns false so Update finishes.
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

        /// <summary>
        /// Cancel does nothing once the operation is done, and it never sets m_isDone itself. After
        /// the request is cleared, the next MoveNext reaches Update's null-request branch, which
        /// finishes the operation with the cancelled error in place.
        /// </summary>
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

            m_error = "Cancelled.";
            m_errorCode.SetCancelledError();
        }
    }
}
