namespace Assets.Code.Chat
{
    /// <summary>
    /// What a chat user is doing in a game, as the chat server relays it: the game's app id and an
    /// occupation name. Two occupations are equal when both parts are. Only a player of this game
    /// idling in its menus, shop or collection can be challenged.
    /// </summary>
    public class ChatOccupation
    {
        /// <summary>The game's app id, as ChatFrame tags its own occupation.</summary>
        private const int APP_ID = 17;

        public static readonly ChatOccupation Idle = new ChatOccupation(APP_ID, "Idle", true);
        public static readonly ChatOccupation InGame = new ChatOccupation(APP_ID, "InGame", false);
        public static readonly ChatOccupation InMatchMaking = new ChatOccupation(APP_ID, "InMatchMaking", false);
        public static readonly ChatOccupation InTutorial = new ChatOccupation(APP_ID, "InTutorial", false);
        public static readonly ChatOccupation InSpectator = new ChatOccupation(APP_ID, "InSpectator", false);
        public static readonly ChatOccupation InShop = new ChatOccupation(APP_ID, "InShop", true);
        public static readonly ChatOccupation InTournament = new ChatOccupation(APP_ID, "InTournament", false);
        public static readonly ChatOccupation InCollection = new ChatOccupation(APP_ID, "InCollection", true);

        private static readonly ChatOccupation[] CHALLENGEABLE = { Idle, InShop, InCollection };

        public readonly int AppId;
        public readonly string Occupation;
        private readonly bool m_canBeChallenged;

        public ChatOccupation(int appId, string occupation)
        {
            AppId = appId;
            Occupation = occupation;
            m_canBeChallenged = System.Array.Exists(CHALLENGEABLE, c => c.Equals(this));
        }

        private ChatOccupation(int appId, string occupation, bool canBeChallenged)
        {
            AppId = appId;
            Occupation = occupation;
            m_canBeChallenged = canBeChallenged;
        }

        public bool CanBeChallenged
        {
            get { return m_canBeChallenged; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as ChatOccupation;
            return !ReferenceEquals(other, null) && other.AppId == AppId && other.Occupation == Occupation;
        }

        public override int GetHashCode()
        {
            return AppId * 31 + (Occupation == null ? 0 : Occupation.GetHashCode());
        }

        public static bool operator ==(ChatOccupation a, ChatOccupation b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(ChatOccupation a, ChatOccupation b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return AppId + ":" + Occupation;
        }
    }
}
