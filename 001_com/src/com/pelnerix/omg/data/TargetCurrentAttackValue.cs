using com.pelnerix.utz;


using com.pelnerix.omg.editing;
using Pelnerix.OMG.Cards.Common;
using static Pelnerix.OMG.Games.Common;

namespace com.pelnerix.omg.data
{
}
