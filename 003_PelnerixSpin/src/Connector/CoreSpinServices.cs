using static Pelnerix.Spin.CommonMessages;

namespace Pelnerix.Spin.Connector
{
    /// <summary>
    /// Well-known service identifiers, built once during static initialisation. Each property
    /// returns the same instance on every call.
    /// </summary>
    public static class CoreSpinServices
    {
        /// <summary>
        /// Identifier of SpiN's sessions service.
        /// </summary>
        public static ServiceId SessionsService { get { return SESSIONS_SERVICE; } }
        /// <summary>
        /// Identifier of SpiN's authentication service.
        /// </summary>
        public static ServiceId AuthenticationService { get { return AUTHENTICATION_SERVICE; } }
        /// <summary>
        /// Identifier of SpiN's proxy service.
        /// </summary>
        public static ServiceId ProxyService { get { return PROXY_SERVICE; } }

        /// <summary>
        /// The names are passed to BuildInfo.SpinServiceId as they stand, so changing one changes
        /// the identifier every caller receives.
        /// </summary>
        private static readonly ServiceId SESSIONS_SERVICE = BuildInfo.SpinServiceId("spin:sessions");
        private static readonly ServiceId AUTHENTICATION_SERVICE = BuildInfo.SpinServiceId("spin:authentication");
        private static readonly ServiceId PROXY_SERVICE = BuildInfo.SpinServiceId("spin:proxy");
    }
}
