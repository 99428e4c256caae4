using Pelnerix.OMG.Quests;
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Incrément l'objectif de quête si une invocation adverse a été tuée.
    /// </summary>
    [Description("Tuer X invocations adverses")]
    [EditionName("KillSummoning")]
    public class KillSummoningQuestTrigger : QuestTrigger
    {
        /// <summary>
        /// Trigger with no settings beyond the inherited count, mode and conditions.
        /// </summary>
        public KillSummoningQuestTrigger()
        {
        }
    }
}
