/*
 * Exposes the invariant culture through one static field, so code in this assembly can format and
 * parse values independently of the user's locale.
 */
using System.Globalization;

namespace RestSharp.Contrib
{
  internal class Helpers
  {  
    public static readonly CultureInfo InvariantCulture = CultureInfo.InvariantCulture;  
  
  }
}
