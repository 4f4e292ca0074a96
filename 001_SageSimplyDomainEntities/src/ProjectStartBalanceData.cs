/*
 * Holds each project's name, its second name field and its starting revenue and expense balances,
 * for the current and the LY year, as entities backed by data holder objects. The list loads them
 * in a single call that passes the project IDs, the balance-forward flag and a start and end year
 * index to a data loader on the shared global operation. TransformDHO then wraps each returned row
 * in an entity.
 */
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;


namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Every property passes straight through to the DHO field of the same name, so the entity
    /// keeps no state apart from that object.
    /// </summary>
    public class ProjectStartBalanceData : TransientEntity
    {
        public ProjectStartBalanceData() : base()
        {
            ProjectStartBalanceDataDHO dho = new ProjectStartBalanceDataDHO();
            this.TransientDHO = dho;
        }
        public ProjectStartBalanceData( ProjectStartBalanceDataDHO dho )
            : base( dho )
        { }

        #region Mapped DHO properties

        public int ProjectId
        {
            get { return this.MyTransientDHO.ProjectId; }
            set { this.MyTransientDHO.ProjectId = value; }
        }

        public string Name
        {
            get { return this.MyTransientDHO.Name; }
            set { this.MyTransientDHO.Name = value; }
        }

        public string NameF
        {
            get { return this.MyTransientDHO.NameF; }
            set { this.MyTransientDHO.NameF = value; }
        }

        public double StartRevBalance
        {
            get { return this.MyTransientDHO.StartRevBalance; }
            set { this.MyTransientDHO.StartRevBalance = value; }
        }

        public double StartExpBalance
        {
            get { return this.MyTransientDHO.StartExpBalance; }
            set { this.MyTransientDHO.StartExpBalance = value; }
        }

        public double StartRevBalanceLY
        {
            get { return this.MyTransientDHO.StartRevBalanceLY; }
            set { this.MyTransientDHO.StartRevBalanceLY = value; }
        }

        public double StartExpBalanceLY
        {
            get { return this.MyTransientDHO.StartExpBalanceLY; }
            set { this.MyTransientDHO.StartExpBalanceLY = value; }
        }
        #endregion

        #region Convenience Accessor Methods

        /// <summary>
        /// Convenience accessor for instance of <see cref="ProjectStartBalanceDataDHO"/> used by <see cref="TransientEntity"/>.
        /// </summary>
        public ProjectStartBalanceDataDHO MyTransientDHO
        {
            // The as cast yields null for a DHO of another type, and the mapped properties then
            // throw NullReferenceException.
            get { return this.TransientDHO as ProjectStartBalanceDataDHO; }
        }
        #endregion
    }

    public class ProjectStartBalanceDataList : TransientEntityList<ProjectStartBalanceData>
    {
        /// <summary>
        /// Does no branching on the year indexes, unlike the budget lists: reportBalanceForward,
        /// startYearIndex and endYearIndex all go unchanged to the loader, so any selection by year
        /// happens in the loader's query.
        /// </summary>
        public void Load( System.Collections.IList projectIDs, bool reportBalanceForward, int startYearIndex, int endYearIndex )
        {
            ProjectStartBalanceDataDLO prjBalancesDLO = new ProjectStartBalanceDataDLO();
            TransformDHOList
            ( prjBalancesDLO.Load( ConnectionManager.Instance.GlobalOperation, projectIDs, reportBalanceForward, startYearIndex, endYearIndex ) );
        }

		/// <summary>
		/// The direct cast throws InvalidCastException if the row is another DHO type; each entity
		/// wraps its row without copying it.
		/// </summary>
		protected override ProjectStartBalanceData TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho )
		{
            ProjectStartBalanceDataDHO prjBalancesDHO = ( ProjectStartBalanceDataDHO )dho;
            return new ProjectStartBalanceData( prjBalancesDHO );
		}
    }
}
