/*
 * Supplies the project ledger's shared observers, its list-record collection and a lazily created
 * vendor observer. ProjectListRecList.Load reads the revenue and expense account ranges, converts
 * their start and end account numbers to ids, and passes these and the session date to
 * ProjectListRecDLO. Each returned DHO then becomes a ProjectListRec through TransformDHO. Clone
 * creates an empty list and copies the items into it.
 */
namespace Sage.Simply.Domain.Entities
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess;
    
    using global::Simply.Domain.Utility;

    public class ProjectListRecMgrObserver : ListRecMgrObserver
    {
        public static ProjectListRecMgrObserver Instance = new ProjectListRecMgrObserver();
    }

    public class ProjectListGridViewObserver : LedgerObserver
    {
        private static ProjectListGridViewObserver m_observer;

        public static ProjectListGridViewObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new ProjectListGridViewObserver();
                return m_observer;
            }
        }
    }

    public class ProjectListRecList : Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections.TransientEntityList<ProjectListRec>, IListRectList
    {
        public void Load()
        {
            // These ids are read from AccountRanges on every call, so a change to the ranges takes
            // effect at the next Load.
            int revenueStart, revenueEnd, expenseStart, expenseEnd;
            revenueStart = AccountRanges.Instance.RevenueAccountRange.StartAcctNum.AcctNumAsID;
            revenueEnd = AccountRanges.Instance.RevenueAccountRange.EndAcctNum.AcctNumAsID;
            expenseStart = AccountRanges.Instance.ExpenseAccountRange.StartAcctNum.AcctNumAsID;
            expenseEnd = AccountRanges.Instance.ExpenseAccountRange.EndAcctNum.AcctNumAsID;

            base.TransformDHOList(new ProjectListRecDLO().Load(
                ConnectionManager.Instance.GlobalOperation, CompShared.Instance.SessionDate.Value,
                revenueStart, revenueEnd, expenseStart, expenseEnd));
        }

        public override object Clone()
        {
            ProjectListRecList projListRecList = new ProjectListRecList();
            this.CopyTo(projListRecList);
            return projListRecList;
        }

        protected override ProjectListRec TransformDHO(TransientDHO dho)
        {
            // A direct cast, so a DHO of another type throws InvalidCastException.
            var projListRecDHO = (ProjectListRecDHO)dho;

            return new ProjectListRec(projListRecDHO);
        }
    }

    /// <summary>
    /// Created on the first read of Instance and reused afterwards; unlike the other observers it
    /// has no base class.
    /// </summary>
    public class VendorObserver
    {
        private static VendorObserver m_observer;

        public static VendorObserver Instance
        {
            get
            {
                if (m_observer == null)
                    m_observer = new VendorObserver();
                return m_observer;
            }
        }

        public void OnLedgerAnyChange()
        {
        }
    }
}
