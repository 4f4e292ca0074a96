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
    /// Data Layer Object of OnlineBankingRptData
    /// </summary>
    /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDLO">TransientDLO</seealso>
    public class OnlineBankingRptDataDLO : TransientDLO
    {
        #region Constructors and Finalizers
        /// <summary>
        /// Initializes a new instance of the OnlineBankingRptDataDLO class.
        /// </summary>
	    public OnlineBankingRptDataDLO()
	    {
	    }
        #endregion
        #region Public Methods

        public List<TransientDHO> Load(DbOperationContext operation, 
                                int bankAcct,
                                DateTime? startDate,
                                DateTime? endDate,
                                Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList sortCriteria,
                                Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList filterCriteria)
        {
            // Dates are formatted as SQL literal text for insertion into the query string.
            string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            // Stays empty when there are no sort criteria, leaving the stored query's own ordering
            // in place.
            string strSortFilter = "";
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                strSortFilter = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string strFilter = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                strFilter = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            string strQuery = "";
            // Placeholders in the stored query: {0} bank account, {1} start date, {2} end date,
            // {3} filter, {4} sort.
            strQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SDDETBYDATE");
            // The bank account is formatted as an integer literal, and the date, filter and sort
            // strings are inserted as built.
            strQuery = string.Format(strQuery, bankAcct, sStartDate, sEndDate, strFilter, strSortFilter);      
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
            OnlineBankingRptDataDHO dhObj = ((OnlineBankingRptDataDHO)(baseDHO));

            // date fill
            dhObj.lId = EntityDLO.GetInt32(record, i++, 0);  // bigint ,  Id
            // Ordinals must follow the SELECT column order: Id, SDHdrId, Posted_Date, Posted_Time,
            // Amount, FITId, TrnType, CheckNumber, Memo.
            dhObj.lSDHdrId = EntityDLO.GetInt32(record, i++, 0);  // bigint ,  SDHdrId
            dhObj.dtPosted = EntityDLO.GetNullableDateTime(record, i++);  // datetime ,  Posted_Date
            // The time column is read as a full DateTime, so its date part is whatever the column
            // holds.
            dhObj.tmPosted = EntityDLO.GetNullableDateTime(record, i++);  // datetime ,  Posted_Time
            dhObj.dAmount = EntityDLO.GetDouble(record, i++, 0);  // double ,  Amount
            dhObj.sFITID = EntityDLO.GetString(record, i++, string.Empty);  // varchar ,  FITId
            // The smallint type code is read as 16 bits; null becomes 0.
            dhObj.nTrnType = EntityDLO.GetInt16(record, i++, 0);  // smallint ,  TrnType
            dhObj.sChkRefNum = EntityDLO.GetString(record, i++, string.Empty);  // varchar ,  CheckNumber
            dhObj.sDesc = EntityDLO.GetString(record, i++, string.Empty);  // varchar ,  Memo
        }

        /// <summary>
        /// Create the data holder
        /// </summary>
        /// <returns>Data Holder object</returns>
        /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDHO">TransientDHO</seealso>
        protected override TransientDHO CreateDHO()
        {
            // A fresh holder is made for each row read.
            return new OnlineBankingRptDataDHO();
        }

        #endregion
    }
}
