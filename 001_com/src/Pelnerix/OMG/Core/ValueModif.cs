/*
 * Immutable record of a value change (before, after, modification), copied field by field from the
 * game's ValueModification by From.
 */
using Pelnerix.Framework.Helpers.Extensions;

namespace Pelnerix.OMG.Core
{
    public struct ValueModif
    {
        public readonly int ValueBefore;
        public readonly int ValueAfter;
        public readonly int Modification;

        public ValueModif(int valueBefore, int valueAfter, int modification)
        {
            ValueBefore = valueBefore;
            ValueAfter = valueAfter;
            this.Modification = modification;
        }

        /// <summary>
        /// The three numbers are taken as given; none is recomputed from the others.
        /// </summary>
        public static ValueModif From(Pelnerix.OMG.Games.Common.ValueModification modif)
        {
            return new ValueModif(modif.ValueBefore, modif.ValueAfter, modif.Modification);
        }
    }
}
