using System;
using System.Collections.Generic;
using System.Data;
#region StyleCop With Related Hints
// StyleCop Suppress Hint: This is a C# style file.
#endregion

using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;


namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data loader object for ChequeLogRpt Data.
    /// </summary>
    public class ChequeLogRptDataDLO : TransientDLO
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ChequeLogRptDataDLO()
            : base()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Load a list.
        /// </summary>
        /// <param name="operation">Operation context.</param>
        /// <param name="incPayments">Include regular payments.</param>
        /// <param name="incPayroll">Include payroll checks.</param>
        /// <param name="bankAcct">Bank account ID.</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <param name="sortCriteria">Sort criteria.</param>
        /// <param name="filterCriteria">Filter criteria.</param>
        /// <returns>Retrieved list of ChequeLogRptData.</returns>
        public List<TransientDHO> Load(DbOperationContext operation, bool incPayments, bool incPayroll, int bankAcct, DateTime? startDate, DateTime? endDate,
            IBasicList sortCriteria, IBasicList filterCriteria)
        {
            string startDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            string extraFilter = "";

            // A null or empty sort list leaves the ordering text empty instead of calling the
            // builder, which would otherwise still emit the ORDER BY prefix.
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                extraFilter = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string filter = "";

            // False is passed because the filter is appended to an existing WHERE clause, so it
            // starts with AND.
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                filter = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            string sql = "";

               // The cheque-log template repeats the date, account and filter arguments ({0}-{3}
               // and {4}-{7}), which implies two query parts filtered the same way. The sort text
               // is {8}. A part whose flag (incPayments, incPayroll) is off gets a filter no row
               // meets.
               sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CHQLOGALL");
                sql = string.Format(sql, startDateStr, endDateStr, bankAcct, incPayments ? filter : " AND 1 = 0",
                    startDateStr, endDateStr, bankAcct, incPayroll ? filter : " AND 1 = 0", extraFilter);

            return LoadRange(sql, operation);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Fill DHO from base.
        /// </summary>
        /// <param name="record">Table record.</param>
        /// <param name="baseDHO">Base (Value) Object.</param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // The read order must match the SELECT column order of the cheque-log query.
            int fldCount = 0;
            ChequeLogRptDataDHO dhObject = (ChequeLogRptDataDHO)baseDHO;

            dhObject.lChqId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.lVenCusId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.lPmtType = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.lCurrId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.dtDate = EntityDLO.GetNullableDateTime(record, fldCount++);
            dhObject.sSource = EntityDLO.GetString(record, fldCount++, string.Empty);
            dhObject.sName = EntityDLO.GetString(record, fldCount++, string.Empty);
            dhObject.lBankAcct = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.dAmount = EntityDLO.GetDouble(record, fldCount++, 0);
            // The printed value is read as a 16-bit integer, matching the short property; a null
            // value becomes 0.
            dhObject.nPrinted = EntityDLO.GetInt16(record, fldCount++, 0);
            dhObject.bEntered = EntityDLO.GetBooleanByte(record, fldCount++, false);
            dhObject.bReversed = EntityDLO.GetBooleanByte(record, fldCount++, false);
            dhObject.lJEntId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.sUser = EntityDLO.GetString(record, fldCount++, string.Empty);
        }

        /// <summary>
        /// Create DHO.
        /// </summary>
        /// <returns>TransientDHO.</returns>
        protected override TransientDHO CreateDHO()
        {
            return new ChequeLogRptDataDHO();
        }
        #endregion
    }
}
