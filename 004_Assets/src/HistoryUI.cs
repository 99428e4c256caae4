using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The match history window: one visual event per recorded history event, most recent first,
/// each with its author and targets. Events recorded while the window is open are added on top.
/// </summary>
public class HistoryUI : AnimatedMenu
{
    [SerializeField]
    private Text m_titleText;
    [SerializeField]
    private Button m_background;
    [SerializeField]
    private RectTransform m_content;

    [Header("Prefabs")]
    [SerializeField]
    private HistoryVisualEvent m_eventPrefab;
    [SerializeField]
    private HistoryVisualObjectCard m_cardPrefab;
    [SerializeField]
    private HistoryVisualObjectDofus m_dofusPrefab;
    [SerializeField]
    private HistoryVisualEffectSummonProperty m_summonPropertyEffectPrefab;

    private History m_history;
    private readonly List<HistoryVisualEvent> m_visualEvents = new List<HistoryVisualEvent>();

    /// <summary>
    /// Raised when the dark background around the window is clicked.
    /// </summary>
    public event Action OnBackgroundClick;

    private void Start()
    {
        if (m_titleText != null)
        {
            m_titleText.text = GameSingleton.GetText(i18nTextKey.HISTORY_TITLE);
        }
        if (m_background != null)
        {
            m_background.onClick.AddListener(() =>
            {
                if (OnBackgroundClick != null)
                {
                    OnBackgroundClick();
                }
            });
        }
    }

    private void OnDestroy()
    {
        if (m_history != null)
        {
            m_history.OnEventAdded -= AddEvent;
        }
    }

    /// <summary>
    /// Shows the whole history and follows it from then on.
    /// </summary>
    public void setInfo(History history)
    {
        if (m_history != null)
        {
            m_history.OnEventAdded -= AddEvent;
        }
        m_history = history;
        foreach (HistoryEvent historyEvent in history.Events)
        {
            AddEvent(historyEvent);
        }
        history.OnEventAdded += AddEvent;
    }

    public void AddEvent(HistoryEvent historyEvent)
    {
        HistoryVisualEvent visualEvent = Instantiate(m_eventPrefab);
        visualEvent.transform.SetParent(m_content, false);
        // The latest event on top.
        visualEvent.transform.SetAsFirstSibling();

        HistoryVisualObject author = CreateVisualObject(historyEvent.Author);
        List<HistoryVisualObject> targets = new List<HistoryVisualObject>(historyEvent.Targets.Count);
        foreach (HistoryObject target in historyEvent.Targets)
        {
            HistoryVisualObject visualTarget = CreateVisualObject(target);
            if (visualTarget != null)
            {
                targets.Add(visualTarget);
            }
        }
        visualEvent.setObjects(author, targets, historyEvent.EventType);
        visualEvent.setVisible(true);
        m_visualEvents.Add(visualEvent);
    }

    /// <summary>
    /// A card (or summon) or Dofus picture of the object, with its property changes shown on it.
    /// </summary>
    private HistoryVisualObject CreateVisualObject(HistoryObject historyObject)
    {
        HistoryVisualObject visualObject = null;
        HistoryCardObject card = historyObject as HistoryCardObject;
        HistoryDofusObject dofus = historyObject as HistoryDofusObject;
        if (card != null)
        {
            HistoryVisualObjectCard visualCard = Instantiate(m_cardPrefab);
            visualCard.setInfo(card);
            visualObject = visualCard;
        }
        else if (dofus != null)
        {
            HistoryVisualObjectDofus visualDofus = Instantiate(m_dofusPrefab);
            visualDofus.setInfo(dofus);
            visualObject = visualDofus;
        }

        if (visualObject != null && historyObject.Effects.Count > 0 && m_summonPropertyEffectPrefab != null)
        {
            HistoryVisualEffectSummonProperty effect = Instantiate(m_summonPropertyEffectPrefab);
            visualObject.attachEffect(effect);
            effect.setInfo(visualObject, historyObject.Effects);
        }
        return visualObject;
    }
}
