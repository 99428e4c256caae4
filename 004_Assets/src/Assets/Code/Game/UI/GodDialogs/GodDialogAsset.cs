/*
 * A per-god asset that holds paths to loadable prefabs and an animator override controller. The
 * prefabs are the portrait sprite, four reaction overlays and the two text cartouches. All seven
 * Load methods follow one pattern. Each starts a load from the "ui/gods" bundle through
 * PrefabPath.Load, yields until the operation is done, then hands the loaded object as a
 * GameObject to onComplete. SubGod and SubGodDialog get the asset for a god from
 * OmgMain.GodDialogsDictionary.GetAssets and run these loaders as nested coroutines.
 */
using UnityEngine;
using com.pelnerix.omg.data;
using System.Collections;
using com.pelnerix.omg.bundle;
using System;

namespace Assets.Code.Game.UI.GodDialogs
{
    /// <summary>
    /// Lets instances be created from the editor's Assets &gt; Create menu.
    /// </summary>
    [CreateAssetMenu]
    public class GodDialogAsset : ScriptableObject {
        /// <summary>
        /// The god this asset describes.
        /// </summary>
        [SerializeField] private God m_god;
        [SerializeField] private PrefabPath m_godSpritePrefab;

        /// <summary>
        /// One overlay prefab for each GodDialogs.OverlayAnim value.
        /// </summary>
        [SerializeField] private PrefabPath m_awkwardOverlay;
        [SerializeField] private PrefabPath m_tauntOverlay;
        [SerializeField] private PrefabPath m_angryOverlay;
        [SerializeField] private PrefabPath m_cryOverlay;

        /// <summary>
        /// Assigned as runtimeAnimatorController to both the SubGod and the SubGodDialog animators
        /// of this god.
        /// </summary>
        [SerializeField] private AnimatorOverrideController m_overrideController;

        /// <summary>
        /// Decoration prefabs that SubGodDialog places into its top and bottom cartouche
        /// containers.
        /// </summary>
        [SerializeField] private PrefabPath m_textTopCartouche;
        [SerializeField] private PrefabPath m_textBottomCartouche;

        public God God {
            get { return m_god; }
        }

        public AnimatorOverrideController AnimationOverride {
            get { return m_overrideController; }
        }

        /// <summary>
        /// Yields the operation itself each pass until isDone. With no onComplete the asset still
        /// loads, but the result is dropped.
        /// </summary>
        public IEnumerator LoadSpritePrefab(Action<GameObject> onComplete = null) {
            AssetBundleLoadAssetOperation assetLoadOp = m_godSpritePrefab.Load("ui/gods");
            while (!assetLoadOp.isDone) {
                yield return assetLoadOp;
            }
            if (onComplete != null) {
                onComplete(assetLoadOp.GetAsset<GameObject>());
            }
        }

        /// <summary>
        /// Same pattern as LoadSpritePrefab, for the Awkward overlay.
        /// </summary>
        public IEnumerator LoadAwkwardOverlay(Action<GameObject> onComplete = null) {
            AssetBundleLoadAssetOperation assetLoadOp = m_awkwardOverlay.Load("ui/gods");
            while (!assetLoadOp.isDone) {
                yield return assetLoadOp;
            }
            if (onComplete != null) {
                onComplete(assetLoadOp.GetAsset<GameObject>());
            }
        }

        /// <summary>
        /// Same pattern, for the Taunt overlay.
        /// </summary>
        public IEnumerator LoadTauntOverlay(Action<GameObject> onComplete = null) {
            AssetBundleLoadAssetOperation assetLoadOp = m_tauntOverlay.Load("ui/gods");
            while (!assetLoadOp.isDone) {
                yield return assetLoadOp;
            }
            if (onComplete != null) {
                onComplete(assetLoadOp.GetAsset<GameObject>());
            }
        }

        /// <summary>
        /// Same pattern, for the Angry overlay.
        /// </summary>
        public IEnumerator LoadAngryOverlay(Action<GameObject> onComplete = null) {
            AssetBundleLoadAssetOperation assetLoadOp = m_angryOverlay.Load("ui/gods");
            while (!assetLoadOp.isDone) {
                yield return assetLoadOp;
            }
            if (onComplete != null) {
                onComplete(assetLoadOp.GetAsset<GameObject>());
            }
        }

        /// <summary>
        /// Same pattern, for the Cry overlay.
        /// </summary>
        public IEnumerator LoadCryOverlay(Action<GameObject> onComplete = null) {
            AssetBundleLoadAssetOperation assetLoadOp = m_cryOverlay.Load("ui/gods");
            while (!assetLoadOp.isDone) {
                yield return assetLoadOp;
            }
            if (onComplete != null) {
                onComplete(assetLoadOp.GetAsset<GameObject>());
            }
        }

        /// <summary>
        /// Same pattern, for the top cartouche.
        /// </summary>
        public IEnumerator LoadTopCartouche(Action<GameObject> onComplete = null) {
            AssetBundleLoadAssetOperation assetLoadOp = m_textTopCartouche.Load("ui/gods");
            while (!assetLoadOp.isDone) {
                yield return assetLoadOp;
            }
            if (onComplete != null) {
                onComplete(assetLoadOp.GetAsset<GameObject>());
            }
        }

        /// <summary>
        /// Same pattern, for the bottom cartouche.
        /// </summary>
        public IEnumerator LoadBottomCartouche(Action<GameObject> onComplete = null) {
            AssetBundleLoadAssetOperation assetLoadOp = m_textBottomCartouche.Load("ui/gods");
            while (!assetLoadOp.isDone) {
                yield return assetLoadOp;
            }
            if (onComplete != null) {
                onComplete(assetLoadOp.GetAsset<GameObject>());
            }
        }
    }
}
