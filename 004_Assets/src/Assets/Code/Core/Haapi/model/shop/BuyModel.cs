/*
 * Data holders for a purchase reply. BuyError.Reason parses reason into BuyErrorEnum by name and
 * throws on unknown text. BuyResult.Article is skipped by the JSON serializer, so it stays null
 * until code sets it after deserializing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class BuyError
    {
        public string reason;
        public string order_id;

        public BuyErrorEnum Reason
        {
            get { return (BuyErrorEnum)Enum.Parse(typeof(BuyErrorEnum), reason); }
        }
    }

    public class BuyResult
    {
        public List<Balance> balance;
        public long order_id;
        public OrderStatus order_status;

        [JsonIgnore]
        public Article Article;
    }

    public class Balance
    {
        public string currency;
        public float amount;
    }
}
