/*
 * Data holder for a reply that carries a single token string.
 */
namespace Assets.Code.Core.Haapi.model
{
    public class Token
    {
        public string token;
    }
}
