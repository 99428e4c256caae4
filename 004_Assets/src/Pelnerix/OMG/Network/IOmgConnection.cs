/*
 * Extends IConnection with settable simulated lag and bandwidth, plus manual disconnect and close.
 */
using Pelnerix.OMG.Network;
using static Pelnerix.Spin.ProxyProtocol;

namespace Pelnerix.OMG.Network
{
	public interface IOmgConnection : IConnection
	{
		float SimulatedLag { get; set; }
		float SimulatedBandwidth { get; set; }

		void ManualDisconnect ();
		void Close ();
	}
}
