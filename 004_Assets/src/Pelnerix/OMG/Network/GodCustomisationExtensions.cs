using System.Collections.Generic;
using com.pelnerix.omg.data;

namespace Pelnerix.Framework.Helpers.Extensions
{
    public static class GodCustomisationExtensions
    {
        /// <summary>
        /// The customisation the player chose for each slot of the god, as saved in the preferences.
        /// </summary>
        public static Dictionary<CustomisationSlotType, uint> GetAllSelectedSlots(this God god)
        {
            return PlayerPreferences.GetSelectedCustos(god);
        }
    }
}
