/*
 * Models a rule that changes the cost of cards matching a filter. Create picks the kind of rule. A
 * set modifier replaces the cost with a fixed value and, when marked immutable, reports
 * StopsComputation as true. An update modifier adds a signed amount, clamps the result at zero and
 * never stops the computation.
 */
using com.pelnerix.omg.data;


namespace Assets.Code.Game.Events.EventsApplication
{
    abstract class CardCostModifier
    {
        private readonly int m_id;
        private readonly CardsFilter m_filter;

        public abstract int ApplyModification(int currentCost);

        public abstract bool StopsComputation();

        protected CardCostModifier(int id, CardsFilter filter)
        {
            m_id = id;
            m_filter = filter;
        }

        public int Id
        {
            get { return m_id; }
        }

        public static CardCostModifier Create(int id, int value, CardsFilter filter, bool setInsteadOfUpdate, bool immutableSet)
        {
            if (setInsteadOfUpdate)
            {
                return new CardCostSetModifier(id, filter, value, immutableSet);
            }

            return new CardCostUpdateModifier(id, filter, value);
        }

        /// <summary>
        /// Matching is delegated to CardsFilterHelper, using the filter given at construction.
        /// </summary>
        public bool AcceptsCard(ICardInstance card)
        {
            return CardsFilterHelper.AcceptsCard(m_filter, card);
        }
    }

    class CardCostUpdateModifier : CardCostModifier
    {
        private readonly int m_value;

        public CardCostUpdateModifier(int id, CardsFilter filter, int value)
            : base(id, filter)
        {
            m_value = value;
        }

        public override int ApplyModification(int currentCost)
        {
            // For example, a cost of 3 with a value of -5 gives 0, and with +2 gives 5.
            return System.Math.Max(0, m_value + currentCost);
        }

        public override bool StopsComputation()
        {
            return false;
        }
    }

    class CardCostSetModifier : CardCostModifier
    {
        private readonly int m_value;
        private readonly bool m_immutable;

        public CardCostSetModifier(int id, CardsFilter filter, int value, bool immutable)
            : base(id, filter)
        {
            m_value = value;
            m_immutable = immutable;
        }

        public override int ApplyModification(int currentCost)
        {
            // The incoming cost is ignored.
            return m_value;
        }

        public override bool StopsComputation()
        {
            return m_immutable;
        }

        /// <summary>
        /// Exposes the same flag that StopsComputation returns.
        /// </summary>
        public bool Immutable
        {
            get { return m_immutable; }
        }
    }
}
