namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Nombre d'invoc avec portée
    /// </summary>
    [EditionName("NumberOfSummonWithRange")]
    [System.ComponentModel.Description("Nombre d'invoc avec portée")]
    public class NumberOfSummonWithRange : DynamicValue
    {
        /// <summary>
        /// Stays null with the parameterless constructor until a team is chosen.
        /// </summary>
        private PlayerTarget m_teamFilter; // Parameter teamFilter properties.
        /// <summary>
        /// Judging by the names, the value reads as fixedValue plus valuePerSummon for each counted
        /// summon. For example, 3 summons at 2 each plus 1 gives 7. The computation itself lies
        /// outside this type.
        /// </summary>
        private int m_valuePerSummon = 0; // Parameter valuePerSummon properties.
        private int m_fixedValue = 0; // Parameter fixedValue properties.

        public NumberOfSummonWithRange() { }

        /// <summary>
        /// Both ints default to 0, so an unset instance contributes 0 whatever the summon count.
        /// </summary>
        public NumberOfSummonWithRange(PlayerTarget teamFilter, int valuePerSummon, int fixedValue)
        {
        this.m_teamFilter = teamFilter;
        this.m_valuePerSummon = valuePerSummon;
        this.m_fixedValue = fixedValue;
        }

        /// <summary>
        /// Equipe des invocs qu'on aura en référence 
        /// </summary>
        public PlayerTarget TeamFilter
        {
        get { return m_teamFilter; }
        set { m_teamFilter = value; }
        }

        /// <summary>
        /// Valeur par invoc PA ou Bonus stats
        /// </summary>
        public int ValuePerSummon
        {
        get { return m_valuePerSummon; }
        set { m_valuePerSummon = value; }
        }

        /// <summary>
        /// Valeur fixe.
        /// </summary>
        public int FixedValue
        {
        get { return m_fixedValue; }
        set { m_fixedValue = value; }
        }
    }
}
