// Stand-in server (not the game's server): the account's tutorial step and unlocked tutorial blocks, as the client
// moves them on (TutorialUpdateRequest, TutorialBlockUnlockRequest), answered with the events it reads.
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;

namespace StandInServer
{
    public sealed class Tutorial : GameFeature
    {
        public override bool Handle(Session session, IMessageLite message)
        {
            var account = session.Account;
            var update = message as TutorialPublicProtocol.TutorialUpdateRequest;
            if (update != null)
            {
                account.TutorialStep = update.Step;
                session.Peer.Send(TutorialPublicProtocol.TutorialStateEvent.CreateBuilder().SetStep(account.TutorialStep).Build());
                return true;
            }
            var unlock = message as TutorialPublicProtocol.TutorialBlockUnlockRequest;
            if (unlock == null)
                return false;
            if (!account.TutorialBlocks.Contains(unlock.Block))
                account.TutorialBlocks.Add(unlock.Block);
            session.Peer.Send(TutorialPublicProtocol.TutorialBlockEvent.CreateBuilder().AddRangeBlock(account.TutorialBlocks).Build());
            return true;
        }
    }
}
