/*
 * Assembles SQL filter fragments for IT records and journal types from named SQL string resources.
 * Each small Build*Filter helper returns one condition, or an empty string when its input means
 * "no filter": a journal number of -1, a negative ledger, an empty source, a blank amount, or a
 * record ID of 0 or less. BuildSelectITRecordSQL and BuildSelectITRecordForNavigateSQL run these
 * helpers first and pass the results as nine format arguments to a template. BuildITJourTypeSelect
 * separately joins journal-type tests with the resource OR text.
 */
using System;
using System.Globalization;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Support
{
    /// <summary>
    /// Represents a ITJourUtil class.
    /// </summary>
    public static class ITJourUtil
    {
        #region Public Methods

        /// <summary>
        /// Builds a filter selecting the given journal types.
        /// </summary>
        /// <param name="jourTypes"></param>
        /// <returns></returns>
        public static string BuildITJourTypeSelect(System.Collections.Generic.List<IT_JOURTYPES> jourTypes)
        {
            string filterString = "";

            System.Collections.Generic.List<IT_JOURTYPES> defaultJourTypes = jourTypes;
            // A null list falls back to the six types that IsValidITJourType accepts. A list that
            // is passed in must hold at least one entry, because its last entry is read by index.
            if (defaultJourTypes == null)
            {
                defaultJourTypes = new System.Collections.Generic.List<IT_JOURTYPES>();
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_SALESINV);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_CREDITMEMO);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_CRCHECK);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_ADJUST);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_PURCHINV);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_WITHDRAWAL);
            }

            // Each type is formatted into this resource string as {0}, using the type's integer
            // value.
            string selectJourType = DALResourceManager.GetSQLString("SBL_SQL", "SBL_SQLOPTION_ITRECJOUR3");
            // The parentheses keep the OR chain together when it is placed inside a larger
            // condition.
            filterString += "(";

            string orOperator = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");

            // An OR is appended after every entry whose value differs from the last entry's value.
            // For types [A, B, C] the result is "(tA<or>tB<or>tC)", where tX is the resource text
            // filled with X.
            IT_JOURTYPES lastItem = defaultJourTypes[defaultJourTypes.Count - 1];
            foreach (IT_JOURTYPES journal in defaultJourTypes)
            {
                filterString += string.Format(selectJourType, (int)journal);
                if (journal != lastItem)
                {
                    filterString += orOperator;
                }
            }

            filterString += ")";

            return filterString;
        }
        
        /// <summary>
        /// Builds a filter selecting the given journal types on the given column.
        /// </summary>
        public static string BuildITJourTypeSelect(string jourID, System.Collections.Generic.List<IT_JOURTYPES> jourTypes)
        {
            string filterString = "";

            System.Collections.Generic.List<IT_JOURTYPES> defaultJourTypes = jourTypes;
            if (defaultJourTypes == null)
            {
                defaultJourTypes = new System.Collections.Generic.List<IT_JOURTYPES>();
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_SALESINV);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_CREDITMEMO);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_CRCHECK);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_ADJUST);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_PURCHINV);
                defaultJourTypes.Add(IT_JOURTYPES.IT_JT_WITHDRAWAL);
            }
                        
            filterString += "(";

            string orOperator = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");

            IT_JOURTYPES lastItem = defaultJourTypes[defaultJourTypes.Count - 1];
            foreach (IT_JOURTYPES journal in defaultJourTypes)
            {
                // Enum value 0 becomes an ISNULL test on the column instead of an equality. For
                // example, column "c" with [0, X] gives "(ISNULL(c)<or>c=N)", where N is X's
                // integer value.
                if (journal != 0)
                {
                    // jourID becomes part of the format string, so the column name must not
                    // contain brace characters, which string.Format would read as placeholders.
                    filterString += string.Format(jourID + "={0}", (int)journal);
                }
                else
                {
                    filterString += "ISNULL(" + jourID + ")";
                }
                if (journal != lastItem)
                {
                    filterString += orOperator;
                }
            }

            filterString += ")";

            return filterString;
        }

        /// <summary>
        /// Builds the SQL Statement to select IT?Rec records for the given ledger.
        /// </summary>
        /// <param name="selectString">ID of the select statement to fill</param>
        /// <returns>SQL Statement</returns>
        public static string BuildSelectITRecordSQL(int ledgerID, MODULES module, 
            Nullable<System.DateTime> start, Nullable<System.DateTime> end, 
            string source, IT_JOURTYPES jourType, bool withLookupOnly, bool standardRecordOnly, 
            int jourNum, double amount, bool isAmountBlank, bool bySource1, string selectString)
        {
            // Both dates are converted up front and always reach the template, whatever the other
            // options are.
            string sqlStartDate = 
                SimplyDLOUtilities.ConvertDateToSQLStr(start);
            string sqlEndDate = 
                SimplyDLOUtilities.ConvertDateToSQLStr(end);

            string filterLookup = "";
            // Each optional condition starts as an empty string and is replaced only when its flag
            // is set, so a false flag leaves its template slot empty.
            if (withLookupOnly)
            {
                filterLookup = 
                    DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECLUONLY");
            }

            string filterStdRecord = "";
            if (standardRecordOnly)
            {
                filterStdRecord = 
                    DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECSTDRDONLY");
            }

            string filterJournalType = BuildJournalTypeFilter(module, jourType);
            string filterLedgerName = BuildLedgerIDFilter(ledgerID);
            string filterSource = BuildSourceFilter(source, bySource1);
            string filterJourNum = BuildJourNumFilter(jourNum);
            string filterAmount = BuildJourAmountFilter(amount, isAmountBlank);

            // selectString names the template resource. It is filled positionally: {0} source, {1}
            // journal number, {2} amount, {3} ledger, {4} journal type, {5} lookup-only, {6}
            // standard-record-only, {7} start date, {8} end date.
            string sql = DALResourceManager.GetSQLString("sbl_sql", selectString);
            sql = string.Format(sql, 
                filterSource, filterJourNum, filterAmount, filterLedgerName, 
                filterJournalType, filterLookup, filterStdRecord, sqlStartDate, sqlEndDate);

            return sql;
        }        

        /// <summary>
        /// Builds the SQL Statement to select IT?Rec records for Navigate event.
        /// </summary>
        /// <returns>SQL Statement</returns>
        public static string BuildSelectITRecordForNavigateSQL(int ledgerID, MODULES module,
            Nullable<System.DateTime> start, Nullable<System.DateTime> end,
            string source, IT_JOURTYPES jourType, int jourNum, int currentITRecID, bool next)
        {
            string sqlStartDate =
                SimplyDLOUtilities.ConvertDateToSQLStr(start);
            string sqlEndDate =
                SimplyDLOUtilities.ConvertDateToSQLStr(end);

            // Unlike BuildSelectITRecordSQL, this method always includes the lookup-only and
            // standard-record-only conditions.
            string filterLookup = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECLUONLY");
            string filterStdRecord = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECSTDRDONLY");

            string filterJournalType = ITJourUtil.BuildJournalTypeFilter(module, jourType);
            string filterLedgerName = BuildLedgerIDFilter(ledgerID);
            // Credit memos and CR checks make BuildSourceFilter use the SBL_SQLOPTION_ITRECSOURCE
            // resource. Every other type uses SBL_SQLOPTION_ITRECSOURCE3.
            bool bySource1 = (jourType == IT_JOURTYPES.IT_JT_CREDITMEMO ||
                              jourType == IT_JOURTYPES.IT_JT_CRCHECK);
            string filterSource = BuildSourceFilter(source, bySource1);
            string filterJourNum = ITJourUtil.BuildJourNumFilter(jourNum);
            string filterITRecID = ITJourUtil.BuildSearchRecordIDFilter(currentITRecID, next);

            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ITRECLKUPBYDATE");
            // The slot layout matches BuildSelectITRecordSQL, except that {2} holds the record-ID
            // navigation condition instead of an amount condition.
            sql = string.Format(CultureInfo.InvariantCulture, sql, 
                filterSource, filterJourNum, filterITRecID, filterLedgerName, 
                filterJournalType, filterLookup, filterStdRecord, sqlStartDate, sqlEndDate);

            return sql;
        }        
        #endregion

        #region Public Methods

        #region BuildJournalTypeFilter
        /// <summary>
        /// Builds the Journal Entry Filter based on the module Source and Journal Type
        /// </summary>
        /// <param name="module"></param>
        /// <param name="journalType"></param>
        /// <returns>Filled Out Journal Entry Filter Statement</returns>
        public static string BuildJournalTypeFilter(MODULES module, IT_JOURTYPES journalType)
        {
            string journalTypeFilter = "";
            // -1 means every IT type of the given module. A module other than the three listed
            // leaves the filter empty.
            if ((int)journalType == -1)
            {
                switch (module)
                {
                    case MODULES.ACS_MODULE_INVENTORY:
                        journalTypeFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOUR1");
                        journalTypeFilter = string.Format(journalTypeFilter, 8); //itjtAdjust=8
                        break;
                    case MODULES.ACS_MODULE_RECEIVABLES:
                        journalTypeFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOUR2A");
                        journalTypeFilter = string.Format(journalTypeFilter, 7, 12, 22);//itjtSalesInv=7,itjtCreditMemo=12,itjtCrCheck=22
                        break;
                    case MODULES.ACS_MODULE_PAYABLES:
                        journalTypeFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOUR2");
                        journalTypeFilter = string.Format(journalTypeFilter, 10, 14);//itjtPurchInv=10,itJtWithdrawal=14
                        break;
                }
            }
            else if (IsValidITJourType(journalType))
            {
                // A specific type is filtered only if IsValidITJourType accepts it. Any other
                // type, apart from -1, yields an empty string and so no type condition.
                journalTypeFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOUR1");
                journalTypeFilter = string.Format(journalTypeFilter, (int)journalType);
            }

            return journalTypeFilter;
        }
        #endregion

        #region BuildLedgerIDFilter
        /// <summary>
        /// Builds the Ledger ID Filter based on the Ledger ID
        /// </summary>
        /// <param name="ledgerID"></param>
        /// <returns>Filled Out Ledger ID Filter Statement</returns>
        public static string BuildLedgerIDFilter(int ledgerID)
        {
            string ledgerIDFilter = "";
            // 0 counts as a real ledger ID; only negative values drop the condition.
            if (ledgerID >= 0)
            {
                ledgerIDFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECVENCUS");
                ledgerIDFilter = string.Format(ledgerIDFilter, ledgerID);
            }
            return ledgerIDFilter;
        }
        #endregion

        #region BuildSourceFilter
        /// <summary>
        /// Builds the Source Filter based on the Source Number
        /// </summary>
        /// <param name="source"></param>
        /// <returns>Filled Out Source Filter Statement</returns>
        public static string BuildSourceFilter(string source, bool bySource1)
        {
            string sourceFilter = "";
            // An empty source gives no condition, and null is not accepted because Length is read.
            // The source is escaped before it is placed into {0}.
            if (source.Length > 0)
            {
                // bySource1 only chooses which resource template receives the source. The escaped
                // value is inserted the same way in both cases.
                if (bySource1)
                {
                    sourceFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECSOURCE");
                }
                else
                {
                    sourceFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECSOURCE3");
                }
                sourceFilter = string.Format(sourceFilter, SimplyDLOUtilities.EscapeStringForMySQL(source));
            }
            return sourceFilter;
        }
        #endregion

        #region BuildJourNumFilter
        /// <summary>
        /// Builds the Journal number Filter based on the journal number
        /// </summary>
        /// <param name="journalNumber"></param>
        /// <returns>Filled Out Invoice Number Filter Statement</returns>
        public static string BuildJourNumFilter(int journalNumber)
        {
            string journalNumberFilter = "";
            // Only -1 disables this filter. Unlike the record-ID test, 0 and other negative
            // numbers still produce a condition here.
            if (journalNumber != -1)
            {
                journalNumberFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOURNUM");
                journalNumberFilter = string.Format(journalNumberFilter, journalNumber);
            }

            return journalNumberFilter;
        }
        #endregion

        #region BuildSearchRecordIDFilter
        /// <summary>
        /// Uses the SBL_SQLOPTION_ITRECNEXTIDS resource when next is true and
        /// SBL_SQLOPTION_ITRECPREVIDS otherwise, filling {0} with the record ID. A record ID of 0
        /// or less yields an empty string, leaving that slot of the navigate template empty.
        /// </summary>
        public static string BuildSearchRecordIDFilter(int itRecID, bool next)
        {
            string itRecIDFilter = "";
            if (itRecID > 0)
            {
                if (next)
                {
                    itRecIDFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECNEXTIDS");
                }
                else
                {
                    itRecIDFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECPREVIDS");
                }
                itRecIDFilter = string.Format(itRecIDFilter, itRecID);
            }

            return itRecIDFilter;
        }
        #endregion

        #region BuildJourAmountFilter
        /// <summary>
        /// Builds the Journal amount Filter based on the journal amount
        /// </summary>
        /// <param name="amount"></param>
        /// <returns>Filled Out Journal amount Filter Statement</returns>
        public static string BuildJourAmountFilter(double amount, bool isAmountBlank)
        {
            string amountFilter = "";
            // isAmountBlank alone decides whether the condition is included, so an amount of 0 is
            // still filtered on when the flag is false.
            if (!isAmountBlank)
            {
                amountFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECAMOUNT");
                // Invariant culture keeps '.' as the decimal separator, so 12.5 is written as 12.5
                // even where the current culture would write 12,5.
                amountFilter = string.Format(CultureInfo.InvariantCulture, amountFilter, amount);
            }

            return amountFilter;
        }
        #endregion
        #endregion
        #region Private Methods

        /// <summary>
        /// Checks whether the journal type is one handled by the IT record filters.
        /// </summary>
        /// <param name="jourType"></param>
        /// <returns></returns>
        private static bool IsValidITJourType(IT_JOURTYPES jourType)
        {

            // These are the same six types that both BuildITJourTypeSelect overloads use as their
            // default list when none is given.
            return jourType == IT_JOURTYPES.IT_JT_SALESINV ||
                jourType == IT_JOURTYPES.IT_JT_ADJUST ||
                jourType == IT_JOURTYPES.IT_JT_PURCHINV ||
                jourType == IT_JOURTYPES.IT_JT_CREDITMEMO ||
                jourType == IT_JOURTYPES.IT_JT_CRCHECK ||
                jourType == IT_JOURTYPES.IT_JT_WITHDRAWAL;
        }

        #endregion
    }
}
