/*
 * Dynamic value described as random, storing a dice count, a dice field and a fixed addend;
 * nothing here rolls.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Random value")]
    [EditionName("Dice")]
    public class DiceValue : DynamicValue
    {
        private int m_diceCount;
        private int m_dice;

        //Add to the dice roll
        private int m_fixedValue;

        public DiceValue()
        {
        }

        /// <summary>
        /// All three numbers are stored as given, with no range check, so zero or negative counts
        /// are kept.
        /// </summary>
        public DiceValue(int diceCount, int dice, int fixedValue)
        {
            m_diceCount = diceCount;
            m_dice = dice;
            m_fixedValue = fixedValue;
        }


        public int DiceCount { get => m_diceCount; set => m_diceCount = value; }
        public int Dice { get => m_dice; set => m_dice = value; }
        public int FixedValue { get => m_fixedValue; set => m_fixedValue = value; }
    }
}
