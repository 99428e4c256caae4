using Pelnerix.OMG.Core;

namespace Assets.Code.Core.Extensions
{
    /// <summary>
    /// The change a value really went through (after minus before), which can differ from the
    /// modification asked for when the value was capped.
    /// </summary>
    public static class ValueModifExtensions
    {
        public static int GetTrueValueModif(this ValueModif modif)
        {
            return modif.ValueAfter - modif.ValueBefore;
        }
    }
}
