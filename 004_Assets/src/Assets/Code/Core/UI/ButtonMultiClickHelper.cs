/*
 * Runs an action only after a set number of clicks that all fall inside one time window, which
 * counts from the first click of the series.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Core.UI
{
    public class ButtonMultiClickHelper
    {
        private int m_countToActivate;
        private float m_durationBetweenClic;

        private int m_count;
        private float m_startTime;
        public ButtonMultiClickHelper(int countToActivate = 3, float durationBetweenClic = 0.6f)
        {
            m_countToActivate = countToActivate;
            m_durationBetweenClic = durationBetweenClic;
        }

        public void Click(Action action)
        {
            m_count++;
            // With defaults 3 and 0.6: clicks at 0.0, 0.3 and 0.5 s fire the action. Clicks at
            // 0.0, 0.5 and 0.7 s restart the count at 1 on the third click.
            if (Time.realtimeSinceStartup - m_startTime > m_durationBetweenClic)
            {
                m_startTime = Time.realtimeSinceStartup;
                m_count = 1;
                return;
            }
            if (m_count < m_countToActivate)
                return;
            action.SafeInvoke();
            m_count = 0;
        }
    }
}
