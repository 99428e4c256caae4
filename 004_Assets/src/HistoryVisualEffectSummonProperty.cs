using UnityEngine;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events.GameEventData.Types;
using Assets.Code.Core.Extensions;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;

/// <summary>
/// The component to manage Summon property in history view 
/// </summary>
public class HistoryVisualEffectSummonProperty : HistoryVisualEffect
{
    /// <summary>
    /// The dummy use to parent and position the different icons to show in this HistoryVisualEffectSummonProperty
    /// </summary>
    [SerializeField]
    private RectTransform m_iconDummy;
    [SerializeField]
    private HistorySummonPropertyEffectResources m_resources;

    /// <summary>
    /// The actual icons instances use to display info in this HistoryVisualEffectSummonProperty
    /// </summary>
    private List<SummonBoostIcon> m_boostIcons = new List<SummonBoostIcon>();

    /// <summary>
    /// Initialise this HistoryVisualEffectSummonProperty
    /// </summary>
    /// <param name="visualObject">The HistoryVisualObject holding this HistoryVisualEffect</param>
    /// <param name="events">All GameEvent with property different from armement that need to be shown</param>
    public override void setInfo(HistoryVisualObject visualObject, List<GameEvent> events)
    {
        Data data = getData(events);

        // The list is cleared but earlier instances are not destroyed, so calling setInfo again
        // leaves the old icons parented under the dummy.
        m_boostIcons.Clear();

        // The silenced look is only applied to card objects; other object kinds ignore it.
        if (data.Silenced && visualObject is HistoryVisualObjectCard)
            (visualObject as HistoryVisualObjectCard).CardView.SetSilenced(true);

        // Dictionary order decides the icon order, so it is not tied to the order of the events.
        foreach (KeyValuePair<EventType, int[]> kp in data.BoostDico)
        {
            SummonBoostIcon boostIcon = createBoostIcon(kp.Key);

            // Event types without a prefab return null and get no icon.
            if (boostIcon != null)
            {
                boostIcon.setValue(kp.Value);
                m_boostIcons.Add(boostIcon);
            }
        }

        float iconDeltaPos = m_resources.m_iconDeltaPos;
        // One icon sits at half a step; several are centred on zero. With step 20 and three icons
        // the positions are -20, 0 and 20.
        float iconPos = m_boostIcons.Count == 1 ? iconDeltaPos / 2 : -iconDeltaPos * (m_boostIcons.Count - 1) / 2;

        for (int i = 0; i < m_boostIcons.Count; i++)
        {
            m_boostIcons[i].transform.SetParent(m_iconDummy, false);
            m_boostIcons[i].transform.localPosition = new Vector3(0, iconPos, 0);
            iconPos += iconDeltaPos;
        }

        // Must stay last so the renderer list includes the icons just parented.
        UpdateRenderersList();//Get to the end of the function
    }

    /// <summary>
    /// Instantiate a SummonBoostIcon instance from prefabs
    /// </summary>
    /// <param name="type">The EventType of the GameEvent</param>
    private SummonBoostIcon createBoostIcon(EventType type)
    {
        switch (type)
        {
            case EventType.ATTACK_GAINED:
                return Object.Instantiate(m_resources.m_attackIconPrefab);
            case EventType.ARMOR_GAINED:
                return Object.Instantiate(m_resources.m_armorIconPrefab);
            case EventType.MOVEMENT_POINT_BOOST:
                return Object.Instantiate(m_resources.m_movementIconPrefab);
            case EventType.LIFE_HEALED:
                return Object.Instantiate(m_resources.m_lifeIconPrefab);
            case EventType.RESISTANCE:
                return Object.Instantiate(m_resources.m_resistanceIconPrefab);
            case EventType.SHOOTER_RANGE:
                return Object.Instantiate(m_resources.m_rangeIconPrefab);
        }

        return null;
    }

    /// <summary>
    /// Interpret all GameEvent to display
    /// </summary>
    /// <param name="events">All GameEvent with property different from armement that need to be shown</param>
    /// <returns>A Data holding a Dictionnary of boost types with a array of value</returns>
    private Data getData(List<GameEvent> events)
    {
        Data info = new Data();

        info.Silenced = false;

        info.BoostDico = new Dictionary<EventType, int[]>();

        for (int i = 0; i < events.Count; i++)
        {
            GameEvent gameEvent = events[i];

            // Event types not listed here are ignored. Silenced sets a flag and adds no boost.
            switch (gameEvent.EventType)
            {
                case EventType.FIGHT_OBJECT_SILENCED:
                    info.Silenced = true;
                    break;

                case EventType.ATTACK_GAINED:
                    // A failed cast yields null and throws here, so each EventType must match its
                    // event class.
                    info.addBoost(gameEvent.EventType, (gameEvent as AttackGainedEvent).Value.GetTrueValueModif());
                    break;

                case EventType.ARMOR_GAINED:
                    info.addBoost(gameEvent.EventType, (gameEvent as ArmorGainedEvent).Value.GetTrueValueModif());
                    break;

                case EventType.MOVEMENT_POINT_BOOST:
                    info.addBoost(gameEvent.EventType, (gameEvent as MovementPointBoostEvent).Value.GetTrueValueModif());
                    break;

                case EventType.LIFE_HEALED:
                    info.addBoost(gameEvent.EventType, (gameEvent as LifeHealedEvent).Value.GetTrueValueModif());
                    break;

                case EventType.RESISTANCE:
                    info.addBoost(gameEvent.EventType, (gameEvent as ResistanceEvent).Modif.GetTrueValueModif());
                    break;

                case EventType.SHOOTER_RANGE:
                    info.addBoost(gameEvent.EventType, (gameEvent as ShooterRangeEvent).RangeMax.GetTrueValueModif());
                    break;
            }
        }

        return info;
    }

    /// <summary>
    /// Struct holding interpreted event info to display easily
    /// </summary>
    private struct Data
    {
        public bool Silenced;
        /// <summary>
        /// Dictionnary that holds values changed in order of types and values
        /// </summary>
        public Dictionary<EventType, int[]> BoostDico;

        /// <summary>
        /// Function to use to set value in this class
        /// </summary>
        /// <param name="type">The type of boost</param>
        /// <param name="addedValues">The values to add</param>
        public void addBoost(EventType type, params int[] addedValues)
        {
            // A default Data has a null dictionary, so it is created when first needed.
            if (BoostDico == null)
                BoostDico = new Dictionary<EventType, int[]>();

            int[] currentValue;
            if (BoostDico.TryGetValue(type, out currentValue))
            {
                // Arrays of different lengths are summed per index, with missing entries taken as
                // 0. For example {1,2} plus {3} gives {4,2}.
                int length = Mathf.Max(currentValue.Length, addedValues.Length);
                int[] newArray = new int[length];

                for (int i = 0; i < length; i++)
                {
                    int currentBoost = i < currentValue.Length ? currentValue[i] : 0;
                    int addedBoost = i < addedValues.Length ? addedValues[i] : 0;

                    newArray[i] = currentBoost + addedBoost;
                }

                BoostDico[type] = newArray;
            }
            else
            {
                // The first array is stored as it is, not copied, so later sums replace it and
                // never write into it.
                BoostDico.Add(type, addedValues);
            }
        }
    }
}
