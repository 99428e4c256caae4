using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Loose parties
    /// </summary>
    [Description("Loose parties")]
    [EditionName("LooseGame")]
    public class LooseGameQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Faire une partie avec un ami
    /// </summary>
    [Description("Faire une partie avec un ami")]
    [EditionName("MatchVsFriend")]
    public class MatchVsFriendQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Ne se déclenche pas (utile pour les Once)
    /// </summary>
    [EditionName("Null")]
    [Description("Ne se déclenche pas (utile pour les Once)")]
    public class NullQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Jouer X parties
    /// </summary>
    [Description("Jouer X parties")]
    [EditionName("PlayGame")]
    public class PlayGameQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Utiliser X sorts
    /// </summary>
    [EditionName("PlaySpell")]
    [Description("Utiliser X sorts")]
    public class PlaySpellQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Utiliser X invocations
    /// </summary>
    [EditionName("PlaySummoning")]
    [Description("Utiliser X invocations")]
    public class PlaySummoningQuestTrigger : QuestTrigger
    {
        /// <summary>
        /// Defaults to a fresh filter, so the trigger never starts with a null filter; only the
        /// one-argument constructor or the setter can set null.
        /// </summary>
        private ActionPointsCostFilterData m_actionPointFilter = new ActionPointsCostFilterData();

        public PlaySummoningQuestTrigger()
        {
        }

        /// <summary>
        /// The given filter is stored as is, not copied, so later edits to it change this trigger
        /// too.
        /// </summary>
        public PlaySummoningQuestTrigger(ActionPointsCostFilterData actionPointFilter)
        {
            m_actionPointFilter = actionPointFilter;
        }

        public ActionPointsCostFilterData ActionPointFilter
        {
            get
            {
                return m_actionPointFilter;
            }

            set
            {
                m_actionPointFilter = value;
            }
        }


    }
    /// <summary>
    /// Terminer la quête X
    /// </summary>
    [Description("Terminer la quête X")]
    [EditionName("QuestComplete")]
    public class QuestCompleteQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Se logger
    /// </summary>
    [Description("Se logger")]
    [EditionName("SessionOpenedTrigger")]
    public class SessionOpenedTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Faire parcourir X cases à vos invocations
    /// </summary>
    [Description("Faire parcourir X cases à vos invocations")]
    [EditionName("SummoningMove")]
    public class SummoningMoveQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Gagner X parties
    /// </summary>
    [Description("Gagner X parties")]
    [EditionName("WinGame")]
    public class WinGameQuestTrigger : QuestTrigger
    {
    }
}
