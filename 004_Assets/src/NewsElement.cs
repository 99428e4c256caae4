/*
 * Shows one news or changelog entry. Either setInfo overload fills the title, a "category - date"
 * or "type - date" line, and an optional description and link, then asks HttpImageManager for the
 * illustration, passing itself as the receiver so the texture comes back through
 * OnImageRequestResponse. The link button hands the stored url to OnLinkClick subscribers.
 */
using Assets.Code.Core;
using Assets.Code.Core.Haapi.helpers;
using Assets.Code.Core.Haapi.model.Cms;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class NewsElement : MonoBehaviour, IHttpImageReceiver
{
    [SerializeField]
    private RawImage m_imageIllu;
    [SerializeField]
    private Image m_imageBorder;
    [SerializeField]
    private Text m_title;
    [SerializeField]
    private Text m_info;
    [SerializeField]
    private Text m_description;
    [SerializeField]
    private Text m_link;
    [SerializeField]
    private Button m_linkButton;
    [SerializeField]
    private GameObject m_linkLayout;

    private string m_url;

    public System.Action<string> OnLinkClick;

    private void Start()
    {
        // The lambda reads m_url when clicked, so it always uses the url from the latest setInfo
        // call, not the one present at Start.
        m_linkButton.onClick.AddListener(() => { OnLinkClick.SafeInvoke(m_url); });
    }

    public void setInfo(Item item)
    {
        setImage(item.image_url);
        m_title.text = item.name;
        m_info.text = item.category + " - " + item.date;
        m_description.text = item.DecodeBaseLine;
        m_description.gameObject.SetActive(!string.IsNullOrEmpty(item.DecodeBaseLine));
        m_url = item.url;
        m_linkLayout.gameObject.SetActive(!string.IsNullOrEmpty(item.url));
    }

    public void setInfo(New news)
    {
        setImage(news.image_url);
        m_title.text = news.title;
        m_info.text = news.type + " - " + news.date;
        m_description.text = news.sub_title;
        m_description.gameObject.SetActive(!string.IsNullOrEmpty(news.sub_title));
        m_url = news.url;
        m_linkLayout.gameObject.SetActive(!string.IsNullOrEmpty(news.url));
    }

    private void setImage(string url)
    {
        // The picture is cleared and made fully transparent before each request, so a reused
        // element never shows the previous entry's image while the new one loads.
        m_imageIllu.texture = null;
        m_imageIllu.color = Color.clear;
        HttpImageManager.Instance.GetTexture(ResourcesLoader.UIMenu.NewsUI, this, url);
        m_imageBorder.gameObject.SetActive(!string.IsNullOrEmpty(url));
    }

    public void OnImageRequestResponse(Texture2D texture, bool reuseCash)
    {
        m_imageIllu.texture = texture;
        // A null texture keeps the image invisible; otherwise the color tweens to white over 0.5
        // seconds, or instantly when reuseCash is true.
        if (texture == null)
        {
            m_imageIllu.color = Color.clear;
        }
        else
        {
            // fade in animation
            LeanTween.value(gameObject, color1 =>
            {
                m_imageIllu.color = color1;
            }, m_imageIllu.color, Color.white, reuseCash ? 0f : 0.5f);
        }
    }
}
