namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Données relatives à une version statique   
    /// </summary>
    [EditionName("Version")]
    public class VersionData
    {
        /// <summary>
        /// Both references stay null when the parameterless constructor is used.
        /// </summary>
        private VersionId m_id; // Parameter id properties.
        /// <summary>
        /// The recycling end date is stored as the project's own Date type, not as System.DateTime.
        /// </summary>
        private Date m_recyclingEndDate; // Parameter recyclingEndDate properties.

        public VersionData() { }

        public VersionData(VersionId id, Date recyclingEndDate)
        {
        this.m_id = id;
        this.m_recyclingEndDate = recyclingEndDate;
        }

        /// <summary>
        /// Identifiant de la version
        /// </summary>
        public VersionId Id
        {
        get { return m_id; }
        set { m_id = value; }
        }

        /// <summary>
        /// Date de fin de recyclage de la version 
        /// </summary>
        public Date RecyclingEndDate
        {
        get { return m_recyclingEndDate; }
        set { m_recyclingEndDate = value; }
        }
    }
}
