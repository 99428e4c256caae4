
/*
 * Groups a match's timing settings in seconds: normal turn length, a turn length used for AFK
 * players, the warning before a turn ends, mulligan length and the warning before the mulligan
 * ends. Each is an int behind a plain get/set property, with no checks between them.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("MatchConfigDurations")]
    public class MatchConfigDurationsData
    {
        private int m_turnDurationInSeconds;
        private int m_afkTurnDurationInSeconds;
        private int m_turnEndWarningDurationInSeconds;
        private int m_mulliganDurationInSeconds;
        private int m_mulliganEndWarningDurationInSeconds;

        /// <summary>
        /// Leaves all five durations at 0, to be set later through the properties.
        /// </summary>
        public MatchConfigDurationsData()
        {
        }

        /// <summary>
        /// Copies each argument to its matching field and does no conversion, so a turn duration of
        /// 60 is stored as 60 seconds.
        /// </summary>
        public MatchConfigDurationsData(int turnDurationInSeconds, int afkTurnDurationInSeconds, int turnEndWarningDurationInSeconds, int mulliganDurationInSeconds, int mulliganEndWarningDurationInSeconds)
        {
            m_turnDurationInSeconds = turnDurationInSeconds;
            m_afkTurnDurationInSeconds = afkTurnDurationInSeconds;
            m_turnEndWarningDurationInSeconds = turnEndWarningDurationInSeconds;
            m_mulliganDurationInSeconds = mulliganDurationInSeconds;
            m_mulliganEndWarningDurationInSeconds = mulliganEndWarningDurationInSeconds;
        }

        public int TurnDurationInSeconds
        {
            get { return m_turnDurationInSeconds; }
            set { m_turnDurationInSeconds = value; }
        }

        public int AfkTurnDurationInSeconds
        {
            get { return m_afkTurnDurationInSeconds; }
            set { m_afkTurnDurationInSeconds = value; }
        }

        public int TurnEndWarningDurationInSeconds
        {
            get { return m_turnEndWarningDurationInSeconds; }
            set { m_turnEndWarningDurationInSeconds = value; }
        }

        public int MulliganDurationInSeconds
        {
            get { return m_mulliganDurationInSeconds; }
            set { m_mulliganDurationInSeconds = value; }
        }

        public int MulliganEndWarningDurationInSeconds
        {
            get { return m_mulliganEndWarningDurationInSeconds; }
            set { m_mulliganEndWarningDurationInSeconds = value; }
        }
    }
}
