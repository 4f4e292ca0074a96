/*
 * ValidatingComponent subclass whose Clone returns this same instance, so clones share all state.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.QBConversion
{
    public class ValidatingComponentNonData : ValidatingComponent
    {
        public override object Clone()
        {
            return this;
        }
    }
}
