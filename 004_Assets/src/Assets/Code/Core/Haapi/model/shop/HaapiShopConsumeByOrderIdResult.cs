/*
 * Data holder listing kards in a consume reply. Each KardConsume may hold nested kards in
 * kard_multiple and one Krosmaster entry.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class HaapiShopConsumeByOrderIdResult
    {
        public List<KardConsume> kard;
    }

    public class KardConsume
    {
        public int id;
        public string type;
        public string name;
        public string description;
        public List<Kard> kard_multiple;
        public Krosmaster kard_krosmaster;
    }
}
