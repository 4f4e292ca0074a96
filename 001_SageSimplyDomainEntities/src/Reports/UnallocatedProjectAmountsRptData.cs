/*
 * Holds report rows of journal entries posted to project accounts, each with account names, the
 * account amount and the unallocated amount. These rows are entities backed by data holder
 * objects. The list's Load passes a year index, two flags for unallocated and partial entries, an
 * optional date range and filter criteria to a data loader on the shared global operation.
 * TransformDHO wraps each returned row. Clone is overridden so that a copy keeps the report list
 * type.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Every property passes straight through to the DHO field of the same name, so the entity
    /// itself keeps no state apart from that object.
    /// </summary>
    public class UnallocatedProjectAmountsRptData : TransientEntity
    {
        public UnallocatedProjectAmountsRptData() : base()
        {
            UnallocatedProjectAmountsReportDataDHO dho = new UnallocatedProjectAmountsReportDataDHO();
            this.TransientDHO = dho;
        }
        public UnallocatedProjectAmountsRptData( UnallocatedProjectAmountsReportDataDHO dho )
            : base( dho )
        { }

        #region Mapped DHO properties

        public int ProjId
        {
            get { return this.MyTransientDHO.ProjId; }
            set { this.MyTransientDHO.ProjId = value; }
        }

        public int AcctId
        {
            get { return this.MyTransientDHO.AcctId; }
            set { this.MyTransientDHO.AcctId = value; }
        }

        public short Module
        {
            get { return this.MyTransientDHO.Module; }
            set { this.MyTransientDHO.Module = value; }
        }

        public short Type
        {
            get { return this.MyTransientDHO.Type; }
            set { this.MyTransientDHO.Type = value; }
        }

        public DateTime? JourDate
        {
            get { return this.MyTransientDHO.JourDate; }
            set { this.MyTransientDHO.JourDate = value; }
        }

        public string Source
        {
            get { return this.MyTransientDHO.Source; }
            set { this.MyTransientDHO.Source = value; }
        }

        public string Comment
        {
            get { return this.MyTransientDHO.Comment; }
            set { this.MyTransientDHO.Comment = value; }
        }

        public int RecNum
        {
            get { return this.MyTransientDHO.RecNum; }
            set { this.MyTransientDHO.RecNum = value; }
        }

        /// <summary>
        /// Class is a ushort while Module and Type are short, so values copied between them need a
        /// cast, and a negative short does not fit.
        /// </summary>
        public ushort Class
        {
            get { return this.MyTransientDHO.Class; }
            set { this.MyTransientDHO.Class = value; }
        }

        public string AcctName
        {
            get { return this.MyTransientDHO.AcctName; }
            set { this.MyTransientDHO.AcctName = value; }
        }

        public string AcctNameAlt
        {
            get { return this.MyTransientDHO.AcctNameAlt; }
            set { this.MyTransientDHO.AcctNameAlt = value; }
        }

        public double AcctAmount
        {
            get { return this.MyTransientDHO.AcctAmount; }
            set { this.MyTransientDHO.AcctAmount = value; }
        }

        public double UnallocAmount
        {
            get { return this.MyTransientDHO.UnallocAmount; }
            set { this.MyTransientDHO.UnallocAmount = value; }
        }

        #endregion

        #region Convenience Accessor Methods
        /// <summary>
        /// Convenience accessor for instance of UnallocatedProjectAmountsReportDataDHO used by TransientEntity.
        /// </summary>
        public UnallocatedProjectAmountsReportDataDHO MyTransientDHO
        {
            // Yields null for a DHO of another type, and the mapped properties then throw
            // NullReferenceException.
            get { return this.TransientDHO as UnallocatedProjectAmountsReportDataDHO; }
            // Replaces the backing object; later reads and writes go to the new DHO.
            set { this.TransientDHO = value; }
        }
        #endregion
    }

    public class UnallocatedProjectAmountsRptDataList : TransientEntityList<UnallocatedProjectAmountsRptData>
    {
        /// <summary>
        /// Builds a new UnallocatedProjectAmountsRptDataList so the copy keeps Load; CopyTo fills
        /// it from this list.
        /// </summary>
        public override object Clone()
        {
            UnallocatedProjectAmountsRptDataList list = new UnallocatedProjectAmountsRptDataList();
            this.CopyTo( list );

            return list;
        }

        /// <summary>
        /// includeUnallocated and includePartial go to the loader unchanged, as do the nullable
        /// dates and the IBasicList filter criteria; this method does not check or combine them.
        /// </summary>
        public void Load(int yearIndex, bool includeUnallocated, bool includePartial, DateTime? start, DateTime? end,
            IBasicList filterCriteria)
        {
            UnallocatedProjectAmountsReportDataDLO dlo = new UnallocatedProjectAmountsReportDataDLO();
            TransformDHOList(
                dlo.Load(ConnectionManager.Instance.GlobalOperation, yearIndex, includeUnallocated, includePartial, start, end,
                            filterCriteria));
        }


		/// <summary>
		/// The direct cast throws InvalidCastException for any other DHO type; the entity wraps the
		/// row without copying it.
		/// </summary>
		protected override UnallocatedProjectAmountsRptData TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho )
		{
            UnallocatedProjectAmountsReportDataDHO myDho = ( UnallocatedProjectAmountsReportDataDHO )dho;
            return new UnallocatedProjectAmountsRptData( myDho );
		}
    }
}
