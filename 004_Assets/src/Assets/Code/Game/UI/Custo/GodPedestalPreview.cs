/*
 * Shows a god, a pedestal and a trophy together in the UI, loading the pedestal and trophy sprites
 * from the "customisations" asset bundle. Loading runs as coroutines started on the game singleton
 * rather than on this component. Each public entry point stops its own previous run before
 * starting a new one, so a newer request replaces an older one of the same kind. setInfo chains
 * god, pedestal and trophy loading in that order, then reports completion through IsLoaded and the
 * callback. A grayscale material copy shared by the three images handles dimming, and an Animator
 * fetched on first use plays the transition animations.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Action = System.Action;
using Customisation = Assets.Code.Game.Datas.Customisation;

namespace Assets.Code.Game.UI.Custo
{
    public class GodPedestalPreview : MonoBehaviour
    {
        [SerializeField] private UISpriteRenderer m_godImage;

        [SerializeField]
        [FormerlySerializedAs(
            "m_pedesalImage")]
        private UISpriteRenderer m_pedestalImage;

        [SerializeField]
        private UISpriteRenderer m_trophyImage;
        [SerializeField]
        private GameObject m_trophyTextContainer;
        [SerializeField]
        private Text m_trophyText;
        /// <summary>
        /// Template copied once by setGrayscale, which writes the "_factor" float on the copy.
        /// </summary>
        [SerializeField]
        private Material m_grayscaleMaterialPrefab;
        /// <summary>
        /// Tint applied to all three images while grayscale is on; white is used otherwise.
        /// </summary>
        [SerializeField]
        private Color m_greyColor;
        /// <summary>
        /// The trophy text container is shown only when this flag is set and a Text is also
        /// assigned.
        /// </summary>
        [SerializeField]
        private bool m_displayTrophyText;

        /// <summary>
        /// Non-null while a setInfo load is running; setInfosCoroutine clears it when it completes,
        /// and IsLoaded reads it.
        /// </summary>
        private Coroutine m_setInfoCoroutine;
        private Coroutine m_updatePedestalCoroutine;
        private Coroutine m_updateTrophyCoroutine;
        /// <summary>
        /// Per-instance copy of the grayscale prefab, created on first use and destroyed in
        /// OnDestroy.
        /// </summary>
        private Material m_greyScaleMaterial;
        private Animator m_animator;

        /// <summary>
        /// Looks up the Animator on this object at first access and caches it for later calls.
        /// </summary>
        private Animator Animator
        {
            get
            {
                if (m_animator == null)
                {
                    m_animator = GetComponent<Animator>();
                }

                return m_animator;
            }
        }

        /// <summary>
        /// True once the latest setInfo chain has finished, and also before any setInfo call.
        /// </summary>
        public bool IsLoaded
        {
            get { return m_setInfoCoroutine == null; }
        }

        /// <summary>
        /// The coroutines run on the game singleton, so they would outlive this object; they are
        /// stopped here before the images they write to go away. The material copy is released
        /// because it was created at runtime.
        /// </summary>
        private void OnDestroy()
        {
            StopLoadingCoroutine(m_setInfoCoroutine);
            StopLoadingCoroutine(m_updateTrophyCoroutine);
            StopLoadingCoroutine(m_updatePedestalCoroutine);
            if (m_greyScaleMaterial != null)
            {
                Destroy(m_greyScaleMaterial);
            }
        }

        /// <summary>
        /// The first call copies the prefab material and assigns that one copy to all three images,
        /// so later calls only change the colour and the shared "_factor" value. A true value gives
        /// factor 1 with the grey tint; false gives factor 0 with white.
        /// </summary>
        public void setGrayscale(bool value)
        {
            if (m_greyScaleMaterial == null)
            {
                m_greyScaleMaterial = new Material(m_grayscaleMaterialPrefab);
                m_trophyImage.material = m_greyScaleMaterial;
                m_pedestalImage.material = m_greyScaleMaterial;
                m_godImage.material = m_greyScaleMaterial;
            }

            var color = value ? m_greyColor : Color.white;
            m_trophyImage.color = color;
            m_pedestalImage.color = color;
            m_godImage.color = color;
            var factorId = Shader.PropertyToID("_factor");
            var factor = value ? 1f : 0f;
            m_trophyImage.material.SetFloat(factorId, factor);
            m_pedestalImage.material.SetFloat(factorId, factor);
            m_godImage.material.SetFloat(factorId, factor);
        }

        public void setInfo(God god,
            Customisation.PedestalCustomisation pedestal,
            Customisation.TrophyCustomisation trophy,
            Action OnFinished)
        {
            // Stopping first keeps only the latest request running, so two quick calls cannot
            // finish out of order and leave the older customisation on screen.
            StopLoadingCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = StartLoadingCoroutine(setInfosCoroutine(god, pedestal, trophy, OnFinished));
        }

        public void setInfo(Customisation.PedestalCustomisation pedestal, Customisation.TrophyCustomisation trophy,
            Action OnFinished)
        {
            StopLoadingCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = StartLoadingCoroutine(setInfosCoroutine(pedestal, trophy, OnFinished));
        }

        /// <summary>
        /// Reloads only the pedestal sprite, independently of any setInfo chain that is running.
        /// </summary>
        public void updatePedestal(Customisation.PedestalCustomisation pedestal)
        {
            StopLoadingCoroutine(m_updatePedestalCoroutine);
            m_updatePedestalCoroutine = StartLoadingCoroutine(loadPedestalIllu(pedestal));
        }

        public void updateTrophy(Customisation.TrophyCustomisation trophy)
        {
            StopLoadingCoroutine(m_updateTrophyCoroutine);
            m_updateTrophyCoroutine = StartLoadingCoroutine(loadTrophyIllu(trophy));
        }

        /// <summary>
        /// A null sprite is ignored, which leaves whatever god image was shown before.
        /// </summary>
        private void setGodIllu(Sprite sprite)
        {
            if (null != sprite)
            {
                m_godImage.gameObject.SetActive(true);
                m_godImage.sprite = sprite;
                m_godImage.SetNativeSize();
            }
        }


        /// <summary>
        /// Loads the pedestal, then the trophy. Once both finish it clears the in-flight handle
        /// before invoking the callback, so IsLoaded is already true inside the callback.
        /// </summary>
        public IEnumerator setInfosCoroutine(Customisation.PedestalCustomisation pedestal,
            Customisation.TrophyCustomisation trophy, Action OnFinished = null)
        {
            yield return loadPedestalIllu(pedestal);
            yield return loadTrophyIllu(trophy);
            m_setInfoCoroutine = null;
            OnFinished.SafeInvoke();
        }


        public IEnumerator setInfosCoroutine(God god,
            Customisation.PedestalCustomisation pedestal,
            Customisation.TrophyCustomisation trophy,
            Action OnFinished = null)
        {
            // Indexes the dictionary directly, so the god must have an entry.
            var godDataUi = GameSingleton.Instance.GodUIAssetDictionnary[god];
            // The mobile UI uses the medallion art and other layouts use the preview art; both
            // pass the sprite to setGodIllu.
            if (PlayerPreferences.UseMobileUI)
            {
                yield return godDataUi.LoadGodMedallion(setGodIllu);
            }
            else
            {
                yield return godDataUi.LoadGodPreview(setGodIllu);
            }

            yield return loadPedestalIllu(pedestal);
            yield return loadTrophyIllu(trophy);
            m_setInfoCoroutine = null;
            OnFinished.SafeInvoke();
        }


        private IEnumerator loadPedestalIllu(Customisation.PedestalCustomisation pedestal)
        {
            // A null pedestal leaves the current pedestal image untouched, while a pedestal
            // without a sprite path shows the image with no sprite.
            if (pedestal == null) yield break;
            var spritePath = pedestal.previewSpritePath;
            if (spritePath == null)
            {
                m_pedestalImage.gameObject.SetActive(true);
                m_pedestalImage.sprite = null;
                yield break;
            }

            // Waits frame by frame for the bundle, loads synchronously from it, then unloads it,
            // so each call pairs one load with one unload.
            var assetBundleLoadOp = AssetBundleManager.LoadAssetBundle("customisations", true);
            while (!assetBundleLoadOp.isDone)
            {
                yield return null;
            }

            var pedestalSprite = spritePath.LoadImmediate("customisations");
            // The pedestal sprite is resized to its native dimensions; a missing sprite still
            // shows an empty image.
            if (null != pedestalSprite)
            {
                m_pedestalImage.gameObject.SetActive(true);
                m_pedestalImage.sprite = pedestalSprite;
                m_pedestalImage.SetNativeSize();
            }
            else
            {
                m_pedestalImage.gameObject.SetActive(true);
                m_pedestalImage.sprite = null;
            }

            AssetBundleManager.UnloadAssetBundle("customisations", false, true);
        }

        private IEnumerator loadTrophyIllu(Customisation.TrophyCustomisation trophy)
        {
            // Unlike the pedestal, a null trophy hides the trophy image instead of leaving it as
            // it was.
            m_trophyImage.gameObject.SetActive(trophy != null);
            if (trophy == null) yield break;
            var spritePath = trophy.previewSpritePath;
            if (spritePath == null)
            {
                m_trophyImage.gameObject.SetActive(true);
                m_trophyImage.sprite = null;
                yield break;
            }

            var assetBundleLoadOp = AssetBundleManager.LoadAssetBundle("customisations", true);
            while (!assetBundleLoadOp.isDone)
            {
                yield return null;
            }

            var sprite = spritePath.LoadImmediate("customisations");
            // The trophy sprite keeps the image's laid-out size, since SetNativeSize is not called
            // here.
            if (null != sprite)
            {
                m_trophyImage.gameObject.SetActive(true);
                m_trophyImage.sprite = sprite;
            }
            else
            {
                m_trophyImage.gameObject.SetActive(true);
                m_trophyImage.sprite = null;
            }

            // The container needs both the display flag and an assigned Text to be visible, while
            // the text is filled whenever a Text is assigned.
            if (m_trophyTextContainer)
            {
                m_trophyTextContainer.SetActive(m_displayTrophyText && m_trophyText);
            }

            if (m_trophyText)
            {
                m_trophyText.text = trophy.GetDisplayText(null);
            }

            AssetBundleManager.UnloadAssetBundle("customisations", false, true);
        }

        /// <summary>
        /// Started on the singleton, so the coroutine does not depend on this object staying
        /// active.
        /// </summary>
        private Coroutine StartLoadingCoroutine(IEnumerator routine)
        {
            return GameSingleton.Instance.StartCoroutine(routine);
        }

        /// <summary>
        /// Accepts null handles, so callers can pass a field that was never set.
        /// </summary>
        private void StopLoadingCoroutine(Coroutine coroutine)
        {
            if (coroutine != null)
            {
                GameSingleton.Instance.StopCoroutine(coroutine);
                coroutine = null;
            }
        }

        /// <summary>
        /// Each animation restarts from its first frame on the base layer, even when it is already
        /// playing.
        /// </summary>
        public void BeforeSwitch()
        {
            Animator.Play("BeforeSwitch", 0, 0f);
        }

        public void Switch()
        {
            Animator.Play("Switch", 0, 0f);
        }

        public void Close()
        {
            Animator.Play("Close", 0, 0f);
        }
    }
}
