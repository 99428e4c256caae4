/*
 * Two-tab panel listing news or changelog items from NewsManager. setupBeforeOpen picks the first
 * non-empty list, turns its tab on and shows it. DisplayNews reuses a growing pool of NewsElement
 * instances and sends their link clicks to Application.OpenURL.
 */
using Assets.Code.Core.Haapi.model.Cms;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewsWindow : MonoBehaviour
{
    public enum Type
    {
        None,
        News,
        ChangeLog
    }

    private const int MAX_DISPLAYED_NEWS = 10;

    [SerializeField]
    private CanvasGroup m_noContentText;

    [SerializeField, Header("Tabs")]
    private ToggleAnimated m_newsTab;
    [SerializeField]
    private ToggleAnimated m_changeLogTab;
    [SerializeField]
    private Button m_closeButtonMobile;

    [SerializeField, Header("News")]
    private Transform m_newsContainer;
    [SerializeField]
    private NewsElement m_newsElementPrefab;
    private List<NewsElement> m_newsList = new List<NewsElement>();


    public Action OnCloseClick;
    private bool m_isSetupBeforeOpen;
    private Type m_currentType;

    private void Start()
    {
        // The prefab is a scene object, so it is hidden to keep it out of the list; clones copy
        // this inactive state and are switched on in DisplayNews.
        m_newsElementPrefab.gameObject.SetActive(false);

        m_newsTab.OnClick.AddListener(() => OnTabClick(Type.News));
        m_changeLogTab.OnClick.AddListener(() => OnTabClick(Type.ChangeLog));
        
        if (m_closeButtonMobile != null)
        {
            m_closeButtonMobile.onClick.AddListener(() => { OnCloseClick.SafeInvoke(); });
        }
    }

    private void OnTabClick(Type type)
    {
        // Tab clicks arriving while setupBeforeOpen runs are ignored, since that method picks the
        // type itself.
        if (m_isSetupBeforeOpen)
        {
            return;
        }

        SetType(type);
    }

    public void setupBeforeOpen()
    {
        m_isSetupBeforeOpen = true;

        NewsManager newsManager = OmgMain.NewsManager;
        // With both lists empty the type stays None and an empty list is passed on.
        Type defaultType = Type.None;

        if (newsManager.News.Count > 0)
        {
            defaultType = Type.News;
            m_newsTab.isOn = true;
        }
        else if (newsManager.ChangeLogss.Count > 0)
        {
            defaultType = Type.ChangeLog;
            m_changeLogTab.isOn = true;
        }

        SetType(defaultType);

        m_isSetupBeforeOpen = false;
    }

    public void SetType(Type type)
    {
        // m_currentType starts as None, so a first call with None returns here without touching
        // the list, and reopening on the same type keeps the elements already shown.
        if (m_currentType == type)
        {
            return;
        }

        NewsManager data = OmgMain.NewsManager;

        switch (type)
        {
            case Type.None:
                DisplayNews(new List<Item>());
                break;
            case Type.News:
                DisplayNews(data.News);
                break;
            case Type.ChangeLog:
                DisplayNews(data.ChangeLogss);
                break;
            default:
                Debug.LogError("[NewsUI] type not handled");
                break;
        }

        m_currentType = type;
    }

    private void DisplayNews(List<Item> items)
    {
        // Every pooled element is hidden first, so entries beyond the new item count stay hidden.
        for (int i = 0; i < m_newsList.Count; i++)
        {
            m_newsList[i].gameObject.SetActive(false);
        }

        // With 14 items only the first 10 are shown, so the pool never holds more than 10
        // elements.
        for (int i = 0; i < items.Count && i < MAX_DISPLAYED_NEWS; i++)
        {
            // New elements are parented without keeping their world position and subscribed once
            // here, so a reused element is never subscribed twice.
            if (i >= m_newsList.Count)
            {
                NewsElement newElement = Instantiate(m_newsElementPrefab);
                newElement.transform.SetParent(m_newsContainer, false);

                newElement.OnLinkClick += OnNewsLinkClick;

                m_newsList.Add(newElement);
            }

            m_newsList[i].gameObject.SetActive(true);
            m_newsList[i].setInfo(items[i]);
        }

        // The no-content text depends on the full item count, not on how many are displayed.
        m_noContentText.gameObject.SetActive(items.Count == 0);
    }

    private void OnNewsLinkClick(string url)
    {
        // An entry with no url opens nothing.
        if (!string.IsNullOrEmpty(url))
        {
            Application.OpenURL(url);
        }
    }
}
