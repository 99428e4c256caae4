namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Date au format AAAA/MM/DD H:M:S
    /// </summary>
    [EditionName("Date")]
    public class Date
    {
        /// <summary>
        /// All fields default to 0, which is not a valid month or day. A default-constructed Date
        /// therefore needs every field set before it means a real moment.
        /// </summary>
        private int m_year = 0; // Parameter year properties.
        private int m_month = 0; // Parameter month properties.
        private int m_day = 0; // Parameter day properties.
        private int m_hour = 0; // Parameter hour properties.
        private int m_minute = 0; // Parameter minute properties.
        private int m_second = 0; // Parameter second properties.

        public Date() { }

        /// <summary>
        /// No range checks are done. Month is meant as 1-12 and Hour as 0-23, so the values are
        /// stored as given.
        /// </summary>
        public Date(int year, int month, int day, int hour, int minute, int second)
        {
        this.m_year = year;
        this.m_month = month;
        this.m_day = day;
        this.m_hour = hour;
        this.m_minute = minute;
        this.m_second = second;
        }

        /// <summary>
        /// Year
        /// </summary>
        public int Year
        {
        get { return m_year; }
        set { m_year = value; }
        }

        /// <summary>
        /// Month (1 - 12)
        /// </summary>
        public int Month
        {
        get { return m_month; }
        set { m_month = value; }
        }

        /// <summary>
        /// Day
        /// </summary>
        public int Day
        {
        get { return m_day; }
        set { m_day = value; }
        }

        /// <summary>
        /// Hour (0 - 23)
        /// </summary>
        public int Hour
        {
        get { return m_hour; }
        set { m_hour = value; }
        }

        /// <summary>
        /// Minute
        /// </summary>
        public int Minute
        {
        get { return m_minute; }
        set { m_minute = value; }
        }

        /// <summary>
        /// Second
        /// </summary>
        public int Second
        {
        get { return m_second; }
        set { m_second = value; }
        }
    }
}
