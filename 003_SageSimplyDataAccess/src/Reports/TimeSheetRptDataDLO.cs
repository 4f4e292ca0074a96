namespace Sage.Simply.DataAccess.Reports
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	public class TimeSheetRptDataDLO : TransientDLO
	{
		/// <summary>
		/// The TimeSheetRptDataDLO constructor.
		/// </summary>
		public TimeSheetRptDataDLO()
            : base()
		{
			// Place all constructor logic here.
		}

        /// <summary>
        /// Loads and returns the complete data in a list.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="startDate">The Start date</param>
        /// <param name="endDate">The End date</param>
        /// <param name="sortCriteria">The sort criteria</param>
        /// <param name="filterCriteria">The filter criteria</param>
        /// <returns>The list of TimeSheetRptData</returns>
        public List<TransientDHO> Load(DbOperationContext operation, DateTime? startDate, DateTime? endDate, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // The template takes exactly two placeholders, start date then end date.
            string selectSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TIMESHTS_FORREPORTS");

            // A null date is passed to ConvertDateToSQLStr as is; what that yields depends on that
            // helper.
            selectSQL = string.Format(selectSQL,
                SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));

            return base.LoadRange(selectSQL, operation);

        }

		#region Load Utilities
	
		/// <summary>
		/// Assigns the list of items to the OutObject 
		/// </summary>
		/// <param name="record">DataReader object containing the Data needed to fill the DHO</param>
		/// <param name="baseDHO">TransientDHO object being created as a result of the load of an Entity Derived DHO</param>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// Columns are read by position, so this order must match the template's select list
			// exactly, starting with the name column.
			int iCol = 0;
			TimeSheetRptDataDHO dho = (TimeSheetRptDataDHO)baseDHO;
			dho.sName = EntityDLO.GetString(record, iCol++, String.Empty);
			dho.lId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lEmpId = EntityDLO.GetInt32(record, iCol++, 0);
			// The date stays null when the column is null rather than taking a default.
			dho.dtDate = EntityDLO.GetNullableDateTime(record, iCol++);
			dho.sSource = EntityDLO.GetString(record, iCol++, String.Empty);
			dho.lCustId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lInventId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.nStatus = EntityDLO.GetInt16(record, iCol++, 0);
			dho.lCurrId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lITRecId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lActTime = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lBillTime = EntityDLO.GetInt32(record, iCol++, 0);
			// Amounts use GetDouble with no explicit default, unlike the integer columns, which
			// default to 0.
			dho.dAmount = EntityDLO.GetDouble(record, iCol++);
		    dho.dAmtInv = EntityDLO.GetDouble(record, iCol++);
			dho.lPayTime = EntityDLO.GetInt32(record, iCol++, 0);
			dho.nPayRate = EntityDLO.GetInt16(record, iCol++, 0);
			dho.nPayStatus = EntityDLO.GetInt16(record, iCol++, 0);
			dho.dEstRate = EntityDLO.GetDouble(record, iCol++);
			dho.dActRate = EntityDLO.GetDouble(record, iCol++);
		}

		/// <summary>
		/// Creates the TransientDHO.
		/// </summary>
		/// <returns>An instance of the TransientDHO</returns>
		protected override TransientDHO CreateDHO() 
		{
			return new TimeSheetRptDataDHO();
		}

		#endregion //Load Utilities
	}

}
