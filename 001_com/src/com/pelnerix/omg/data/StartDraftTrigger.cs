/*
 * Quest trigger described as starting a draft. It carries no data.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Démarrer un draft")]
    [EditionName("StartDraftTrigger")]
    public class StartDraftTrigger : QuestTrigger
    {
        public StartDraftTrigger()
        {

        }
    }
}
