namespace Assets.Code.Core.Haapi.account
{
    /// <summary>
    /// Login and password of a guest account the web API just created, read from its JSON reply.
    /// </summary>
    public class CreateGuestResult
    {
        public string login;
        public string password;

        public string Password
        {
            get { return password; }
        }
    }
}
