#region Using directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;

#endregion

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data Layer Object of DirectDepositLogRptData
    /// </summary>
    /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDLO">TransientDLO</seealso>
    public class DirectDepositLogRptDataDLO : TransientDLO
    {
        #region Constructors and Finalizers
        /// <summary>
        /// Initializes a new instance of the DirectDepositLogRptDataDLO class.
        /// </summary>
	    public DirectDepositLogRptDataDLO()
	    {
	    }
        #endregion
        #region Public Methods

        public List<TransientDHO> Load(DbOperationContext operation, 
                                        DateTime? startDate,
                                        DateTime? endDate,
                                        Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList sortCriteria,
                                        Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList filterCriteria)
        {
            // Both dates are turned into SQL literal text here, because they are placed straight
            // into the query string rather than bound as parameters.
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            string strSort = "";
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                strSort = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            // Stays empty when no filter criteria are given, so the query's filter slot receives
            // nothing.
            string strFilter = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                strFilter = SortFilterSQLBuilder.
                    BuildFilterString(filterCriteria, false);
            }

            string strQuery = "";
            // The stored query takes placeholders in this order: {0} start date, {1} end date, {2}
            // filter, {3} sort. Changing the order here or in the stored text puts values in the
            // wrong places.
            strQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RPT_EFTLOG");
            strQuery = string.Format(strQuery,
                                        sStartDate,
                                        sEndDate,
                                        strFilter,
                                        strSort);

            // Each row is turned into a data holder through CreateDHO and FillDHOFromReader.
            return LoadRange(strQuery, operation);

        }


        #endregion

        #region Protected Methods

        /// <summary>
        /// INTERNAL USE ONLY. Only to be used by DLO object.
        /// Fills data holder object from passed in DataReader
        /// </summary>
        /// <param name="record">Data Holder Object is furnished with data from this object.</param>
        /// <param name="baseDHO">Data Holder you wish to update.</param>
        protected override void FillDHOFromReader(IDataRecord record,
                                                   TransientDHO baseDHO)
        {
            // set initial ordinal value
            int i = 0;

            // convert generic object to actual type
            DirectDepositLogRptDataDHO dhObj = ((DirectDepositLogRptDataDHO)(baseDHO));

            // date fill
            dhObj.lChqID = EntityDLO.GetInt32(record, i++, 0);  // bigint
            // Ordinals follow the column order of the stored SELECT, so adding or reordering a
            // column there means changing this sequence too.
            dhObj.lPmtType = EntityDLO.GetInt32(record, i++, 0);  // bigint
            dhObj.sName = EntityDLO.GetString(record, i++, string.Empty);  // varchar
            dhObj.lCurrID = EntityDLO.GetInt32(record, i++, 0);  // bigint
            dhObj.dAmount = EntityDLO.GetDouble(record, i++, 0);  // double
            // Returns null for a null column instead of a default date.
            dhObj.dtDate = EntityDLO.GetNullableDateTime(record, i++);  // datetime
            // The smallint flag becomes a bool, and a null value reads as false.
            dhObj.bForDposit = EntityDLO.GetBooleanByte(record, i++, false);  // smallint
            dhObj.dtDposited = EntityDLO.GetNullableDateTime(record, i++);  // datetime
            dhObj.sSource = EntityDLO.GetString(record, i++, string.Empty);  // varchar
            dhObj.sUser = EntityDLO.GetString(record, i++, string.Empty);  // varchar
            // Read as a 16-bit value to match the short property.
            dhObj.nPrinted = EntityDLO.GetInt16(record, i++, 0);  // smallint
            dhObj.bEntered = EntityDLO.GetBooleanByte(record, i++, false);  // smallint
            dhObj.bReversed = EntityDLO.GetBooleanByte(record, i++, false);  // smallint
            // The last ordinal is 13, so the query must return at least 14 columns.
            dhObj.lJEntId = EntityDLO.GetInt32(record, i++, 0);  // bigint
        }

        /// <summary>
        /// Create the data holder
        /// </summary>
        /// <returns>Data Holder object</returns>
        /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDHO">TransientDHO</seealso>
        protected override TransientDHO CreateDHO()
        {
            // Called once for each row before it is filled, so no holder is shared between rows.
            return new DirectDepositLogRptDataDHO();
        }

        #endregion
    }
}
