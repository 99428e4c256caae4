/*
 * Damage boost with an id and a value, limited to the cards its CardsFilter accepts. Matching is
 * delegated to CardsFilterHelper, so a null filter accepts every card.
 */
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Events.EventsApplication
{
    public class PlayerDamageBoost
    {
        private readonly int m_id;

        private readonly int m_value;

        private readonly CardsFilter m_filter;

        public PlayerDamageBoost(int id, int value, CardsFilter filter)
        {
            m_id = id;
            m_value = value;
            m_filter = filter;
        }

        public int Id { get { return m_id; } }

        public int Value { get { return m_value; } }

        public bool AcceptsCard(ICardInstance card)
        {
            return CardsFilterHelper.AcceptsCard(m_filter, card);
        }
    }
}
