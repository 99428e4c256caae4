/*
 * Shows a preview image for a customisation, and only the pedestal type is handled. The pedestal's
 * sprite is loaded from the customisations asset bundle in a coroutine. The image is always shown,
 * with an empty sprite when there is no path or no sprite, and the bundle is unloaded afterwards.
 */
using System.Collections;
using Assets.Code.Game.Datas.Customisation;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class CustomisationSubArticle : MonoBehaviour {
  [SerializeField] [Header("Elements")] protected Image m_image;

  public void Init(Customisation customisation) {
    var customisationType = customisation.GetCustomType();
    switch (customisationType) {
      case CustomisationType.Pedestal: {
        // The as-cast gives null for a non-pedestal object, and the coroutine then stops at once.
        var pedestal = customisation as PedestalCustomisation;
        StartCoroutine(LoadPedestalIllu(pedestal));
        break;
      }
    }
  }

  private IEnumerator LoadPedestalIllu(PedestalCustomisation pedestal) {
    if (pedestal == null) yield break;

    SpritePath spritePath = pedestal.previewSpritePath;
    // A missing preview path still shows the Image, with no sprite.
    if (spritePath == null) {
      m_image.gameObject.SetActive(true);
      m_image.sprite = null;
      yield break;
    }

    AssetBundleLoadOperation assetBundleLoadOp = AssetBundleManager.LoadAssetBundle("customisations", true);
    while (!assetBundleLoadOp.isDone) yield return null;
    Sprite pedestalSprite = spritePath.LoadImmediate("customisations");
    if (null != pedestalSprite) {
      m_image.gameObject.SetActive(true);
      m_image.sprite = pedestalSprite;
    } else {
      m_image.gameObject.SetActive(true);
      m_image.sprite = null;
    }

    // Called after the sprite has been assigned, whether or not the load succeeded.
    AssetBundleManager.UnloadAssetBundle("customisations", false, true);
  }
}
