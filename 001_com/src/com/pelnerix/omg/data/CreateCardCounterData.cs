namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Initialise le compteur de cette carte    
    /// </summary>
    [EffectTargetAccepted("Player")]
    [System.ComponentModel.Description("Initialise le compteur de cette carte")]
    [EditionName("CreateCardCounter")]
    public class CreateCardCounterData : EffectData
    {
        /// <summary>
        /// By default the counter starts at 0 with a maximum of 1. Nothing here enforces
        /// initialValue &lt;= maxValue.
        /// </summary>
        private int m_initialValue = 0; // Parameter initialValue properties.
        private bool m_repeatable = false; // Parameter repeatable properties.
        private int m_maxValue = 1; // Parameter maxValue properties.

        public CreateCardCounterData() { }

        /// <summary>
        /// Argument order is initial, max, repeatable. Swapping the two ints still compiles but
        /// yields a different counter.
        /// </summary>
        public CreateCardCounterData(int initialValue, int maxValue, bool repeatable)
        {
        this.m_initialValue = initialValue;
        this.m_maxValue = maxValue;
        this.m_repeatable = repeatable;
        }

        /// <summary>
        /// Valeur initial du compteur            
        /// </summary>
        public int InitialValue
        {
        get { return m_initialValue; }
        set { m_initialValue = value; }
        }

        /// <summary>
        /// Valeur maximale du compteur
        /// </summary>
        public int MaxValue
        {
        get { return m_maxValue; }
        set { m_maxValue = value; }
        }

        /// <summary>
        /// Condition de déclenche (en cas de trap)
        /// </summary>
        public bool Repeatable
        {
        get { return m_repeatable; }
        set { m_repeatable = value; }
        }
    }
}
