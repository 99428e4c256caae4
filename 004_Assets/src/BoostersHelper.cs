/*
 * Turns a map of owned booster quantities into per-tier totals, looking up each id's tier through
 * the game singleton's booster data.
 */
using System.Collections.Generic;
using com.pelnerix.omg.data;

public static class BoostersHelper
{
    public struct BoosterCount
    {
        public int Enutrof;
        public int Gold;
        public int Silver;
        public int Bronze;
        public int TotalBoosters;
        public int TotalCards;
    }



    /// <summary>
    /// Each entry's quantity goes into the one tier field that matches the asset's Type, and always
    /// into TotalBoosters. Example: bronze id → 2 and gold id → 1 gives Bronze 2, Gold 1,
    /// TotalBoosters 3, TotalCards 15. An empty map gives all zeros.
    /// </summary>
    public static BoosterCount GetBoosterCount(Dictionary<BoosterId, int> boostersQuantity)
    {
        BoosterCount boosterCount = new BoosterCount();
        boosterCount.Bronze = 0;
        boosterCount.Silver = 0;
        boosterCount.Gold = 0;

        foreach (KeyValuePair<BoosterId, int> quantity in boostersQuantity)
        {
            BoosterAsset boosterAsset = GameSingleton.Instance.GetBooster(quantity.Key);

            switch (boosterAsset.Type)
            {
                case BoosterAsset.BoosterType.BRONZE:
                {
                    boosterCount.Bronze += quantity.Value;
                    break;
                }
                case BoosterAsset.BoosterType.SILVER:
                {
                    boosterCount.Silver += quantity.Value;
                    break;
                }
                case BoosterAsset.BoosterType.GOLD:
                {
                    boosterCount.Gold += quantity.Value;
                    break;
                }
                // The NECROM_PALADIR tier is counted in the Enutrof field.
                case BoosterAsset.BoosterType.NECROM_PALADIR:
                {
                    boosterCount.Enutrof += quantity.Value;
                    break;
                }
            }

            boosterCount.TotalBoosters += quantity.Value;
        }

        // Each booster counts as a fixed five cards, whatever its tier.
        boosterCount.TotalCards = boosterCount.TotalBoosters * 5;
        
        return boosterCount;
    }
}
