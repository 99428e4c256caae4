using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts the image of its key, from the current language's bundle, on the Image beside it; keeps
/// the sprite it has while no language is loaded.
/// </summary>
[RequireComponent(typeof(Image))]
public class SpriteTranslator : MonoBehaviour
{
    [SerializeField]
    private i18nImageKey m_key;

    private void Start()
    {
        Refresh();
    }

    public void Refresh()
    {
        Sprite sprite = GameSingleton.i18nLoad<Sprite>(m_key);
        if (sprite != null)
        {
            GetComponent<Image>().sprite = sprite;
        }
    }
}
