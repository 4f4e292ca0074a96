/*
 * Loads the detail rows of a customer or vendor payment journal for a report. Load picks one of
 * four stored SQL templates by module and by this-year versus last-year, fills in the module code
 * and the date range, and passes the finished query to the inherited LoadRange. The two overrides
 * below give the row object type and the column-to-property mapping, so the template's SELECT
 * order must match FillDHOFromReader.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
	public class REGLReportDataDLO : TransientDLO
	{
		public REGLReportDataDLO()
			: base()
		{
		}


        /// <summary>
        /// Loads the specified operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="module">The module.</param>
        /// <param name="isThisYear">if set to <c>true</c> [is this year].</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public List<TransientDHO> Load(DbOperationContext operation, MODULES module,
            bool isThisYear, DateTime? startDate, DateTime? endDate)
        {
            string sql = "";
            string strStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string strEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            // Only MODULES.VEN takes the vendor queries; every other module value, not just the
            // customer one, falls through to the customer templates.
            if (module == MODULES.VEN)
            {
                if (isThisYear)
                    sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_GETVENPYMTJOURDETAIL_NET");
                else
                    sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_GETVENPYMTJOURDETAILLY_NET");
            }
            else
            {
                if (isThisYear)
                    sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_GETCENPYMTJOURDETAIL_NET");
                else
                    sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_GETCENPYMTJOURDETAILLY_NET");
            }

            // Placeholder order is fixed: {0} gets "1", {1} the module as a short, {2} to {4} the
            // shorts 0, 1 and 2, and {5} and {6} the start and end date strings.
            sql = string.Format(sql, "1", (short)module, (short)0, (short)1, (short)2, strStartDate, strEndDate);
            return LoadRange(sql, operation);
        }

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// Columns are read by position, so each read advances index; adding or reordering a
			// column means changing this sequence and the SQL together. A null column becomes the
			// default given, such as an empty string or 0.
			int index = 0;
			REGLReportDataDHO dho = (REGLReportDataDHO)baseDHO;

			dho.Name = EntityDLO.GetString(record, index++, string.Empty);
			dho.CurrencyID = EntityDLO.GetInt32(record, index++, 0);
			dho.DeptID = EntityDLO.GetInt32(record, index++, 0);
			dho.InvoiceDate = EntityDLO.GetNullableDateTime(record, index++);
			dho.PaymentDate = EntityDLO.GetNullableDateTime(record, index++);
			dho.PaymentNumber = EntityDLO.GetString(record, index++, string.Empty);
			dho.InvoiceSource = EntityDLO.GetString(record, index++, string.Empty);
            dho.CustomerID = EntityDLO.GetInt32(record, index++, 0);
			dho.Amount = EntityDLO.GetDouble(record, index++, 0.0);
			dho.InvoiceExchRate = EntityDLO.GetDouble(record, index++, 0.0);
			dho.PaymentExchRate = EntityDLO.GetDouble(record, index++, 0.0);
			dho.ChequeID = EntityDLO.GetInt32(record, index++, 0);
			dho.IsReversed = EntityDLO.GetBooleanByte(record, index++, false);
			dho.TransNumber = EntityDLO.GetInt32(record, index++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new REGLReportDataDHO();
		}
	}
}
