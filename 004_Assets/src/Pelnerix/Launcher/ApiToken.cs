namespace Pelnerix.Launcher.Messages
{
    /// <summary>
    /// An API token the launcher handed out for the game or one of its services.
    /// </summary>
    public class ApiToken
    {
        public readonly string Value;

        public ApiToken(string value)
        {
            Value = value;
        }
    }
}
