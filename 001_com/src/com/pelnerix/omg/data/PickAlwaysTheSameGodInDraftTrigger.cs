/*
 * Quest trigger described as picking the same god every time during the draft pick. It holds no
 * data.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("PickAlwaysTheSameGodInDraftTrigger")]
    [Description("Avoir à chaque fois le même dieu lors du pick du draft")]
    public class PickAlwaysTheSameGodInDraftTrigger : QuestTrigger
    {
        public PickAlwaysTheSameGodInDraftTrigger()
        {

        }
    }
}
