/*
 * Quest trigger with no parameters; its type alone defines the condition.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("ObtainAllOfferings")]
	[Description("Obtenir toutes les offrandes")]
	public class ObtainAllOfferingsQuestTrigger : QuestTrigger
	{
		public ObtainAllOfferingsQuestTrigger()
		{
		}
	}
}
