using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
    /// <summary>
    /// The game's asset bundles: Initialize reads the bundle manifest and the crc manifest from the
    /// bundle server, then bundles are loaded by name (with their dependencies), counted, and unloaded
    /// when the last user lets go (or at once when forced). The bundle operations are driven once per
    /// frame by the manager's own object, so callers only wait for isDone.
    /// </summary>
    public class AssetBundleManager : MonoBehaviour
    {
        private static AssetBundleManager s_driver;
        private static AssetBundleManagerInitOperation s_initOperation;
        private static AssetBundleManifest s_manifest;
        private static AssetBundleCrcManifest s_crcManifest;
        private static HashSet<string> s_bundleNames = new HashSet<string>();
        private static string s_languageVariant;

        private static readonly Dictionary<string, AssetBundleLoadOperation> s_bundles = new Dictionary<string, AssetBundleLoadOperation>();
        private static readonly Dictionary<string, int> s_referenceCounts = new Dictionary<string, int>();
        private static readonly List<AssetBundleOperation> s_inProgress = new List<AssetBundleOperation>();

        /// <summary>
        /// Bundle names are appended to it, so it ends with '/'.
        /// </summary>
        public static string baseDownloadingURL { get; private set; }

        /// <summary>
        /// Editor mode that reads assets without bundles; a built client never runs in it.
        /// </summary>
        public static bool simulationMode
        {
            get { return false; }
        }

        /// <summary>
        /// Makes every download check its content against the crc manifest, cached bundles included.
        /// </summary>
        public static bool ForceCrcCheck { get; set; }

        public static bool initialized
        {
            get { return s_manifest != null && s_crcManifest != null; }
        }

        /// <summary>
        /// Starts reading the manifests of the bundles found under url (in the folder of the
        /// platform, where the manifest bundle bears the platform's name).
        /// </summary>
        public static AssetBundleManagerInitOperation Initialize(string url)
        {
            if (s_driver == null)
            {
                var go = new GameObject("AssetBundleManager");
                DontDestroyOnLoad(go);
                s_driver = go.AddComponent<AssetBundleManager>();
            }

            string platform = AssetBundleUtility.GetPlatformName();
            baseDownloadingURL = url.TrimEnd('/') + "/" + platform + "/";
            s_manifest = null;
            s_crcManifest = null;
            s_initOperation = new AssetBundleManagerInitOperation(baseDownloadingURL + platform);
            s_inProgress.Add(s_initOperation);
            return s_initOperation;
        }

        public static string[] GetBundleNames()
        {
            return s_manifest.GetAllAssetBundles();
        }

        public static string[] GetDependencies(string bundleName)
        {
            return s_manifest.GetAllDependencies(RemapVariantName(bundleName));
        }

        /// <summary>
        /// Bundles named without their language part resolve to the one of this language.
        /// </summary>
        public static void SetLanguageVariant(string languageCode)
        {
            s_languageVariant = languageCode.ToLower();
        }

        public static bool AssetBundleIsInCache(string bundleName)
        {
            bundleName = RemapVariantName(bundleName);
            return initialized && Caching.IsVersionCached(baseDownloadingURL + bundleName, s_manifest.GetAssetBundleHash(bundleName));
        }

        /// <summary>
        /// Keeps a cached bundle from expiring although it was not loaded.
        /// </summary>
        public static void MarkAsUsed(string bundleName)
        {
            bundleName = RemapVariantName(bundleName);
            Caching.MarkAsUsed(baseDownloadingURL + bundleName, s_manifest.GetAssetBundleHash(bundleName));
        }

        public static AssetBundle GetAssetBundle(string bundleName)
        {
            AssetBundleLoadOperation operation;
            if (s_bundles.TryGetValue(RemapVariantName(bundleName), out operation) && operation.isDone)
            {
                return operation.assetBundle;
            }
            return null;
        }

        /// <summary>
        /// Loads the bundle, or takes one more reference on it when it is already loaded or loading.
        /// A failed load is not kept: the next call tries again.
        /// </summary>
        public static AssetBundleLoadOperation LoadAssetBundle(string bundleName, bool loadDependencies = true)
        {
            bundleName = RemapVariantName(bundleName);

            AssetBundleLoadOperation operation;
            if (s_bundles.TryGetValue(bundleName, out operation) && operation.error == null)
            {
                s_referenceCounts[bundleName]++;
                if (loadDependencies && !operation.loadDependencies)
                {
                    if (operation.isDone)
                    {
                        operation = new AssetBundleLoadOperation(operation.assetBundle, false, true);
                        s_bundles[bundleName] = operation;
                        Track(operation);
                    }
                    else
                    {
                        operation.SetLoadDependencies();
                    }
                }
                return operation;
            }

            string error = CheckBundle(bundleName);
            if (error != null)
            {
                return new AssetBundleLoadOperation(bundleName, error);
            }

            operation = new AssetBundleLoadOperation(bundleName, s_manifest.GetAssetBundleHash(bundleName), loadDependencies, GetCrc(bundleName));
            s_bundles[bundleName] = operation;
            s_referenceCounts[bundleName] = 1;
            Track(operation);
            return operation;
        }

        /// <summary>
        /// Downloads the bundle into the cache only.
        /// </summary>
        public static AssetBundleCacheOperation CacheAssetBundle(string bundleName)
        {
            bundleName = RemapVariantName(bundleName);
            string error = CheckBundle(bundleName);
            if (error != null)
            {
                return new AssetBundleCacheOperation(bundleName, error);
            }

            var operation = new AssetBundleCacheOperation(bundleName, s_manifest.GetAssetBundleHash(bundleName), GetCrc(bundleName));
            Track(operation);
            return operation;
        }

        /// <summary>
        /// Loads the bundle (one reference, to let go with UnloadAssetBundle) and then the asset.
        /// </summary>
        public static AssetBundleLoadAssetOperation LoadAsset<T>(string bundleName, string assetName) where T : UnityEngine.Object
        {
            var operation = new AssetBundleLoadAssetOperation(assetName, LoadAssetBundle(bundleName, true), typeof(T));
            Track(operation);
            return operation;
        }

        /// <summary>
        /// Loads the bundle (one reference) and then all its assets of that type.
        /// </summary>
        public static AssetBundleLoadAssetOperation LoadAsset(string bundleName, Type assetType)
        {
            var operation = new AssetBundleLoadAssetOperation(LoadAssetBundle(bundleName, true), assetType);
            Track(operation);
            return operation;
        }

        public static AssetBundleLoadAssetOperation LoadAllAssets<T>(string bundleName) where T : UnityEngine.Object
        {
            var operation = new AssetBundleLoadAssetOperation(LoadAssetBundle(bundleName, true), typeof(T));
            Track(operation);
            return operation;
        }

        /// <summary>
        /// Reads an asset of a bundle that is already loaded; null when it is not.
        /// </summary>
        public static T LoadAssetImmediate<T>(string bundleName, string assetName) where T : UnityEngine.Object
        {
            AssetBundle bundle = GetAssetBundle(bundleName);
            if (bundle == null)
            {
                Debug.LogErrorFormat("[Bundle] Cannot load '{0}': bundle '{1}' is not loaded.", assetName, bundleName);
                return null;
            }
            return bundle.LoadAsset<T>(assetName);
        }

        public static T[] LoadAllAssetsImmediate<T>(string bundleName) where T : UnityEngine.Object
        {
            AssetBundle bundle = GetAssetBundle(bundleName);
            if (bundle == null)
            {
                Debug.LogErrorFormat("[Bundle] Cannot load assets: bundle '{0}' is not loaded.", bundleName);
                return new T[0];
            }
            return bundle.LoadAllAssets<T>();
        }

        /// <summary>
        /// Lets go of one reference; the bundle is unloaded with the last one, or at once when force
        /// is set. unloadAllLoadedObjects also destroys what was loaded from it.
        /// </summary>
        public static void UnloadAssetBundle(string bundleName, bool unloadAllLoadedObjects = false, bool force = false)
        {
            bundleName = RemapVariantName(bundleName);
            AssetBundleLoadOperation operation;
            if (!s_bundles.TryGetValue(bundleName, out operation))
            {
                return;
            }

            int count = s_referenceCounts[bundleName] - 1;
            if (count > 0 && !force)
            {
                s_referenceCounts[bundleName] = count;
                return;
            }

            s_bundles.Remove(bundleName);
            s_referenceCounts.Remove(bundleName);
            Unload(operation, unloadAllLoadedObjects);
        }

        public static void UnloadAllAssetBundles()
        {
            foreach (AssetBundleLoadOperation operation in s_bundles.Values)
            {
                Unload(operation, true);
            }
            s_bundles.Clear();
            s_referenceCounts.Clear();
        }

        private static void Unload(AssetBundleLoadOperation operation, bool unloadAllLoadedObjects)
        {
            if (!operation.isDone)
            {
                operation.Cancel();
                s_inProgress.Remove(operation);
            }
            if (operation.assetBundle != null)
            {
                operation.assetBundle.Unload(unloadAllLoadedObjects);
            }
        }

        private static void Track(AssetBundleOperation operation)
        {
            if (!operation.isDone)
            {
                s_inProgress.Add(operation);
            }
        }

        private static string CheckBundle(string bundleName)
        {
            if (!initialized)
            {
                return "AssetBundleManager is not initialized.";
            }
            if (!s_bundleNames.Contains(bundleName))
            {
                return string.Format("There is no AssetBundle named '{0}'.", bundleName);
            }
            return null;
        }

        /// <summary>
        /// The content is checked when the bundle is downloaded, and for cached ones only when forced.
        /// </summary>
        private static uint GetCrc(string bundleName)
        {
            return ForceCrcCheck || !AssetBundleIsInCache(bundleName) ? s_crcManifest.GetCrcForBundleNamed(bundleName) : 0;
        }

        private static string RemapVariantName(string bundleName)
        {
            if (s_languageVariant != null && !s_bundleNames.Contains(bundleName) && s_bundleNames.Contains(bundleName + "." + s_languageVariant))
            {
                return bundleName + "." + s_languageVariant;
            }
            return bundleName;
        }

        protected void Update()
        {
            // Operations may start others (dependencies) while running.
            for (int i = 0; i < s_inProgress.Count;)
            {
                AssetBundleOperation operation = s_inProgress[i];
                if (operation.MoveNext())
                {
                    i++;
                    continue;
                }

                s_inProgress.RemoveAt(i);
                if (operation == s_initOperation)
                {
                    s_initOperation = null;
                    if (operation.error == null)
                    {
                        s_manifest = ((AssetBundleManagerInitOperation)operation).manifest;
                        s_crcManifest = ((AssetBundleManagerInitOperation)operation).crcManifest;
                        s_bundleNames = new HashSet<string>(s_manifest.GetAllAssetBundles());
                    }
                }
            }
        }
    }
}
