

using static Pelnerix.OMG.Games.Common;

namespace com.pelnerix.omg.data
{
}
