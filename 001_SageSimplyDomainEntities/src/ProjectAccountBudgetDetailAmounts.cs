/*
 * Holds budget detail rows, each with a project, account, department, amount, amount type and
 * period, as entities whose properties read and write a backing data holder object. Loading starts
 * at Load, which picks one of three loaders from the fiscal year index. Each loader makes a new
 * data loader object, runs its query on ConnectionManager.Instance.GlobalOperation and passes the
 * returned rows to TransformDHOList. TransformDHOList uses the TransformDHO override to wrap each
 * row in an entity.
 */
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;


namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Keeps no fields of its own: every property reads or writes the matching field on the DHO, so
    /// a change through the entity is a change to that DHO object.
    /// </summary>
    public class ProjectAccountBudgetDetailAmounts : TransientEntity
    {
        /// <summary>
        /// Makes an empty DHO and assigns it after the base constructor runs, so MyTransientDHO is
        /// never null for an entity built this way.
        /// </summary>
        public ProjectAccountBudgetDetailAmounts() : base()
        {
            ProjectAccountBudgetDetailAmountsDHO dho = new ProjectAccountBudgetDetailAmountsDHO();
            this.TransientDHO = dho;
        }
        /// <summary>
        /// TransformDHO uses this constructor to wrap each loaded row without copying it.
        /// </summary>
        public ProjectAccountBudgetDetailAmounts( ProjectAccountBudgetDetailAmountsDHO dho )
            : base( dho )
        { }

        #region Mapped DHO properties

        public int PrjId
        {
            get { return this.MyTransientDHO.lPrjId; }
            set { this.MyTransientDHO.lPrjId = value; }
        }

        public int AcctId
        {
            get { return this.MyTransientDHO.lAcctId; }
            set { this.MyTransientDHO.lAcctId = value; }
        }

        public int DptId
        {
            get { return this.MyTransientDHO.lDptId; }
            set { this.MyTransientDHO.lDptId = value; }
        }

        public double BgtAmt
        {
            get { return this.MyTransientDHO.dBgtAmt; }
            set { this.MyTransientDHO.dBgtAmt = value; }
        }

        public short AmtType
        {
            get { return this.MyTransientDHO.nAmtType; }
            set { this.MyTransientDHO.nAmtType = value; }
        }

        /// <summary>
        /// Derived, read-only flag: true only when nAmtType is 0, so an AmtType of 1 gives false;
        /// change AmtType to change it.
        /// </summary>
        public bool IsRevenue
        {
            get { return this.MyTransientDHO.nAmtType == 0; }
        }

        public short Period
        {
            get { return this.MyTransientDHO.nPeriod; }
            set { this.MyTransientDHO.nPeriod = value; }
        }

        #endregion

        #region Convenience Accessor Methods

        /// <summary>
        /// Convenience accessor for instance of <see cref="ProjectAccountBudgetDetailAmountsDHO"/> used by <see cref="TransientEntity"/>.
        /// </summary>
        public ProjectAccountBudgetDetailAmountsDHO MyTransientDHO
        {
            // The as cast gives null if TransientDHO holds some other DHO type, and then every
            // mapped property throws NullReferenceException.
            get { return this.TransientDHO as ProjectAccountBudgetDetailAmountsDHO; }
        }
        #endregion
    }

    public class ProjectAccountBudgetDetailAmountsList : TransientEntityList<ProjectAccountBudgetDetailAmounts>
    {
        public void Load( System.Collections.IList projectIds, int fromPeriod, int toPeriod, int fiscalYear )
        {
            // 1000 goes to LoadTY and 1001 to LoadLY; any other value, such as 999 or 1002, goes
            // unchanged to LoadHist as histYear.
            if ( fiscalYear == 1000 )
                LoadTY( projectIds, fromPeriod, toPeriod );
            else if ( fiscalYear == 1001 )
                LoadLY( projectIds, fromPeriod, toPeriod );
            else
                LoadHist( projectIds, fromPeriod, toPeriod, fiscalYear );
        }

        public void LoadTY( System.Collections.IList projectIds, int fromPeriod, int toPeriod )
        {
            ProjectAccountBudgetDetailAmountsDLO dlo = new ProjectAccountBudgetDetailAmountsDLO();
            // The connection comes from the shared ConnectionManager singleton rather than from a
            // parameter, so every loader here runs on the same global operation.
            this.TransformDHOList(dlo.LoadTY(ConnectionManager.Instance.GlobalOperation, projectIds, fromPeriod, toPeriod));
        }

        public void LoadLY( System.Collections.IList projectIds, int fromPeriod, int toPeriod )
        {
            ProjectAccountBudgetDetailAmountsDLO dlo = new ProjectAccountBudgetDetailAmountsDLO();
            this.TransformDHOList( dlo.LoadLY( ConnectionManager.Instance.GlobalOperation, projectIds, fromPeriod, toPeriod ) );
        }

        public void LoadHist( System.Collections.IList projectIds, int fromPeriod, int toPeriod, int histYear )
        {
            ProjectAccountBudgetDetailAmountsDLO dlo = new ProjectAccountBudgetDetailAmountsDLO();
            this.TransformDHOList( dlo.LoadHist( ConnectionManager.Instance.GlobalOperation, projectIds, fromPeriod, toPeriod, histYear) );
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for a DHO of another type, unlike the as
        /// cast in MyTransientDHO; the new entity wraps the same DHO object.
        /// </summary>
        protected override ProjectAccountBudgetDetailAmounts TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho )
        {
            ProjectAccountBudgetDetailAmountsDHO myDho = ( ProjectAccountBudgetDetailAmountsDHO )dho;
            return new ProjectAccountBudgetDetailAmounts( myDho );
        }

    }
}
