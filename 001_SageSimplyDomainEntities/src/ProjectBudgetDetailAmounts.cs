/*
 * Holds per-project budget rows, each with revenue and expense budget amounts for one period, as
 * entities backed by data holder objects. The list's Load method chooses a loader from the fiscal
 * year index: 1000 and 1001 pick dedicated loaders, and every other value goes to the history
 * loader. Each loader queries through a new data loader object on the shared global operation and
 * turns the rows into entities through TransformDHO.
 */
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;


namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Unlike the account-level budget entity, revenue and expense are two separate amounts on one
    /// row, not one amount with a type code.
    /// </summary>
    public class ProjectBudgetDetailAmounts : TransientEntity
    {
        /// <summary>
        /// Assigning a fresh DHO keeps MyTransientDHO non-null, so the setters work on a new,
        /// unloaded entity.
        /// </summary>
        public ProjectBudgetDetailAmounts() : base()
        {
            ProjectBudgetDetailAmountsDHO dho = new ProjectBudgetDetailAmountsDHO();
            this.TransientDHO = dho;
        }
        public ProjectBudgetDetailAmounts( ProjectBudgetDetailAmountsDHO dho )
            : base( dho )
        { }

        #region Mapped DHO properties

        public int PrjId
        {
            get { return this.MyTransientDHO.lPrjId; }
            set { this.MyTransientDHO.lPrjId = value; }
        }

        public double BgtRev
        {
            get { return this.MyTransientDHO.dBgtRev; }
            set { this.MyTransientDHO.dBgtRev = value; }
        }

        public double BgtExp
        {
            get { return this.MyTransientDHO.dBgtExp; }
            set { this.MyTransientDHO.dBgtExp = value; }
        }

        public short Period
        {
            get { return this.MyTransientDHO.nPeriod; }
            set { this.MyTransientDHO.nPeriod = value; }
        }

        #endregion

        #region Convenience Accessor Methods

        /// <summary>
        /// Convenience accessor for instance of <see cref="ProjectBudgetDetailAmountsDHO"/> used by <see cref="TransientEntity"/>.
        /// </summary>
        public ProjectBudgetDetailAmountsDHO MyTransientDHO
        {
            // Returns null when TransientDHO holds another DHO type, and the property accessors
            // then throw NullReferenceException.
            get { return this.TransientDHO as ProjectBudgetDetailAmountsDHO; }
        }
        #endregion
    }

    public class ProjectBudgetDetailAmountsList : TransientEntityList<ProjectBudgetDetailAmounts>
    {
        public void Load( System.Collections.IList projectIds, int fromPeriod, int toPeriod, int fiscalYear )
        {
            // A fiscalYear of 1000 calls LoadTY and 1001 calls LoadLY; a value such as 3 is passed
            // to LoadHist as histYear.
            if (fiscalYear == 1000)
                LoadTY(projectIds, fromPeriod, toPeriod);
            else if (fiscalYear == 1001)
                LoadLY(projectIds, fromPeriod, toPeriod);
            else
                LoadHist(projectIds, fromPeriod, toPeriod, fiscalYear);
        }

        public void LoadTY( System.Collections.IList projectIds, int fromPeriod, int toPeriod )
        {
            ProjectBudgetDetailAmountsDLO dlo = new ProjectBudgetDetailAmountsDLO();
            // TransformDHOList receives the loader's result and uses TransformDHO below to build
            // one entity per returned row.
            this.TransformDHOList(dlo.LoadTY(ConnectionManager.Instance.GlobalOperation, projectIds, fromPeriod, toPeriod));
        }

        public void LoadLY( System.Collections.IList projectIds, int fromPeriod, int toPeriod )
        {
            ProjectBudgetDetailAmountsDLO dlo = new ProjectBudgetDetailAmountsDLO();
            this.TransformDHOList( dlo.LoadLY( ConnectionManager.Instance.GlobalOperation, projectIds, fromPeriod, toPeriod ) );
        }

        public void LoadHist( System.Collections.IList projectIds, int fromPeriod, int toPeriod, int histYear )
        {
            ProjectBudgetDetailAmountsDLO dlo = new ProjectBudgetDetailAmountsDLO();
            this.TransformDHOList( dlo.LoadHist( ConnectionManager.Instance.GlobalOperation, projectIds, fromPeriod, toPeriod, histYear) );
        }

        /// <summary>
        /// The cast throws InvalidCastException if the row is not a ProjectBudgetDetailAmountsDHO;
        /// the entity wraps the row without copying it.
        /// </summary>
        protected override ProjectBudgetDetailAmounts TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho )
        {
            ProjectBudgetDetailAmountsDHO myDho = ( ProjectBudgetDetailAmountsDHO )dho;
            return new ProjectBudgetDetailAmounts( myDho );
        }

    }
}
