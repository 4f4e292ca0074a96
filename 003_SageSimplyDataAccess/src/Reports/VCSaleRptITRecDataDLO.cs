/*
 * Loads transaction-record rows for the vendor and customer sales reports, restricted by date
 * range, by module and optionally to one vendor or customer, with sort and filter criteria from
 * the caller. The detail and summary entry points differ only in the inventory-location sort text
 * they hand to SelectITRecByDatesRpt. That method builds a journal-type clause and a
 * vendor/customer clause through the two private builders, turns the criteria into sort and filter
 * fragments, and formats all of them into one SQL template. The finished query goes to the base
 * LoadRange, and FillDHOFromReader copies each record's columns by position into a
 * VCSaleRptITRecDataDHO made by CreateDHO.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;



using Sage.Simply.DataTypes;



namespace Sage.Simply.DataAccess.Reports
{
    public class VCSaleRptITRecDataDLO : TransientDLO
    {
        public VCSaleRptITRecDataDLO() { }

        /// <summary>
        /// The detail variant supplies the SBL_RPTSORTDEF_ITINVLOC text from the sbl_filter
        /// resource set as the inventory-location ordering. That text is used only when showInvLoc
        /// is true and sort criteria are given.
        /// </summary>
        public List<TransientDHO> SelectITRecByDatesDetRpt(
            DbOperationContext operation,
            int vendCustID,
            DateTime? dateStart,
            DateTime? dateFinish,
            MODULES moduleID,
            bool useMarkup,
            IBasicList sortCriteria,
            IBasicList filteCriteria,
            bool showInvLoc)
        {
            return SelectITRecByDatesRpt(
                operation,
                DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTSORTDEF_ITINVLOC"),
                vendCustID,
                dateStart,
                dateFinish,
                moduleID,
                useMarkup,
                sortCriteria,
                filteCriteria,
                showInvLoc);
        }

        /// <summary>
        /// The summary variant passes an empty inventory-location ordering, so the sort fragment
        /// gets nothing substituted at its {0}, whatever showInvLoc is.
        /// </summary>
        public List<TransientDHO> SelectITRecByDatesSumRpt(
            DbOperationContext operation,
            int vendCustID,
            DateTime? dateStart,
            DateTime? dateFinish,
            MODULES moduleID,
            bool useMarkup,
            IBasicList sortCriteria,
            IBasicList filteCriteria,
            bool showInvLoc)
        {
            return SelectITRecByDatesRpt(
                operation,
                "",
                vendCustID,
                dateStart,
                dateFinish,
                moduleID,
                useMarkup,
                sortCriteria,
                filteCriteria,
                showInvLoc);
        }
        
        /// <summary>
        /// moduleID is expected to be sales, purchases or POS, because any other value reaches the
        /// assertion in BuildITJourTypeStr. A vendCustID of -1 drops the vendor/customer clause.
        /// </summary>
        public List<TransientDHO> SelectITRecByDatesRpt(
            DbOperationContext operation,
            String orderByInvLocStr,
            int vendCustID,
            DateTime? dateStart,
            DateTime? dateFinish,
            MODULES moduleID,
            bool useMarkup,
            IBasicList sortCriteria,
            IBasicList filteCriteria,
            bool showInvLoc)
        {
            // Information chased from MYSQL Database
            string iTJourTypeStr = BuildITJourTypeStr(moduleID);
            string iTVendCusId = BuildITVendCustID(vendCustID);
            // Both strings stay empty in this method and fill placeholders {3} and {4} of the
            // select template.
            string orderByInv = "";
            string orderByInv1 = "";
            
            // The nullable dates are turned into text by SimplyDLOUtilities.ConvertDateToSQLStr,
            // for placeholders {5} and {6}.
            string sDateStart = SimplyDLOUtilities.ConvertDateToSQLStr(dateStart);
            string sDateFinish = SimplyDLOUtilities.ConvertDateToSQLStr(dateFinish);

            string sortSQLString = "";
            string filterSQLString = "";
            // Turning off inventory locations blanks the ordering text, so the sort fragment
            // formatted below gets no location term.
            if (showInvLoc == false)
            {
                orderByInvLocStr = "";
            }
            // The sort fragment is formatted at most twice: first with the inventory-location
            // ordering at {0}, then with the markup choice if it contains the markup marker. The
            // filter fragment gets only the markup pass.
            if ((sortCriteria != null) && (sortCriteria.Count > 0))
            {
                sortSQLString = SortFilterSQLBuilder.BuildSortString(sortCriteria);
                sortSQLString = String.Format(sortSQLString, orderByInvLocStr);
            }

            if ((filteCriteria != null) && (filteCriteria.Count > 0))
            {
                filterSQLString = SortFilterSQLBuilder.BuildFilterString(filteCriteria, false);
            }

            // Mark-up or total field.
            // Performed hackery using SQLStrings to speed things up - I could have done the whole string without them.
            if (sortSQLString.Contains(DALResourceManager.GetSQLString("sbl_sql", "SBL_RPTFLTR_CUSSALE_MARKUP")))
            {
                // A useMarkup of true substitutes 0 and false substitutes 1, so with useMarkup
                // false a {0} left in the fragment becomes 1.
                sortSQLString = String.Format(sortSQLString, (useMarkup ? 0 : 1));
            }

            if (filterSQLString.Contains(DALResourceManager.GetSQLString("sbl_sql", "SBL_RPTFLTR_CUSSALE_MARKUP")))
            {
                filterSQLString = String.Format(filterSQLString, (useMarkup ? 0 : 1));
            }

           
            // Load DHO - using the above index and order by string
            string sqlSelect = DALResourceManager.GetSQLString(
                "sbl_sql",
                "SBL_SQLSELECT_ITRECBYDATERPT");

            // Placeholder map: {0} empty, {1} vendor/customer clause, {2} journal-type clause, {3}
            // and {4} the empty orderByInv strings, {5} start date, {6} finish date, {7} filter,
            // {8} sort. Any change to the template's placeholders needs this argument order
            // changed to match.
            sqlSelect = String.Format(sqlSelect, "", iTVendCusId, iTJourTypeStr, orderByInv, orderByInv1, sDateStart, sDateFinish, filterSQLString, sortSQLString); 

            return LoadRange(sqlSelect, operation);
        }

        
        protected override void FillDHOFromReader(
            IDataRecord record,
            TransientDHO baseDHO)
        {

            // Columns are read strictly by position: each read uses the current iField and then
            // advances it, so the select list must return the columns in exactly this order.
            int iField = 0;
            VCSaleRptITRecDataDHO dho = (VCSaleRptITRecDataDHO)baseDHO;

            dho.lId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.dtASDate = EntityDLO.GetNullableDateTime(record, iField);
            iField++;
            // This second increment skips ordinal 2, so the third selected column is never read
            // and sASUserId comes from ordinal 3.
            iField++;
            dho.sASUserId = EntityDLO.GetString(record, iField, string.Empty);
            iField++;

            dho.sASOrgId = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.lVenCusId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.lJourId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.nTsfIn = EntityDLO.GetInt16(record, iField, 0);
            iField++;
            dho.nJournal = EntityDLO.GetInt16(record, iField, 0);
            iField++;
            dho.dtJournal = EntityDLO.GetNullableDateTime(record, iField);
            iField++;
            dho.dtUsing = EntityDLO.GetNullableDateTime(record, iField);
            iField++;
            dho.sComment = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.sSource1 = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.sSource2 = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.sRef = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.dFreight = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.dInvAmt = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.fDiscPer = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.nDiscDay = EntityDLO.GetInt16(record, iField, 0);
            iField++;
            dho.nNetDay = EntityDLO.GetInt16(record, iField, 0);
            iField++;
            dho.dDiscAmt = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.bCashTrans = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bCashAccnt = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.b40Data = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            // The reversal flag at ordinal 24 goes to tITRec_bReversal, and the one at ordinal 68
            // goes to tITRLine_bReversal, so each read must keep its own position.
            dho.tITRec_bReversal = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bReversed = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bFromPO = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bPdByCash = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bPdbyCC = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bDiscBfTax = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bFromImp = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bUseMCurr = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bLUCleared = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bStoreDuty = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.lCurIdUsed = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.dExchRate = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.sSource3 = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.bPrinted = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bEmailed = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.lChqId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.sUser = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.bChallan = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bPaidByWeb = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.nOrdType = EntityDLO.GetInt16(record, iField, 0);
            iField++;
            dho.bPrePaid = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.lOrigPPId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.lPPId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.dPrePAmt = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.lSoldBy = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.szSoldBy = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.bDSProc = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            // Ordinal 51 fills tITRec_lInvLocId and ordinal 71 fills tITRLine_lInvLocId; swapping
            // the two reads would swap the location each property reports.
            dho.tITRec_lInvLocId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.bTrfLoc = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bRmBPLst = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bPSPrintd = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bPSRmBPLst = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            // From lITRecId at ordinal 56, the reads continue through bDefBsPric at ordinal 76,
            // which makes 77 ordinals in all with one skipped.
            dho.lITRecId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.nLineNum = EntityDLO.GetInt16(record, iField, 0);
            iField++;
            dho.sSource = EntityDLO.GetString(record, iField, string.Empty);
            iField++;
            dho.lInventId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.lAcctId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.dQty = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.dPrice = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.dAmt = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.dCost = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.dRev = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.bTsfIn = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bVarLine = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.tITRLine_bReversal = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.bService = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.lAcctDptId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.tITRLine_lInvLocId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.bDefPrc = EntityDLO.GetBooleanByte(record, iField, false);
            iField++;
            dho.lPrcListId = EntityDLO.GetInt32(record, iField, 0);
            iField++;
            dho.dBasePrice = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.dLineDisc = EntityDLO.GetDouble(record, iField, 0.0);
            iField++;
            dho.bDefBsPric = EntityDLO.GetBooleanByte(record, iField, false);
            // This final increment leaves iField at 77 and has no further effect.
            iField++;
        }

        protected override TransientDHO CreateDHO()
        {
            return new VCSaleRptITRecDataDHO();
        }

        /// <summary>
        /// Picks a journal-type SQL option template for each module and fills it with fixed
        /// integers: sales formats one value (8), purchases three (7, 12, 22) and POS two (10, 14).
        /// </summary>
        private String BuildITJourTypeStr(MODULES moduleID)
        {
            string iTJourTypeStr = "";
            switch (moduleID)
            {
                case MODULES.M_SALES:
                    iTJourTypeStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOUR1");
                    iTJourTypeStr = string.Format(iTJourTypeStr, 8);
                    break;
                case MODULES.M_PURCHASES:
                    iTJourTypeStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOUR2A");
                    iTJourTypeStr = string.Format(iTJourTypeStr, 7, 12, 22);
                    break;
                case MODULES.M_POS:
                    iTJourTypeStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOUR2");
                    iTJourTypeStr = string.Format(iTJourTypeStr, 10, 14);
                    break;
                default:
                    // For any other module the assertion fires, and if execution continues, an
                    // empty clause is returned for placeholder {2}.
                    SimplyAssert.IsTrue(false, "Invalid Module passed to VC Sales Report.");
                    break;
            }

            return iTJourTypeStr;
        }

        /// <summary>
        /// A vendCustID of -1 gives no clause, so the method returns an empty string. Any other id,
        /// for example 42, is formatted into the SBL_SQLOPTION_ITRECVENCUS template at {0}.
        /// </summary>
        private String BuildITVendCustID(int vendCustID)
        {
            string iTVendCusId = "";
            if (vendCustID != -1)
            {
                iTVendCusId = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECVENCUS");
                iTVendCusId = String.Format(iTVendCusId, vendCustID);
            }
          
            return iTVendCusId;
        }
    }
}
