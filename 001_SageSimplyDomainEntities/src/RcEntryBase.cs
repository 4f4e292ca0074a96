/*
 * Abstract entity whose constructors only forward to SimplyEntity and, unlike the others here,
 * leave MergeRule untouched.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities
{
    public abstract class RcEntryBase : SimplyEntity
    {
        #region Constructors

        public RcEntryBase()
        {
        }

        public RcEntryBase(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
        }

        #endregion

        /// <summary>
        /// Public constant fixed at 40; because it is a const, callers compile the value in.
        /// </summary>
        public const int MAXRCNAMELENGTH = 40;
    }
}
