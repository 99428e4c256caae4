// Stand-in server (not the game's server): the server notices of its settings, sent on the account's game connection
// once its login has ended (the client reads them only once its game data is loaded, and connects to the chat then).
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG;

namespace StandInServer
{
    public sealed class ServiceNotice
    {
        /// <summary>INFO or ALERT.</summary>
        public OmgPublicProtocol.ServiceMessage.Types.MessageType Type { get; set; } = OmgPublicProtocol.ServiceMessage.Types.MessageType.INFO;
        public string TextEn { get; set; }
        public string TextFr { get; set; }
    }

    public sealed partial class Settings
    {
        public List<ServiceNotice> ServiceMessages { get; set; } = new List<ServiceNotice>();
    }

    public sealed class Notices : ChatFeature
    {
        public override void ChatConnected(Session session)
        {
            foreach (var game in Service.Servers.Game.Sessions.Where(s => s.Account == session.Account))
                Send(game);
        }

        private void Send(Session session)
        {
            foreach (var notice in Settings.ServiceMessages)
            {
                var message = OmgPublicProtocol.ServiceMessage.CreateBuilder().SetMessageType(notice.Type);
                if (notice.TextEn != null)
                    message.SetTextEn(notice.TextEn);
                if (notice.TextFr != null)
                    message.SetTextFr(notice.TextFr);
                session.Peer.Send(message.Build());
            }
        }
    }
}
