/*
 * Abstract base that adds nothing to SimplyDHO; only subclasses can construct it.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public abstract class RcEntryBaseDHO : SimplyDHO
    {
        protected RcEntryBaseDHO()
        {
        }
    }
}
