/*
 * Loads employee rows for a reimbursement ID and a date range into EmployeeListRecCdnDHO objects.
 * Load builds the query from two resource strings and hands it to the inherited LoadRange, which
 * makes each object with CreateDHO and fills it from one record with FillDHOFromReader. The two
 * net figures are worked out here rather than read from the record.
 */
namespace Sage.Simply.DataAccess
{

    using System;
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    #region EmployeeListRecCdn

    public class EmployeeListRecCdnDLO : TransientDLO
    {

        public EmployeeListRecCdnDLO() : base() { }

        public System.Collections.Generic.List<TransientDHO> Load(DbOperationContext operation, int reimbursmentID, DateTime startDate, DateTime endDate)
        {
            // The two query fragments are formatted separately because each has its own
            // placeholder list, then joined with no separator before running.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_LSTMEN");

            string sql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_LSTMEN1");

            string startDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

          
            // Arguments fill {0} to {7} by position: the ID twice, then the start and end strings
            // three times over, so reordering them changes which placeholder gets which value.
            sql = string.Format(sql, reimbursmentID, reimbursmentID, startDateStr, endDateStr, startDateStr, endDateStr, startDateStr, endDateStr);

            // This fragment takes only date pairs, three of them, plus an empty string for {6}.
            sql1 = string.Format(sql1, startDateStr, endDateStr, startDateStr, endDateStr, startDateStr, endDateStr, "");

            return LoadRange(sql + sql1, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read by ordinal, so the query's column order must match these 23 reads
            // exactly; i advances once per read.
            int i = 0;
            EmployeeListRecCdnDHO dho = (EmployeeListRecCdnDHO)baseDHO;
            
            dho.lId = EntityDLO.GetInt32(record, i++);
            dho.sName = EntityDLO.GetString(record, i++);
            dho.bInactive = EntityDLO.GetBooleanByte(record, i++);
            dho.dGross = EntityDLO.GetDouble(record, i++);
            dho.dHeld = EntityDLO.GetDouble(record, i++);
            dho.nProvNum = EntityDLO.GetInt16(record, i++);
            dho.dBenefits = EntityDLO.GetDouble(record, i++);
            dho.dQTOther = EntityDLO.GetDouble(record, i++);
            dho.dQTFrSales = EntityDLO.GetDouble(record, i++);
            dho.dQTFTaxTip = EntityDLO.GetDouble(record, i++);

            dho.lJobCatId = EntityDLO.GetInt32(record, i++);
            dho.dReimburseYtd = EntityDLO.GetDouble(record, i++);
            dho.dBeneIncYtd = EntityDLO.GetDouble(record, i++);
            dho.dAdvYtd = EntityDLO.GetDouble(record, i++);
            dho.dGrossAsAt = EntityDLO.GetDouble(record, i++);
            dho.dHeldAsAt = EntityDLO.GetDouble(record, i++);
            dho.dAdvAsAt = EntityDLO.GetDouble(record, i++);
            dho.dBenefitsAsAt = EntityDLO.GetDouble(record, i++);
            dho.dBeneIncAsAt = EntityDLO.GetDouble(record, i++);
            dho.dReimburseAsAt = EntityDLO.GetDouble(record, i++);
            dho.dQTFrSalesAsAt = EntityDLO.GetDouble(record, i++);
            dho.dQTOtherAsAt = EntityDLO.GetDouble(record, i++);
            dho.dQTFTaxTipAsAt = EntityDLO.GetDouble(record, i++);

            // Net pay is the gross pay less the deductions withheld, as the payroll reports work it out.
            dho.dNetYtd = dho.dGross - dho.dHeld;
            // Neither net value comes from the record; with a gross of 1000 and 250 held, the
            // result is 750.
            dho.dNetAsAt = dho.dGrossAsAt - dho.dHeldAsAt;
        }

        protected override TransientDHO CreateDHO()
        {
            return new EmployeeListRecCdnDHO();
        }    
    }
    #endregion
}
