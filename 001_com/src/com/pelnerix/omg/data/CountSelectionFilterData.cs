namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Sélectionne N premières(ou dernières) cibles
    /// </summary>
    [System.ComponentModel.Description("Sélectionne N premières(ou dernières) cibles")]
    [EditionName("CountSelectionFilter")]
    public class CountSelectionFilterData : TargetFilterData
    {
        /// <summary>
        /// With the defaults, only the first target is kept.
        /// </summary>
        private bool m_reverseOrder = false; // Parameter reverseOrder properties.
        /// <summary>
        /// A count of 3 over five targets keeps entries 1 to 3, or entries 3 to 5 when ReverseOrder
        /// is set.
        /// </summary>
        private int m_targetsCount = 1; // Parameter targetsCount properties.

        public CountSelectionFilterData() { }

        /// <summary>
        /// The arguments come in a different order from the fields: the count first, then the
        /// direction.
        /// </summary>
        public CountSelectionFilterData(int targetsCount, bool reverseOrder)
        {
        this.m_targetsCount = targetsCount;
        this.m_reverseOrder = reverseOrder;
        }

        /// <summary>
        /// Nombre de cibles à sélectionner
        /// </summary>
        public int TargetsCount
        {
        get { return m_targetsCount; }
        set { m_targetsCount = value; }
        }

        /// <summary>
        /// La sélection se fait t'elle dans l'ordre inverse (Sélectionne les derniers de la liste).
        /// </summary>
        public bool ReverseOrder
        {
        get { return m_reverseOrder; }
        set { m_reverseOrder = value; }
        }
    }
}
