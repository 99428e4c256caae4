// Stand-in server (not the game's server): the account's tutorial step and unlocked tutorial blocks, as the client
// moves them on (TutorialUpdateRequest, TutorialBlockUnlockRequest), answered with the events it reads; a tutorial
// game won (played by the Fight feature) moves the account to the step its settings name.
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Games;
using GameType = Pelnerix.OMG.Games.Common.GameType;

namespace StandInServer
{
    public sealed partial class Settings
    {
        /// <summary>The tutorial step (TutorialStep number) a won tutorial game moves the account to, by game type.</summary>
        public Dictionary<GameType, int> TutorialSteps { get; set; } = new Dictionary<GameType, int>();
    }

    public sealed class Tutorial : GameFeature
    {
        public override void Ready()
        {
            ((GameService)Service).Feature<Fight>().GameEnded += GameEnded;
        }

        private void GameEnded(Session session, bool won, GameType type, List<IMessageLite> after)
        {
            int step;
            if (!won || !Settings.TutorialSteps.TryGetValue(type, out step))
                return;
            session.Account.TutorialStep = step;
            after.Add(TutorialPublicProtocol.TutorialStateEvent.CreateBuilder().SetStep(step).Build());
        }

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
