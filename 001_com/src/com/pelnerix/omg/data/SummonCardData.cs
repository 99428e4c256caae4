/*
 * Describes a summon card for editing: its fixed Summon card type, life, attack and movement
 * points, plus lists of families and properties. Both lists start empty and non-null under either
 * constructor, and the three stats stay at 0 unless the three-argument constructor or a setter
 * changes them.
 */
using System.Collections.Generic;
using Pelnerix.OMG.Core;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Donnée de cartes de type invocation
    /// </summary>
    [EditionName("SummonCard")]
    public class SummonCardData : CardData
    {
        /// <summary>
        /// Returns a constant, so every instance reports Summon whatever its other fields hold.
        /// </summary>
        public override CardType CardType
        {
            get { return CardType.Summon; }
        }

        /// <summary>
        /// The Order numbers, not declaration order, give attack 21, life 22, movement 23, families
        /// 24 and properties 25.
        /// </summary>
        [Order(22)]
        private int m_life;
        [Order(21)]
        private int m_attack;
        [Order(23)]
        private int m_movementPoint;

        [Order(24)]
        private List<SummonFamily> m_families = new List<SummonFamily>();

        [Order(25)]
        private List<SummonProperty> m_properties = new List<SummonProperty>();

        /// <summary>
        /// Keeps the empty Families and Properties lists from their initializers; the
        /// three-argument constructor does the same.
        /// </summary>
        public SummonCardData()
        {
        }

        public SummonCardData(int life, int attack, int movementPoint)
        {
            m_life = life;
            m_attack = attack;
            m_movementPoint = movementPoint;
        }

        public int Life
        {
            get
            {
                return m_life;
            }

            set
            {
                m_life = value;
            }
        }

        public int Attack
        {
            get
            {
                return m_attack;
            }

            set
            {
                m_attack = value;
            }
        }

        public int MovementPoint
        {
            get
            {
                return m_movementPoint;
            }

            set
            {
                m_movementPoint = value;
            }
        }

        public List<SummonFamily> Families
        {
            get
            {
                return m_families;
            }

            set
            {
                m_families = value;
            }
        }

        public List<SummonProperty> Properties
        {
            get
            {
                return m_properties;
            }

            set
            {
                m_properties = value;
            }
        }
    }

}
