/*
 * Filter types: abstract CardsFilter and TradingCardsFilter carry no data, AllCardsFilter adds
 * nothing, and AoeCardsFilter holds an optional zone type.
 */
using static Pelnerix.Spin.CommonMessages;

namespace com.pelnerix.omg.data
{
    [EditionName("CardsFilter")]
    public abstract class CardsFilter {

        public CardsFilter()
        {
        }
    }

    [EditionName("TradingCardsFilter")]
    public abstract class TradingCardsFilter : CardsFilter
    {
        public TradingCardsFilter()
        {
        }
    }

    [EditionName("AllCardsFilter")]
    public class AllCardsFilter : TradingCardsFilter
    {
        public AllCardsFilter(){}   
    }

    [EditionName("AoeCardsFilter")]
    public class AoeCardsFilter : TradingCardsFilter
    {
        /// <summary>
        /// The field is nullable, so null is kept distinct from every AoeType value; the
        /// parameterless constructor leaves it null.
        /// </summary>
        AoeType? m_aoeType;

        public AoeCardsFilter()
        {
        }

        public AoeCardsFilter(AoeType? aoeType)
        {
            m_aoeType = aoeType;
        }

        public AoeType? AoeType { get => m_aoeType; set => m_aoeType = value; }
    }
}
