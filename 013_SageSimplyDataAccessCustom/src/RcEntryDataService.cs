using System;
using System.Globalization;

using Sage.Simply.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// Recurring entry detail DAL base class
    /// </summary>
    public abstract class RcEntryDataService : IRcEntryData
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected abstract string[] DetailTables
        {
            // Every table listed is deleted from by header ID in RemoveAllRCDetailById, so each
            // must have the header-ID column.
            get;
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected abstract string TableNameStringKey
        {
            // Key into the "dbtable" resource set, not a table name itself.
            get;
        }
        /// <summary>
        /// Table name
        /// </summary>
        protected string TableName
        {
            // Resolved on every access; no value is cached.
            get { return DALResourceManager.GetSQLString("dbtable", TableNameStringKey); }
        }

        /// <summary>
        /// Create RC entry DAL
        /// </summary>
        /// <param name="journalType">The journal type</param>
        /// <returns>RcEntryDataService</returns>
        public static RcEntryDataService Create(RcJournalType journalType)
        {
            // Maps each journal type to its subclass.
            switch (journalType)
            {
                case RcJournalType.GENERAL:     // GJ
                    return new RcEntryDataServiceGJ();
                case RcJournalType.CASH_DISBURSEMENTS:                // PUR
                    return new RcEntryDataServicePur();
                case RcJournalType.CASH_RECEIPTS:                   // SAL
                    return new RcEntryDataServiceSal();
                case RcJournalType.TIMEBILLING:             // CDN-PRL
                    return new RcEntryDataServiceCdnPrl();
                case RcJournalType.SALES:                // TRF
                    return new RcEntryDataServiceTrf();
                case RcJournalType.CSTMR_RECEIPTS:              // ADJ
                    return new RcEntryDataServiceAdj();
                case RcJournalType.EMPLOYEE_EXPENSE:                 // PAY
                    return new RcEntryDataServicePay();
                case RcJournalType.PURCHASES:                     // BOM
                    return new RcEntryDataServiceBom();
                case RcJournalType.BOM:                // TSLIP
                    return new RcEntryDataServiceSlip();
                // Any other journal type, U.S. payroll included, gives null, so callers must check
                // the result.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Get SQL command for including the recurring entries with ending date within the report range
        /// </summary>
        /// <param name="edate">The ending date of report range</param>
        /// <param name="fieldName">The ending date field name of the RC entry</param>
        /// <returns>An SQL command for the where clause</returns>
        public static string GetRandFilterString(DateTime? edate, string fieldName)
        {
            // Return filter string
            return String.Format(CultureInfo.InvariantCulture, DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_RCINCLUDERAND"), fieldName, SimplyDLOUtilities.ConvertDateToSQLStr(edate));
        }

        /// <summary>
        /// Remove all details given an RC header ID
        /// </summary>
        /// <param name="rcHdrID">RC header ID record to be removed</param>
        public virtual void RemoveAllRCDetailById(int rcHdrID)
        {
            // The key resolves to the column name shared by all the detail tables of this entry
            // type.
            string name = DALResourceManager.GetSQLString("sbl_filter", GetHeaderIDKeyNameStringKey());

            // Deletes go one table at a time in array order; if one fails, earlier tables stay
            // deleted unless the global operation rolls back.
            foreach (string table in DetailTables)
                GenericDLO.Instance.DeleteByID(table, name, rcHdrID, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Get SQL string for the Recurring Live Reports
        /// </summary>
        /// <param name="item">RC entry list item</param>
        /// <returns></returns>
        public virtual string GetReportSQLString(IRcListItem item)
        {
            // The escaped display string is wrapped in single quotes here; the purchase/sales
            // override uses double quotes instead.
            string entryID = "'" + SimplyDLOUtilities.EscapeStringForMySQL(item.DisplayString) + "'";

            // Get sql query string
            String commandStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RECURRINGENTRIES_RCHDR");

            // Fill parameter into the string
            return String.Format(CultureInfo.InvariantCulture, commandStr, entryID, (int)item.JournalType, TableName);
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected abstract string GetHeaderIDKeyNameStringKey();
    }

    /// <summary>
    ///  RC general journal DAL
    /// </summary>
    public class RcEntryDataServiceGJ : RcEntryDataService
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            // Each getter returns a new array, so callers can't change the list shared by later
            // calls.
            get { return new string[] { "SBL_TBL_RCGENLINE", "SBL_TBL_RCGENLINEPRJ", "SBL_TBL_RCGENLINETAX" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCGEN"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            // Key into "sbl_filter", giving the header-ID column name.
            return "NET_SBL_RCGENID";
        }
    }

    /// <summary>
    /// RC purchase order quote DAL
    /// </summary>
    public class RcEntryDataServicePur : RcEntryDataServicePurSalCommon
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            // Purchase entries also carry total-tax rows, which the general journal has none of.
            get { return new string[] { "SBL_TBL_RCPURLINE", "SBL_TBL_RCPURLINEPRJ", "SBL_TBL_RCPURLINETAX", "SBL_TBL_RCPURTOTTAX" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCPUR"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            return "NET_SBL_RCPURID";
        }

        /// <summary>
        /// Get field name string key
        /// </summary>
        /// <returns></returns>
        protected override string GetFieldName()
        {
            // This returns the resolved field name from "sbl_misc", not a key.
            return DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_RECURENTRIES_POFIELD");
        }
    }

    /// <summary>
    /// RC sales order quote DAL
    /// </summary>
    public class RcEntryDataServiceSal : RcEntryDataServicePurSalCommon
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            get { return new string[] { "SBL_TBL_RCSALLINE", "SBL_TBL_RCSALLINEPRJ", "SBL_TBL_RCSALLINETAX", "SBL_TBL_RCSALTOTTAX" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCSAL"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            return "NET_SBL_RCSALID";
        }

        /// <summary>
        /// Get field name string key
        /// </summary>
        /// <returns></returns>
        protected override string GetFieldName()
        {
            // This returns the resolved field name from "sbl_misc", not a key.
            return DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_RECURENTRIES_SOFIELD");
        }
    }

    /// <summary>
    /// RC cash payroll DAL
    /// </summary>
    public class RcEntryDataServiceCdnPrl : RcEntryDataService
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            get { return new string[] { "SBL_TBL_RCPRLPRJ" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCPRL"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            return "NET_SBL_RCPRLID";
        }
    }

    /// <summary>
    /// RC Transfer DAL
    /// </summary>
    public class RcEntryDataServiceTrf : RcEntryDataService
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            get { return new string[] { "SBL_TBL_RCTRFINLINE", "SBL_TBL_RCTRFOUTLINE" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCTRF"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            return "NET_SBL_RCTRFID";
        }
    }

    /// <summary>
    /// RC Adjustment DAL
    /// </summary>
    public class RcEntryDataServiceAdj : RcEntryDataService
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            get { return new string[] { "SBL_TBL_RCADJLINE", "SBL_TBL_RCADJLINEPRJ" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCADJ"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            return "NET_SBL_RCADJID";
        }
    }

    /// <summary>
    /// RC Payment DAL
    /// </summary>
    public class RcEntryDataServicePay : RcEntryDataService
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            get { return new string[] { "SBL_TBL_RCPAYLINE", "SBL_TBL_RCPAYLINEPRJ", "SBL_TBL_RCPAYLINETAX", "SBL_TBL_RCPAYTOTTAX" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCPAY"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            return "NET_SBL_RCPAYID";
        }
    }

    /// <summary>
    /// RC Job DAL
    /// </summary>
    public class RcEntryDataServiceBom : RcEntryDataService
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            get { return new string[] { "SBL_TBL_RCBOMLINE" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCBOM"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            return "NET_SBL_RCBOMID";
        }
    }

    /// <summary>
    /// RC Time slip DAL
    /// </summary>
    public class RcEntryDataServiceSlip : RcEntryDataService
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            get { return new string[] { "SBL_TBL_RCTSLIPLINE", "SBL_TBL_RCTSLINEPRJ" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCTSLIP"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            return "NET_SBL_RCSLIPID";
        }
    }

    /// <summary>
    /// U.S Payroll RecurringEntry data service class
    /// </summary>
    public class RcEntryDataServiceUSPrl : RcEntryDataService
    {
        /// <summary>
        /// Detail tables to be removed when removing a record.
        /// </summary>
        protected override string[] DetailTables
        {
            get { return new string[] { "SBL_TBL_RCPRLPRJUS" }; }
        }
        /// <summary>
        /// Table name string key
        /// </summary>
        protected override string TableNameStringKey
        {
            get { return "SBL_TBL_RCPRLUS"; }
        }

        /// <summary>
        /// Get header ID key name
        /// </summary>
        /// <returns></returns>
        protected override string GetHeaderIDKeyNameStringKey()
        {
            // Same header-ID key as the cash payroll service.
            return "NET_SBL_RCPRLID";
        }
    }

    /// <summary>
    /// RC Purchase/Sales order quote DAL
    /// </summary>
    public abstract class RcEntryDataServicePurSalCommon : RcEntryDataService
    {
        /// <summary>
        /// Get SQL string for the Recurring Live Reports
        /// </summary>
        /// <param name="item">RC entry list item</param>
        /// <returns></returns>
        public override string GetReportSQLString(IRcListItem item)
        {
            // Double quotes are used because, as the inline note says, single quotes don't work
            // there.
            string entryID = "\"" + SimplyDLOUtilities.EscapeStringForMySQL(item.DisplayString) + "\"";    // double quotes, since single quotes don't work for CyMySQL.

            // Get sql query string
            String commandStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RECURRINGENTRIES_RCPURSAL");

            // The report query takes six placeholders: {0} entry ID, {1} journal type number, {2}
            // table name, {3} field name, {4} IsOrder, {5} IsQuote.
            string fieldName = GetFieldName();

            // Fill parameter into the string
            return String.Format(CultureInfo.InvariantCulture, commandStr, entryID, (int)item.JournalType, TableName, fieldName, (item as IRcPurSalListItem).IsOrder, (item as IRcPurSalListItem).IsQuote);
        }

        /// <summary>
        /// Get field name string key
        /// </summary>
        /// <returns></returns>
        protected abstract string GetFieldName();

    }
}
