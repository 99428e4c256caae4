/*
 * Shows one side's god portrait. Init looks up the god's GodDialogAsset, places the portrait
 * prefab under m_godContainer and swaps in the asset's animator controller. OpenGod fires the open
 * or close trigger after a delay. Overlay returns a controller at once and loads the chosen
 * overlay prefab in a coroutine. The loaded prefab is placed under m_overlayContainer and its
 * GodOverlay is handed to the controller.
 */
using Assets.Art.UI.NewUI.Code.Tuto;
using com.pelnerix.omg.data;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.UI.GodDialogs
{
    public class SubGod : MonoBehaviour {
        [SerializeField] protected Animator m_animator;

        [SerializeField] protected GameObject m_godContainer;
        [SerializeField] protected GameObject m_overlayContainer;

        private static readonly int OPEN_GOD = Animator.StringToHash("OpenGod");
        private static readonly int CLOSE_GOD = Animator.StringToHash("CloseGod");

        private string m_nextDialog;

        /// <summary>
        /// Set only by Init with a real god; Overlay uses it to find the asset.
        /// </summary>
        private God m_god;

        /// <summary>
        /// God.None or a missing asset leaves the portrait empty. The controller is swapped only
        /// after the sprite has loaded.
        /// </summary>
        public IEnumerator Init(God god) {
            if (god == God.None)
                yield break;
            m_god = god;
            GodDialogAsset asset = OmgMain.GodDialogsDictionary.GetAssets(god);
            if (asset == null)
                yield break;
            yield return asset.LoadSpritePrefab(o => AddToParent(m_godContainer, o));
            m_animator.runtimeAnimatorController = asset.AnimationOverride;
        }

        /// <summary>
        /// Restores the prefab's name, dropping the "(Clone)" suffix Instantiate adds. Passing
        /// false to SetParent keeps the prefab's local layout under the container.
        /// </summary>
        private GameObject AddToParent(GameObject container, GameObject child) {
            GameObject newObject = Instantiate(child);
            newObject.name = child.name;
            newObject.transform.SetParent(container.transform, false);
            return newObject;
        }

        /// <summary>
        /// Each call starts its own coroutine, so OpenGod(true, 0.5) followed by OpenGod(false, 0)
        /// fires the close trigger first.
        /// </summary>
        public void OpenGod(bool open, float delay) {
            StartCoroutine(OpenGodCoroutine(open, delay));
        }

        private IEnumerator OpenGodCoroutine(bool open, float delay) {
            yield return new WaitForSeconds(delay);
            m_animator.SetTrigger(open ? OPEN_GOD : CLOSE_GOD);
        }

        public GodOverlayController Overlay(Assets.Art.UI.NewUI.Code.Tuto.GodDialogs.OverlayAnim anim) {
            GodOverlayController controller = new GodOverlayController();
            StartCoroutine(OverlayCoroutine(anim, controller));
            return controller;
        }

        /// <summary>
        /// With no asset, the controller never gets an overlay, so AnimationFinished stays false.
        /// The switch has one case for each of the four enum values.
        /// </summary>
        private IEnumerator OverlayCoroutine(Assets.Art.UI.NewUI.Code.Tuto.GodDialogs.OverlayAnim anim, GodOverlayController controller) {
            GodDialogAsset asset = OmgMain.GodDialogsDictionary.GetAssets(m_god);
            if (asset == null)
                yield break;
            switch (anim) {
                case Assets.Art.UI.NewUI.Code.Tuto.GodDialogs.OverlayAnim.Taunt:
                    yield return asset.LoadTauntOverlay(o => SetupOverlay(o, controller));
                    break;
                case Assets.Art.UI.NewUI.Code.Tuto.GodDialogs.OverlayAnim.Awkward:
                    yield return asset.LoadAwkwardOverlay(o => SetupOverlay(o, controller));
                    break;
                case Assets.Art.UI.NewUI.Code.Tuto.GodDialogs.OverlayAnim.Angry:
                    yield return asset.LoadAngryOverlay(o => SetupOverlay(o, controller));
                    break;
                case Assets.Art.UI.NewUI.Code.Tuto.GodDialogs.OverlayAnim.Cry:
                    yield return asset.LoadCryOverlay(o => SetupOverlay(o, controller));
                    break;
            }
        }

        /// <summary>
        /// A null prefab leaves the controller untouched. If the instance has no GodOverlay,
        /// SetGodOverlay gets null and marks the animation finished.
        /// </summary>
        private void SetupOverlay(GameObject go, GodOverlayController controller) {
            if (go == null)
                return;
            GameObject newObject = AddToParent(m_overlayContainer, go);
            GodOverlay overlay = newObject.GetComponentInChildren<GodOverlay>();
            controller.SetGodOverlay(overlay);
        }
    }
}
