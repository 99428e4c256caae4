/*
 * Serialized description of one audio event on a timeline: its normalized position, the asset to
 * play, and whether to register its parameters or drop spatialization. The values are read-only
 * and come only from serialized data or from a copy.
 */
using System;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
    [Serializable]
    public class AudioTimelineEvent
    {
        [SerializeField]
        protected float m_position;

        [SerializeField]
        protected string m_assetId;

        [SerializeField]
        protected bool m_registerParameters;

        [SerializeField]
        protected bool m_removeSpatialization;


        public AudioTimelineEvent() { }

        /// <summary>
        /// Copies every field; a null copy leaves the defaults of position 0, no asset id and both
        /// flags false.
        /// </summary>
        public AudioTimelineEvent(AudioTimelineEvent copy)
        {
            if(!object.ReferenceEquals(null, copy))
            {
                m_position = copy.m_position;
                m_assetId = copy.m_assetId;
                m_registerParameters = copy.m_registerParameters;
                m_removeSpatialization = copy.m_removeSpatialization;
            }
        }


        public float position
        {
            get { return m_position; }
        }

        public string assetId
        {
            get { return m_assetId; }
        }

        public bool registerParameters
        {
            get { return m_registerParameters; }
        }

        public bool removeSpatialization
        {
            get { return m_removeSpatialization; }
        }
    }
}
