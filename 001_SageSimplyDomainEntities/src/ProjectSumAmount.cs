/*
 * Holds summed amounts, each tied to an ID, account number and department, as entities backed by
 * data holder objects. The list offers four loaders: by account or by department within one
 * account, each in a date-range form and a balance-forward form without dates. Every loader makes
 * a new data loader object, queries on the shared global operation and passes the rows to
 * TransformDHOList, which wraps each one through TransformDHO.
 */
using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;


namespace Sage.Simply.Domain.Entities
{
    public class ProjectSumAmount : TransientEntity
    {
        public ProjectSumAmount() : base()
        {
            ProjectSumAmountDHO dho = new ProjectSumAmountDHO();
            this.TransientDHO = dho;
        }
        public ProjectSumAmount( ProjectSumAmountDHO dho )
            : base( dho )
        { }

        #region Mapped DHO properties

        public int ID
        {
            get { return this.MyTransientDHO.ID; }
            set { this.MyTransientDHO.ID = value; }
        }

        public int AcctNum
        {
            get { return this.MyTransientDHO.AcctNum; }
            set { this.MyTransientDHO.AcctNum = value; }
        }

        public int DeptID
        {
            get { return this.MyTransientDHO.DeptID; }
            set { this.MyTransientDHO.DeptID = value; }
        }

        public double Total
        {
            get { return this.MyTransientDHO.Total; }
            set { this.MyTransientDHO.Total = value; }
        }
        #endregion

        #region Convenience Accessor Methods
        /// <summary>
        /// Convenience accessor for instance of ProjectSumAmountDHO used by TransientEntity.
        /// </summary>
        public ProjectSumAmountDHO MyTransientDHO
        {
            get { return this.TransientDHO as ProjectSumAmountDHO; }
        }
        #endregion
    }

    public class ProjectSumAmountList : TransientEntityList<ProjectSumAmount>
    {
        /// <summary>
        /// Takes a list of account numbers and an optional date range; start and end are nullable
        /// and go to the loader as they are.
        /// </summary>
        public void LoadAcct( int yearIndex, int projectId, DateTime? start, DateTime? end, System.Collections.IList acctNums )
        {
            ProjectSumAmountDLO dlo = new ProjectSumAmountDLO();
            this.TransformDHOList( dlo.LoadAcct( ConnectionManager.Instance.GlobalOperation, yearIndex, projectId, start, end, acctNums) );
        }

        /// <summary>
        /// Takes one account number rather than a list, and the department rows for that account
        /// come from the loader's LoadDept query.
        /// </summary>
        public void LoadDept( int yearIndex, int projectId, int acctNum, DateTime? start, DateTime? end )
        {
            ProjectSumAmountDLO dlo = new ProjectSumAmountDLO();
            this.TransformDHOList( dlo.LoadDept
            ( ConnectionManager.Instance.GlobalOperation, yearIndex, projectId, acctNum, start, end) );
        }

        /// <summary>
        /// Same account list as LoadAcct but with no date range: only the year index, project and
        /// account numbers reach the loader.
        /// </summary>
        public void LoadAcctBalanceForward( int yearIndex, int projectId, System.Collections.IList acctNums )
        {
            ProjectSumAmountDLO dlo = new ProjectSumAmountDLO();
            this.TransformDHOList( dlo.LoadAcctBalanceForward( ConnectionManager.Instance.GlobalOperation, yearIndex, projectId, acctNums ) );
        }

        /// <summary>
        /// Department counterpart of LoadAcctBalanceForward: one account number and no dates.
        /// </summary>
        public void LoadDeptBalanceForward( int yearIndex, int projectId, int acctNum )
        {
            ProjectSumAmountDLO dlo = new ProjectSumAmountDLO();
            this.TransformDHOList( dlo.LoadDeptBalanceForward( ConnectionManager.Instance.GlobalOperation, yearIndex, projectId, acctNum ) );
        }

		/// <summary>
		/// The direct cast throws InvalidCastException for any other DHO type; the new entity wraps
		/// the row without copying it.
		/// </summary>
		protected override ProjectSumAmount TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho )
		{
            ProjectSumAmountDHO myDho = ( ProjectSumAmountDHO )dho;
            return new ProjectSumAmount( myDho );
		}

    }
}
