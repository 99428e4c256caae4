/*
 * Quest trigger data with four independent boolean flags. It inherits the count, the
 * set-or-increment mode and the conditions from QuestTrigger.
 */
using Pelnerix.OMG.Quests;
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Incrément l'objectif de quête si un dofus a été détruit
    /// </summary>
    [Description("X dofus detruit")]
    [EditionName("DestroyDofus")]
    public class DestroyDofusQuestTrigger : QuestTrigger
    {
        /// <summary>
        /// All four flags default to false, and the parameterless constructor sets none of them.
        /// </summary>
        private bool m_opponent;

        private bool m_owned;

        private bool m_real;

        private bool m_fake;

        public DestroyDofusQuestTrigger()
        {
        }

        /// <summary>
        /// Calls the base parameterless constructor implicitly, so Count stays 1 and
        /// SetInsteadOfInc stays false whatever flags are given.
        /// </summary>
        public DestroyDofusQuestTrigger(bool opponent, bool owned, bool real, bool fake)
        {
            this.m_opponent = opponent;
            this.m_owned = owned;
            this.m_real = real;
            this.m_fake = fake;
        }

        public bool Opponent { get { return this.m_opponent; } set { this.m_opponent = value; } }

        public bool Owned { get { return this.m_owned; } set { this.m_owned = value; } }

        public bool Real { get { return this.m_real; } set { this.m_real = value; } }

        public bool Fake { get { return this.m_fake; } set { this.m_fake = value; } }
    }
}
