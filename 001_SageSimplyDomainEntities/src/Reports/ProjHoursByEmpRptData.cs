/*
 * Holds report rows of hours and expense per project, employee and journal entry as entities
 * backed by data holder objects. The list's Load passes a year index, project and employee ID
 * lists, an optional date range and an expense account range to a data loader on the shared global
 * operation. TransformDHO then wraps each returned row in an entity. Clone is overridden so that a
 * copy of the list keeps the report list type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Marks the entity as serializable; this attribute covers only this class, and each base class
    /// and the DHO it holds need the attribute too for serialization to succeed.
    /// </summary>
    [Serializable]
    public class ProjHoursByEmpRptData : TransientEntity
    {
        public ProjHoursByEmpRptData() : base()
        {
            ProjHoursByEmpRptDataDHO dho = new ProjHoursByEmpRptDataDHO();
            this.TransientDHO = dho;
        }
        public ProjHoursByEmpRptData( ProjHoursByEmpRptDataDHO dho )
            : base( dho )
        { }

        #region Mapped DHO properties

        public int ProjId
        {
            get { return this.MyTransientDHO.ProjId; }
            set { this.MyTransientDHO.ProjId = value; }
        }

        public int EmpId
        {
            get { return this.MyTransientDHO.EmpId; }
            set { this.MyTransientDHO.EmpId = value; }
        }

        public int JourId
        {
            get { return this.MyTransientDHO.JourId; }
            set { this.MyTransientDHO.JourId = value; }
        }

        public DateTime? JourDate
        {
            get { return this.MyTransientDHO.JourDate; }
            set { this.MyTransientDHO.JourDate = value; }
        }

        public double Expense
        {
            get { return this.MyTransientDHO.Expense; }
            set { this.MyTransientDHO.Expense = value; }
        }

        /// <summary>
        /// RegHrs, OT1Hrs, OT2Hrs and the twenty IncAHrs to IncTHrs properties below all map one to
        /// one onto the DHO fields of the same names, with no totals kept here; summing across them
        /// is left to the code that reads the row.
        /// </summary>
        public double RegHrs
        {
            get { return this.MyTransientDHO.RegHrs; }
            set { this.MyTransientDHO.RegHrs = value; }
        }

        public double OT1Hrs
        {
            get { return this.MyTransientDHO.OT1Hrs; }
            set { this.MyTransientDHO.OT1Hrs = value; }
        }

        public double OT2Hrs
        {
            get { return this.MyTransientDHO.OT2Hrs; }
            set { this.MyTransientDHO.OT2Hrs = value; }
        }

        public double IncAHrs
        {
            get { return this.MyTransientDHO.IncAHrs; }
            set { this.MyTransientDHO.IncAHrs = value; }
        }

        public double IncBHrs
        {
            get { return this.MyTransientDHO.IncBHrs; }
            set { this.MyTransientDHO.IncBHrs = value; }
        }

        public double IncCHrs
        {
            get { return this.MyTransientDHO.IncCHrs; }
            set { this.MyTransientDHO.IncCHrs = value; }
        }

        public double IncDHrs
        {
            get { return this.MyTransientDHO.IncDHrs; }
            set { this.MyTransientDHO.IncDHrs = value; }
        }

        public double IncEHrs
        {
            get { return this.MyTransientDHO.IncEHrs; }
            set { this.MyTransientDHO.IncEHrs = value; }
        }

        public double IncFHrs
        {
            get { return this.MyTransientDHO.IncFHrs; }
            set { this.MyTransientDHO.IncFHrs = value; }
        }

        public double IncGHrs
        {
            get { return this.MyTransientDHO.IncGHrs; }
            set { this.MyTransientDHO.IncGHrs = value; }
        }

        public double IncHHrs
        {
            get { return this.MyTransientDHO.IncHHrs; }
            set { this.MyTransientDHO.IncHHrs = value; }
        }

        public double IncIHrs
        {
            get { return this.MyTransientDHO.IncIHrs; }
            set { this.MyTransientDHO.IncIHrs = value; }
        }

        public double IncJHrs
        {
            get { return this.MyTransientDHO.IncJHrs; }
            set { this.MyTransientDHO.IncJHrs = value; }
        }

        public double IncKHrs
        {
            get { return this.MyTransientDHO.IncKHrs; }
            set { this.MyTransientDHO.IncKHrs = value; }
        }

        public double IncLHrs
        {
            get { return this.MyTransientDHO.IncLHrs; }
            set { this.MyTransientDHO.IncLHrs = value; }
        }

        public double IncMHrs
        {
            get { return this.MyTransientDHO.IncMHrs; }
            set { this.MyTransientDHO.IncMHrs = value; }
        }

        public double IncNHrs
        {
            get { return this.MyTransientDHO.IncNHrs; }
            set { this.MyTransientDHO.IncNHrs = value; }
        }

        public double IncOHrs
        {
            get { return this.MyTransientDHO.IncOHrs; }
            set { this.MyTransientDHO.IncOHrs = value; }
        }

        public double IncPHrs
        {
            get { return this.MyTransientDHO.IncPHrs; }
            set { this.MyTransientDHO.IncPHrs = value; }
        }

        public double IncQHrs
        {
            get { return this.MyTransientDHO.IncQHrs; }
            set { this.MyTransientDHO.IncQHrs = value; }
        }

        public double IncRHrs
        {
            get { return this.MyTransientDHO.IncRHrs; }
            set { this.MyTransientDHO.IncRHrs = value; }
        }

        public double IncSHrs
        {
            get { return this.MyTransientDHO.IncSHrs; }
            set { this.MyTransientDHO.IncSHrs = value; }
        }

        public double IncTHrs
        {
            get { return this.MyTransientDHO.IncTHrs; }
            set { this.MyTransientDHO.IncTHrs = value; }
        }

        #endregion

        #region Convenience Accessor Methods
        /// <summary>
        /// Convenience accessor for instance of ProjHoursByEmpRptDataDHO used by TransientEntity.
        /// </summary>
        public ProjHoursByEmpRptDataDHO MyTransientDHO
        {
            // Returns null when TransientDHO holds another DHO type, and every mapped property
            // then throws NullReferenceException.
            get { return this.TransientDHO as ProjHoursByEmpRptDataDHO; }
            // Replaces the backing object, so all properties read and write the new DHO from then
            // on; assigning null leaves the getters throwing.
            set { this.TransientDHO = value; }
        }
        #endregion
    }

    public class ProjHoursByEmpRptDataList : TransientEntityList<ProjHoursByEmpRptData>
    {
        /// <summary>
        /// The expense account range goes to the loader as two integers, expAcctStart and
        /// expAcctEnd; the date bounds are nullable and passed through as they are.
        /// </summary>
        public void Load( int yearIndex, IList projIdList, IList empIdList, DateTime? startDate, DateTime? endDate, int expAcctStart, int expAcctEnd )
        {
            ProjHoursByEmpRptDataDLO dlo = new ProjHoursByEmpRptDataDLO();
            TransformDHOList( dlo.Load( ConnectionManager.Instance.GlobalOperation, yearIndex, projIdList, empIdList, startDate, endDate,
                                        expAcctStart, expAcctEnd) );
        }

        /// <summary>
        /// Overridden so the copy is a ProjHoursByEmpRptDataList and not a base list, so its Load
        /// stays callable; CopyTo fills the new list from this one.
        /// </summary>
        public override object Clone()
        {
            ProjHoursByEmpRptDataList list = new ProjHoursByEmpRptDataList();
            this.CopyTo( list );

            return list;
        }

		/// <summary>
		/// The direct cast throws InvalidCastException if the row is not a
		/// ProjHoursByEmpRptDataDHO; the entity wraps the row without copying it.
		/// </summary>
		protected override ProjHoursByEmpRptData TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho )
		{
            ProjHoursByEmpRptDataDHO myDho = ( ProjHoursByEmpRptDataDHO )dho;
            return new ProjHoursByEmpRptData( myDho );
		}
    }
}
