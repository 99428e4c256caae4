namespace Pelnerix.OMG.Protocol
{
    /// <summary>
    /// Builds the Spin service id of a service known by name only (the chat service named in the
    /// server addresses).
    /// </summary>
    public static class CommonMessagesConverter
    {
        public static Pelnerix.Spin.CommonMessages.ServiceId CreateServiceId(string serviceName)
        {
            return Pelnerix.Spin.CommonMessages.CreateServiceId(serviceName);
        }
    }
}
