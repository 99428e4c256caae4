/*
 * Quest trigger described as logging in with Steam. It carries no data.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("SteamSessionOpenedTrigger")]
    [Description("Se logger avec Steam")]
    public class SteamSessionOpenedTrigger : QuestTrigger
    {
        public SteamSessionOpenedTrigger()
        {

        }
    }
}
