// Stand-in for the Adjust analytics SDK (com.adjust.sdk): inert. The Adjust component only holds its settings, and
// tracked events are dropped; nothing is ever sent.
namespace com.adjust.sdk
{
    public enum AdjustEnvironment
    {
        Sandbox,
        Production
    }

    public class Adjust : UnityEngine.MonoBehaviour
    {
        public AdjustEnvironment environment = AdjustEnvironment.Sandbox;
        public bool startManually = true;

        public static void trackEvent(AdjustEvent adjustEvent)
        {
        }
    }

    public class AdjustEvent
    {
        public AdjustEvent(string eventToken)
        {
            EventToken = eventToken;
        }

        public string EventToken { get; private set; }
        public double? Revenue { get; private set; }
        public string Currency { get; private set; }
        public string TransactionId { get; private set; }

        public void setRevenue(double amount, string currency)
        {
            Revenue = amount;
            Currency = currency;
        }

        public void setTransactionId(string transactionId)
        {
            TransactionId = transactionId;
        }
    }
}
