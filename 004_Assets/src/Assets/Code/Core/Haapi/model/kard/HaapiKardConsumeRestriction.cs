/*
 * Wraps a list of restrictions as a consume error; getErrorMessage returns only the first entry's
 * message, so the list must be non-null and hold at least one restriction.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.kard
{
    public class HaapiKardConsumeRestriction : BaseHaapiKardConsumeError
    {
        public List<Restriction> restrictions;
        
        public override string getErrorMessage()
        {
            return restrictions[0].message;
        }

        public class Restriction
        {
            public string reason;
            public string message;
        }
    }
}
