/*
 * Turns game content names into asset bundle names and loads one bundle at a time through a
 * coroutine, calling back once it is ready and then unloading it. Most name helpers add a folder
 * prefix to a lowercased name. Card, summon and spell bundles instead pick a numbered bucket from
 * the first character of the name. The file also maps the running platform to name strings and
 * formats web request errors. The serializable AssetPath subclasses fix an asset type for each
 * kind of path so Unity can store them as fields.
 */
using System.Collections;
using System.IO;
using GAF.Assets;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Networking;

namespace com.pelnerix.omg.bundle
{
    public static class AssetBundleUtility
    {
        public const string AudioConfiguration = "data/audio";
        public const string BinBundleName = "data/bin";
        public const string CardDataBundle = "data/cards";
        public const string CustomisationDataBundle = "data/customisations";
        public const string GodsDataBundle = "data/gods";
        public const string DungeonDataBundle = "data/dungeons";
        public const string QuestBundleName = "data/quests";
        public const string TutoDataBundleName = "data/tutorial";
        public const string BoostersBundleName = "boosters";
        public const string CustomisationBundle = "customisations";
        public const string GodsUiBundleName = "ui/gods";
        public const string OfferingsUiBundleName = "ui/offerings";
        public const string QuestTextureBundleName = "ui/quests";
        public const string OfferingBookTextureBundleName = "offerings/book";
        public const string OfferingVideoTextureBundleName = "offerings/video";
        public const string OfferingStoryTextureBundleName = "offerings/story";
        public const string OfferingPuzzleTextureBundleName = "offerings/puzzle";
        public const string OfferingRewardTextureBundleName = "offerings/rewards";
        public const string LanguageBundlePrefix = "localized/language.";
        public const string MatchPrefabFactories = "factories/match_prefab_factories";
        public const string PrefabFactories = "factories/prefab_factories";

        /// <summary>
        /// The coroutine runs on the given behaviour, so Unity stops it if that behaviour's
        /// GameObject is destroyed or deactivated. The returned Coroutine lets callers yield on it
        /// or stop it.
        /// </summary>
        public static Coroutine LoadBundle(MonoBehaviour coroutineContext, string bundleName, System.Action onBundleReady)
        {
            return coroutineContext.StartCoroutine(_LoadBundle(bundleName, onBundleReady));
        }

        static IEnumerator _LoadBundle(string bundleName, System.Action onBundleReady)
        {
            AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
            // Polls once per frame until the load operation reports completion.
            while (!bundleLoadOp.isDone)
            {
                yield return null;
            }

            // On error the callback is never invoked, so anything waiting on it learns of the
            // failure only through this log.
            if (!string.IsNullOrEmpty(bundleLoadOp.error))
            {
                Debug.LogErrorFormat("[Bundle] Could not load the AssetBundle named '{0}': {1}", bundleName, bundleLoadOp.error);
            }
            else
            {
                // The callback runs before the unload call, so any work that needs the bundle
                // belongs inside the callback rather than in a later frame.
                onBundleReady();
                AssetBundleManager.UnloadAssetBundle(bundleName, false, true);
            }
        }

        public static string GetLanguageBundleName(string language)
        {
            // For example "EN" gives "localized/language.en".
            return LanguageBundlePrefix + language.ToLower();
        }

        public static string GetTradingCardAssetsBundleName(string name)
        {
            // Strips folders and extension so that only the bare name's first character picks the
            // bucket.
            name = Path.GetFileNameWithoutExtension(name);
            // The char is used as a number, giving ten buckets. For example "Axe.png" becomes
            // "Axe", and 'A' (65) % 10 = 5 gives "cards/5". An empty name throws here.
            return "cards/" + name[0] % 10;
        }

        public static string GetSummonBundleName(string name)
        {
            name = Path.GetFileNameWithoutExtension(name);
            // Same scheme with twenty buckets: 'A' (65) % 20 = 5 gives "summons/5", and 'Z' (90) %
            // 20 = 10 gives "summons/10".
            return "summons/" + name[0] % 20;
        }

        public static string GetAoeBundleName(AoeType aoeType)
        {
            return "aoes/" + aoeType.ToString().ToLower();
        }

        public static string GetSpellBundleName(string name)
        {
            // No path stripping here, so a name with a folder prefix is bucketed by the folder's
            // first character. For example 'F' (70) % 10 = 0 gives "spells/0".
            return "spells/" + name[0] % 10;
        }

        public static string GetGodAssetsBundleName(string godName)
        {
            return "gods/" + godName.ToLower();
        }

        public static string GetGodAssetsBundleName(God god)
        {
            // Lowercases the enum member name, so it yields the same bundle as the string overload
            // given that name.
            return "gods/" + god.ToString().ToLower();
        }

        public static string GetEnvironmentBundleName(string environmentName)
        {
            return "environments/" + environmentName.ToLower();
        }

        public static string GetUIMenuPrefabBundleName(string menuName)
        {
            // Only the part before the first underscore names the bundle. For example "Shop_Main"
            // gives "ui/menus/shop". A leading underscore (index 0) or no underscore (-1) keeps
            // the whole name.
            var indexOfUnderscore = menuName.IndexOf('_');
            if (indexOfUnderscore > 0) 
            {
                return "ui/menus/" + menuName.Substring(0, indexOfUnderscore).ToLower();
            }

            return "ui/menus/" + menuName.ToLower();
        }

        public static string GetDungeonBundleName(string name)
        {
            return "dungeons/" + name.ToLower();
        }

        public static string GetPlatformGroupName()
        {
            // Groups the desktop players under one name. The editor, WebGL and any other platform
            // return null, so callers must handle null.
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    return "android";

                case RuntimePlatform.IPhonePlayer:
                    return "ios";

                case RuntimePlatform.LinuxPlayer:
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.WindowsPlayer:
                    return "standalone";

                default:
                    return null;
            }
        }
        public static string GetPlatformName()
        {
            // Unlike the group name, WebGL is mapped here. Editor platforms still return null.
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    return "Android";

                case RuntimePlatform.IPhonePlayer:
                    return "iOS";

                case RuntimePlatform.WebGLPlayer:
                    return "WebGL";

                case RuntimePlatform.WindowsPlayer:
                    return "Windows";

                case RuntimePlatform.OSXPlayer:
                    return "OSX";

                case RuntimePlatform.LinuxPlayer:
                    return "Linux";

                default:
                    return null;
            }
        }

        public static string FormatWebRequestError(UnityWebRequest webRequest)
        {
            return string.Format("WebRequest error {0}: {1}", webRequest.responseCode, webRequest.error);
        }
    }

    [System.Serializable]
    public class GAFAnimationPath : AssetPath<GAFAnimationAsset>
    {
    }

    [System.Serializable]
    public class SpritePath : AssetPath<Sprite>
    {
    }

    [System.Serializable]
    public class MaterialPath : AssetPath<Material>
    {
    }

    [System.Serializable]
    public class TexturePath : AssetPath<Texture>
    {
    }

    [System.Serializable]
    public class ScriptSequencePath : AssetPath<ScriptSequence>
    {
    }

    [System.Serializable]
    public class DofusDefinitionPath : AssetPath<DofusDefinition>
    {
    }

    [System.Serializable]
    public class ScriptableObjectPath : AssetPath<ScriptableObject>
    {
    }

    [System.Serializable]
    public class PrefabPath : AssetPath<GameObject>
    {
        /// <summary>
        /// Returns null when the prefab load yields nothing, instead of throwing. Otherwise it
        /// returns the T component found on the root object, which is null if the root has none.
        /// </summary>
        public T LoadImmediate<T>(string bundle) where T : Component
        {
            var go = LoadImmediate(bundle);
            return null == go ? null : go.GetComponent<T>();
        }
    }
}
