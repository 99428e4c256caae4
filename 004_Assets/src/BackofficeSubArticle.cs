using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The part of a shop article that comes from the web shop backoffice: its name and description.
/// </summary>
public class BackofficeSubArticle : MonoBehaviour
{
    [Header("Elements")]
    [SerializeField]
    protected Text m_name;

    [SerializeField]
    protected Text m_description;

    public void Init(Article article)
    {
        if (m_name)
        {
            m_name.text = article.name;
        }
        if (m_description)
        {
            m_description.text = article.description;
        }
    }
}
