namespace Pelnerix.Spin.Connector
{
    /// <summary>
    /// Identifiers of the SpiN services this connector talks to (see CoreSpinServices).
    /// </summary>
    internal static class BuildInfo
    {
        /// <summary>
        /// The ServiceId of a SpiN service, for example "spin:proxy".
        /// </summary>
        public static CommonMessages.ServiceId SpinServiceId(string name)
        {
            return CommonMessages.CreateServiceId(name);
        }
    }
}
