/*
 * Gives the SimplyDHODataSource base its item type, GroupExpenseUDEAcctsDHO, and the DLO that
 * loads and saves those items. The parameterless constructor passes false for async.
 */
using System;
namespace Sage.Simply.DataAccess.Collections
{
    public class GroupExpenseUDEAcctsDHODataSource : SimplyDHODataSource
    {
        public GroupExpenseUDEAcctsDHODataSource() : this(false) { }
        public GroupExpenseUDEAcctsDHODataSource(bool async) : base(async) { }
        protected override Type ItemType
        {
            get
            {
                return typeof(GroupExpenseUDEAcctsDHO);
            }
        }
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                // The instance is created on first access and then shared by every later caller.
                return GroupExpenseUDEAcctsDLO.Instance;
            }
        }
    }
}
