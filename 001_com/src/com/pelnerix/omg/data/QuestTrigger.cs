/*
 * Abstract base for quest objective triggers, holding a count, a set-or-increment switch and a
 * list of conditions.
 */
using static Pelnerix.OMG.Games.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Summarizes all existing quest objective trigger for Action-Scripts.
    /// </summary>
    [EditionName("")]
    public abstract class QuestTrigger
    {
        private bool m_setInsteadOfInc;

        /// <summary>
        /// Defaults to 1 under the parameterless constructor, since field initializers run before
        /// every constructor body.
        /// </summary>
        private int m_count = 1;

        [Description("Valide si condition1 ET condition2 ET ...")]
        private List<AbstractCondition> m_conditions = new List<AbstractCondition>();

        public QuestTrigger()
        {
        }

        /// <summary>
        /// Leaves the conditions untouched, so they keep their initial empty list.
        /// </summary>
        public QuestTrigger(int count, bool setInsteadOfInc)
        {
            this.m_count = count;
            this.m_setInsteadOfInc = setInsteadOfInc;
        }

        public int Count { get { return this.m_count; } set { this.m_count = value; } }

        public bool SetInsteadOfInc { get { return this.m_setInsteadOfInc; } set { this.m_setInsteadOfInc = value; } }

        public List<AbstractCondition> Conditions { get { return this.m_conditions; } set { this.m_conditions = value; } }
    }
}
