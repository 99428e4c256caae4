namespace Pelnerix.Transition
{
    /// <summary>
    /// Holds either an int or a string id; the runtime type decides how it is written into the
    /// request JSON.
    /// </summary>
    class TransitionGameId
    {
        readonly object m_gameId;

        /// <summary>
        /// Creates TransitionAppId
        /// </summary>
        /// <param name="gameId">either a number or a string as a game id</param>
        public TransitionGameId(object gameId)
        {
            m_gameId = gameId;
        }

        /// <summary>
        /// Gets the Json value as string
        /// </summary>
        public string SerializedString
        {
            get
            {
                // An int is written unquoted, e.g. "game_id":17, and any other value quoted, e.g.
                // "game_id":"abc"; the value is not escaped.
                if (m_gameId is int)
                    return @"""game_id"":" + m_gameId;

                return @"""game_id"":""" + m_gameId + @"""";
            }
        }

        /// <summary>
        /// Indicates if the game id is a string
        /// </summary>
        public bool UseStringAppId
        {
            get { return m_gameId is string; }
        }
    }
}
