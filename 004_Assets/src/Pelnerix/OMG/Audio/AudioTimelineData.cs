/*
 * Stores the audio events of each track, keyed by track name, for the timeline controllers, and
 * serializes them through Unity's callbacks because Unity does not serialize the dictionary
 * itself. OnBeforeSerialize flattens m_events into three lists: the track names, the number of
 * events in each track, and all events concatenated with each track sorted by position.
 * OnAfterDeserialize slices those lists back into the dictionary. For track "a" with 2 events and
 * track "b" with 3, m_valueCounts is [2, 3], "a" takes values 0–1 and "b" takes values 2–4.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
    /// <summary>
    /// Data container that holds FMOD asset and event description association data
    /// for timeline controlled 2D Sprite animations.
    /// </summary>
    public class AudioTimelineData : ScriptableObject, ISerializationCallbackReceiver
    {
        /// <summary>
        /// Orders events by ascending position; the controller's Run scans events in this order and
        /// stops at the first one outside the crossed range.
        /// </summary>
        public class AudioTimelineEventPositionComparer : IComparer<AudioTimelineEvent>
        {
            public int Compare(AudioTimelineEvent a, AudioTimelineEvent b)
            {
                return a.position.CompareTo(b.position);
            }
        }


        [SerializeField]
        protected List<string> m_keys;

        [SerializeField]
        protected List<int> m_valueCounts;

        [SerializeField]
        protected List<AudioTimelineEvent> m_values;


        protected Dictionary<string, AudioTimelineEvent[]> m_events =
            new Dictionary<string, AudioTimelineEvent[]>();


        /// <summary>
        /// Leaves data null when the track name is not stored.
        /// </summary>
        public void GetEvents(string trackName, out AudioTimelineEvent[] data)
        {
            m_events.TryGetValue(trackName, out data);
        }

        /// <summary>
        /// Creates any missing lists so the serialization callbacks can clear and read them.
        /// </summary>
        public void OnEnable()
        {
            if (null == m_keys)
            {
                m_keys = new List<string>();
            }

            if (null == m_valueCounts)
            {
                m_valueCounts = new List<int>();
            }

            if (null == m_values)
            {
                m_values = new List<AudioTimelineEvent>();
            }
        }

        public void OnBeforeSerialize()
        {
            m_keys.Clear();
            m_valueCounts.Clear();
            int totalValues = 0;

            // Counts are gathered in a separate pass over the same unchanged dictionary, so they
            // line up with the keys added in the second pass.
            foreach (AudioTimelineEvent[] value in m_events.Values)
            {
                m_valueCounts.Add(value.Length);
                totalValues += value.Length;
            }

            m_values = new List<AudioTimelineEvent>(totalValues);

            foreach (var kvp in m_events)
            {
                m_keys.Add(kvp.Key);
                Array.Sort(kvp.Value, new AudioTimelineEventPositionComparer());
                foreach (AudioTimelineEvent value in kvp.Value)
                {
                    m_values.Add(value);
                }
            }
        }

        public void OnAfterDeserialize()
        {
            m_events.Clear();

            int index = 0;
            for (int i = 0; i < m_keys.Count; ++i)
            {
                int valueCount = m_valueCounts[i];
                AudioTimelineEvent[] values = new AudioTimelineEvent[valueCount];
                m_values.CopyTo(index, values, 0, valueCount);
                m_events.Add(m_keys[i], values);
                index += valueCount;
            }
        }
    }
}
