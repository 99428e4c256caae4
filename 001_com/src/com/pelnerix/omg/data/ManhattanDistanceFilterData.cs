namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Filtre en fonction de la distance de manhattan en cellule.          
    /// </summary>
    [System.ComponentModel.Description("Filtre en fonction de la distance de manhattan en cellule")]
    [EditionName("ManhattanDistanceFilter")]
    public class ManhattanDistanceFilterData : TargetFilterData
    {
        /// <summary>
        /// Both bounds count cells. The defaults 0 and 1 keep the origin cell and its direct
        /// neighbours. For example, a shift of 1 column and 2 rows gives distance 1+2=3.
        /// </summary>
        private int m_min = 0; // Parameter min properties.
        private int m_max = 1; // Parameter max properties.

        public ManhattanDistanceFilterData() { }

        /// <summary>
        /// Nothing checks that min is no greater than max.
        /// </summary>
        public ManhattanDistanceFilterData(int min, int max)
        {
        this.m_min = min;
        this.m_max = max;
        }

        /// <summary>
        /// Distance minimale entre l'origine du tir et les cibles
        /// </summary>
        public int Min
        {
        get { return m_min; }
        set { m_min = value; }
        }

        /// <summary>
        /// Distance maximale entre l'origine du tir et les cibles
        /// </summary>
        public int Max
        {
        get { return m_max; }
        set { m_max = value; }
        }
    }
}
