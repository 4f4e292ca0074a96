/*
 * Loads the rows for an allocation report over a date range, using an employee or project fragment
 * chosen by orderByEmp. Load picks SQL fragments from the sbl_sql resource set and fills them into
 * a main template chosen by language. It then passes the finished text to the base LoadRange.
 * CreateDHO and FillDHOFromReader turn each record into a TSAllocRptDataDHO by reading columns
 * strictly by position.
 */
namespace Sage.Simply.DataAccess.Reports
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	public class TSAllocRptDataDLO : TransientDLO
	{
		/// <summary>
		/// The TSAllocRptDataDLO constructor.
		/// </summary>
		public TSAllocRptDataDLO()
			: base()
		{
			// Place all constructor logic here.
		}

        public List<TransientDHO> Load(DbOperationContext operation, DateTime? startDate, DateTime? endDate, IBasicList sortCriteria, 
            IBasicList filterCriteria, bool orderByEmp, bool french)
        {
            string sEmpOrProjFilterSQL = "";
            // True selects the EMPID fragment and false the PRJID fragment; exactly one of the two
            // fills placeholder {2}.
            if (orderByEmp)
            {
                sEmpOrProjFilterSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSALLOREPORT_EMPID");
            }
            else
            {
                sEmpOrProjFilterSQL =DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSALLOREPORT_PRJID");
            }
            string sOrderByDetailRpt = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSALLOREPORT_DTLRPT");

            string resource = "SBL_SQLSELECT_TSALLOREPORT";

            // With french set, the key becomes SBL_SQLSELECT_TSALLOREPORT_FR, so both templates
            // must accept the same four placeholders in the same order.
            if (french == true)
            {
                resource += "_FR";
            }

            string selectSQL = DALResourceManager.GetSQLString("sbl_sql", resource);

            // Placeholders are {0} the start date and {1} the end date, both converted by
            // ConvertDateToSQLStr, then {2} the employee or project fragment and {3} the detail
            // order-by fragment.
            selectSQL = String.Format(selectSQL, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), 
                sEmpOrProjFilterSQL, sOrderByDetailRpt);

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
			// Each reader call takes the next column index, so the 15 reads must follow the SELECT
			// column order exactly. Inserting a column in the query shifts every later property by
			// one.
			int iCol = 0;
			TSAllocRptDataDHO dho = (TSAllocRptDataDHO)baseDHO;
			dho.lEmpId = EntityDLO.GetInt32(record, iCol++, 0);
            dho.lProjId = EntityDLO.GetInt32(record, iCol++, 0);
            dho.lId = EntityDLO.GetInt32(record, iCol++, 0);
            dho.sEmpName = EntityDLO.GetString(record, iCol++, String.Empty);
			dho.sName = EntityDLO.GetString(record, iCol++, String.Empty);
			dho.sSource = EntityDLO.GetString(record, iCol++, String.Empty);
			dho.dtDate = EntityDLO.GetNullableDateTime(record, iCol++);
			dho.lCurrId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.tActTime = EntityDLO.GetInt32(record, iCol++, 0);
			dho.tBillTime = EntityDLO.GetInt32(record, iCol++, 0);
			dho.dBillAmt = EntityDLO.GetDouble(record, iCol++);
			dho.tPayTime = EntityDLO.GetInt32(record, iCol++, 0);
			dho.dActRate = EntityDLO.GetDouble(record, iCol++);
			dho.dEstRate = EntityDLO.GetDouble(record, iCol++);
			dho.nPayStatus = EntityDLO.GetInt16(record, iCol++, 0);
		}

		/// <summary>
		/// Creates a new TSAllocRptDataDHO.
		/// </summary>
		/// <returns>TransientDHO</returns>
		protected override TransientDHO CreateDHO() 
		{
			return new TSAllocRptDataDHO();
		}

		#endregion //Load Utilities
	}

}
