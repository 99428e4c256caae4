/*
 * Fetches the bundle manifest in three steps. It downloads the manifest bundle, loads its
 * AssetBundleManifest asset asynchronously, then downloads the CRC manifest file and passes its
 * bytes to AssetBundleCrcManifest.Create. The one m_webRequest field carries both downloads, and
 * m_webRequestIsLoadingCrc tells Update and RetryDownload which one is running; m_request is set
 * only during the asset load. Errors and timeouts end the operation with m_error and m_errorCode
 * set; otherwise it ends when the CRC download completes.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace com.pelnerix.omg.bundle
{
    public class AssetBundleManagerInitOperation : AssetBundleOperation
    {
        /// <summary>
        /// The retry count is never reset between the two downloads, so the manifest and CRC
        /// downloads share these three retries.
        /// </summary>
        public const int RetriesBeforeFailure = 3;
        public const float BaseDownloadTimeout = 5.0f;

        ///<summary>
        /// Manifest loaded from the server.
        /// </summary>
        protected AssetBundleManifest m_manifest;

        ///<summary>
        /// Request to load the manifest.
        /// </summary>
        protected AssetBundleRequest m_request;

        ///<summary>
        /// Loading error.
        /// </summary>
        protected AssetBundleLoadErrorCode m_errorCode;

        ///<summary>
        /// Object used to load the asset bundle.
        /// </summary>
        protected UnityWebRequest m_webRequest;

        ///<summary>
        /// Asset bundle that has just been loaded.
        /// </summary>
        protected DownloadHandlerAssetBundle m_downloadHandler;

        ///<summary>
        /// Crc manifest loaded from the server.
        /// </summary>
        protected AssetBundleCrcManifest m_crcManifest;

        /// <summary>
        /// Built once in the constructor with the same random suffix as the manifest URL, and
        /// reused by every CRC retry.
        /// </summary>
        protected string m_crcManifestUrl;

        /// <summary>
        /// False during the manifest download. It turns true when the CRC download starts and never
        /// switches back.
        /// </summary>
        protected bool m_webRequestIsLoadingCrc;

        protected ulong m_previousDownloadedByteCount;

        protected float m_downloadTimeoutTimer;

        protected int m_downloadRetryCount;

        public AssetBundleManagerInitOperation(string url) : base(false)
        {
            // Range's int upper bound is exclusive, so the suffix is always eight digits. A new
            // value per instance gives each init a URL that likely differs from earlier ones.
            string cacheBuster = "?" + UnityEngine.Random.Range(10000000, 99999999);
            string manifestUrl = url + cacheBuster;
            // For example, a url of X yields X.crc.manifest followed by the same question-mark
            // suffix as the manifest URL.
            m_crcManifestUrl = url + ".crc.manifest" + cacheBuster;

            StartWebRequest(manifestUrl);
        }

        /// <summary>
        /// Return manifest whem it has been loaded.
        /// </summary>
        public AssetBundleManifest manifest
        {
            get
            {
                return m_manifest;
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
        /// Return crc manifest whem it has been loaded.
        /// </summary>
        public AssetBundleCrcManifest crcManifest
        {
            get
            {
                return m_crcManifest;
            }
        }

        protected void StartWebRequest(string url)
        {
            // A CRC of 0 disables the CRC check for the manifest bundle. The handler is kept in a
            // field because its assetBundle is read after the request completes, replacing Get's
            // default handler.
            m_downloadHandler = new DownloadHandlerAssetBundle(url, 0);
            m_webRequest = UnityWebRequest.Get(url);
            m_webRequest.downloadHandler = m_downloadHandler;
            m_webRequest.Send();
            m_downloadTimeoutTimer = Time.realtimeSinceStartup;
            m_previousDownloadedByteCount = 0;
        }

        protected void StartCrcWebRequest()
        {
            // Plain Get keeps the default buffer handler, whose data bytes are read once the
            // request is done.
            m_webRequest = UnityWebRequest.Get(m_crcManifestUrl);
            m_webRequest.Send();
            m_downloadTimeoutTimer = Time.realtimeSinceStartup;
            m_previousDownloadedByteCount = 0;
        }

        protected override bool Update()
        {
            // While caching is enabled but not ready, Update returns before touching any request,
            // so no stall retry can fire; the requests themselves keep running.
            if (Caching.enabled)
            {
                if (!Caching.ready)
                {
                    return false;
                }
            }

            if (null != m_webRequest)
            {
                if (m_webRequest.isDone)
                {
                    // Unlike the bundle operations, a failed request is not retried here; only
                    // stalls lead to retries.
                    if (m_webRequest.isError)
                    {
                        m_error = AssetBundleUtility.FormatWebRequestError(m_webRequest);
                        m_errorCode.SetWebRequestError(m_webRequest);
                        m_webRequest.Dispose();
                        m_webRequest = null;
                        m_downloadHandler = null;
                        return true;
                    }

                    if (m_webRequestIsLoadingCrc)
                    {
                        byte[] data = m_webRequest.downloadHandler.data;
                        m_crcManifest = AssetBundleCrcManifest.Create(data);
                        m_webRequest.Dispose();
                        m_webRequest = null;
                        return true;
                    }


                    AssetBundle assetBundle = m_downloadHandler.assetBundle;

                    if (null == assetBundle)
                    {
                        m_error = string.Format("Failed to load AssetBundleManifest Bundle ({0}).", m_webRequest.responseCode);
                        m_errorCode.SetLoadError(m_webRequest);
                        m_webRequest.Dispose();
                        m_webRequest = null;
                        m_downloadHandler = null;
                        return true;
                    }


                    // The request is released, but the manifest bundle stays loaded because its
                    // asset is still being read.
                    m_webRequest.Dispose();
                    m_webRequest = null;
                    m_downloadHandler = null;
                    m_request = assetBundle.LoadAssetAsync<AssetBundleManifest>("AssetBundleManifest");
                }
                else
                {
                    ulong downloadedBytes = m_webRequest.downloadedBytes;

                    if (downloadedBytes <= m_previousDownloadedByteCount)
                    {
                        float realtimeSinceStartup = Time.realtimeSinceStartup;
                        // The limit is 5, 10, 15, then 20 seconds without new bytes, scaled by
                        // retries already used in either download.
                        float timeout = 5.0f * (1 + m_downloadRetryCount);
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
            }

            if (null != m_request)
            {
                if (m_request.isDone)
                {
                    // Load the crc manifest
                    m_manifest = (AssetBundleManifest)(m_request.asset);
                    m_request = null;
                    // The flag is set before the request starts, so later Updates and any retry
                    // treat it as the CRC download.
                    m_webRequestIsLoadingCrc = true;
                    StartCrcWebRequest();
                }

                // Update returns false even after starting the CRC download, so the operation ends
                // only when that request completes.
                return false;
            }

            // Reached only when neither a web request nor an asset request exists, which happens
            // if Update runs again after finishing.
            Debug.LogError("AssetBundleManagerInitOperation.MoveNext called after operation was completed.");
            return true;
        }

        protected bool RetryDownload()
        {
            if (m_downloadRetryCount < RetriesBeforeFailure)
            {
                // In the manifest phase this URL still carries the random suffix, so the retry
                // asks for the same address.
                string url = m_webRequest.url;
                m_webRequest.Abort();
                m_webRequest.Dispose();
                if (m_webRequestIsLoadingCrc)
                {
                    StartCrcWebRequest();
                }
                else
                {
                    StartWebRequest(url);
                }

                m_downloadRetryCount += 1;
                Debug.LogWarning("[Bundle] Retrying download of bundle manifest at '" + url + "':  Try " + m_downloadRetryCount + " of " + RetriesBeforeFailure + ".");

                return true;
            }
            else
            {
                m_webRequest.Abort();
                m_webRequest.Dispose();
                m_webRequest = null;
                m_downloadHandler = null;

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
                m_downloadHandler = null;
            }

            m_request = null;

            m_error = "Cancelled.";
            m_errorCode.SetCancelledError();

            // Unlike the bundle operations, this Cancel sets m_isDone directly through the base,
            // so Update never runs again.
            base.Cancel();
        }
    }
}
