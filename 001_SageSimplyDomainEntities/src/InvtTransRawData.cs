/*
 * Extends the raw inventory sales row with inventory transaction details: location name, quantity
 * and value at clear, and flags for variance, transfer-in, service and transfer-location lines.
 * The extra fields live on an InvtTransRawDataDHO, which replaces the base holder, so both
 * MyTransientDHO and TransTransientDHO point at the same object.
 */
using Sage.Simply.Domain.Entities.TransientObjects.Reports.InventoryReports;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
    public class InvtTransRawData : InvtSalesRawData, IITRecLine
    {
        /// <summary>
        /// The base default constructor runs first and installs an InvtSalesRawDataDHO; this line
        /// replaces it with the derived holder, without which TransTransientDHO would be null and
        /// every property below would throw.
        /// </summary>
        public InvtTransRawData()
        {
            InvtTransRawDataDHO dho = new InvtTransRawDataDHO();
            TransientDHO = dho;
        }

        /// <summary>
        /// The InvtTransRawDataDHO is passed up where an InvtSalesRawDataDHO is expected, so
        /// inherited fields and the fields here are read from the one holder.
        /// </summary>
        public InvtTransRawData(InvtTransRawDataDHO dho)
            : base(dho)
        { }

        public string Location
        {
            get { return TransTransientDHO.Location; }
            set { TransTransientDHO.Location = value; }
        }

        public double QtyAtClear
        {
            get { return TransTransientDHO.QtyAtClear; }
            set { TransTransientDHO.QtyAtClear = value; }
        }

        public double ValAtClear
        {
            get { return TransTransientDHO.ValAtClear; }
            set { TransTransientDHO.ValAtClear = value; }
        }

        public bool IsVarLine
        {
            get { return TransTransientDHO.IsVarLine; }
            set { TransTransientDHO.IsVarLine = value; }
        }

        public bool TransferIn
        {
            get { return TransTransientDHO.TransferIn; }
            set { TransTransientDHO.TransferIn = value; }
        }

        public bool IsServiceLine
        {
            get { return TransTransientDHO.IsServiceLine; }
            set { TransTransientDHO.IsServiceLine = value; }
        }

        public bool IsTrfLoc
        {
            get { return TransTransientDHO.IsTrfLoc; }
            set { TransTransientDHO.IsTrfLoc = value; }
        }

        /// <summary>
        /// 'as' cast to the derived holder; null when the row was given a plain
        /// InvtSalesRawDataDHO.
        /// </summary>
        public InvtTransRawDataDHO TransTransientDHO
        {
            get { return TransientDHO as InvtTransRawDataDHO; }
        }
    }
}
