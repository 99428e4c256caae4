/*
 * Quest trigger described as finishing a draft match. It carries no data.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("DraftMatchEndTrigger")]
    [Description("Terminer un match de draft")]
    public class DraftMatchEndTrigger : QuestTrigger
    {
        public DraftMatchEndTrigger()
        {

        }
    }
}
