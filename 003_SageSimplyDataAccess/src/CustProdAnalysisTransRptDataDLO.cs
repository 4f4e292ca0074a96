/*
 * Loads rows for a customer and product analysis report. Each public method builds a WHERE clause
 * from a fixed set of journal types, optional ID lists and a date range. It inserts that clause
 * into a stored SQL template and runs it through the inherited LoadRange. Both queries share one
 * row mapper, FillDHOFromReader, which reads columns by position into the
 * CustProdAnalysisTransRptDataDHO returned by CreateDHO. Both templates must therefore return the
 * same columns in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess
{
   public class CustProdAnalysisTransRptDataDLO : TransientDLO
   {
      public CustProdAnalysisTransRptDataDLO()
      {
      
      }

      /// <summary>
      /// Selects four journal types: invoices, credit memos, service orders and returns. A null
      /// inventoryIds or locationIds leaves that column unfiltered, but the date clause is appended
      /// on every call. Inventory is matched on tInvent.lId and location on tITRLine.lInvLocId.
      /// </summary>
      public List<TransientDHO> LoadInventTrans(DbOperationContext operation,
         IList inventoryIds, IList locationIds, DateTime? start, DateTime? end)
      {
         List<IT_JOURTYPES> journalTypes = new List<IT_JOURTYPES>();
         journalTypes.Add(IT_JOURTYPES.CUSTOMERINVOICE);
         journalTypes.Add(IT_JOURTYPES.CREDITMEMO);
         journalTypes.Add(IT_JOURTYPES.SERVICEORDER);
         journalTypes.Add(IT_JOURTYPES.CUSTOMERRETURN);

         string selectStr = ITJourUtil.BuildITJourTypeSelect(journalTypes);
  
         // The journal-type selection opens the clause, and each later piece is prefixed with this
         // connector, so the clause holds together whichever lists are null; for example, with
         // only locationIds given it becomes types + AND + location + AND + dates.
         string sFilter = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
         string whereStr = selectStr;
         if (inventoryIds != null)
         {
            string tmpStr = SimplyDLOUtilities.CreateWhereClauseByIDList("tInvent.lId", inventoryIds);
            whereStr += sFilter + tmpStr;
         }
         if (locationIds != null)
         {
            string tmpStr = SimplyDLOUtilities.CreateWhereClauseByIDList("tITRLine.lInvLocId", locationIds);
            whereStr += sFilter + tmpStr;
         }
         string dateStr = SimplyDLOUtilities.CreateDateRangeString("tITRec.dtJournal", start, end);
         whereStr += sFilter + dateStr;

         string sSql;
         sSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_CUSTPRODANAL_ALL_INVENTTRANS");
         // The whole clause goes into the template's first placeholder, and String.Format does not
         // parse braces inside an argument again.
         sSql = String.Format(sSql, whereStr);

         return LoadRange(sSql, operation);
      }

      /// <summary>
      /// Unlike LoadInventTrans, this selects only customer invoices and adds customerIds as a
      /// third optional filter. It matches inventory and location on tITRLine.lInventId and
      /// tITRec.lInvLocId.
      /// </summary>
      public List<TransientDHO> LoadCustTrans(DbOperationContext operation,
         IList inventoryIds, IList locationIds, IList customerIds, DateTime? start, DateTime? end)
      {
         List<IT_JOURTYPES> journalTypes = new List<IT_JOURTYPES>();
         journalTypes.Add(IT_JOURTYPES.CUSTOMERINVOICE);

         string selectStr = ITJourUtil.BuildITJourTypeSelect(journalTypes);
         string sFilter = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
         string whereStr = selectStr;
         if (inventoryIds != null)
         {
            string tmpStr = SimplyDLOUtilities.CreateWhereClauseByIDList("tITRLine.lInventId", inventoryIds);
            whereStr += sFilter + tmpStr;
         }
         if (locationIds != null)
         {
            string tmpStr = SimplyDLOUtilities.CreateWhereClauseByIDList("tITRec.lInvLocId", locationIds);
            whereStr += sFilter + tmpStr;
         }
         if (customerIds != null)
         {
            string tmpStr = SimplyDLOUtilities.CreateWhereClauseByIDList("tITRec.lVenCusId", customerIds);
            whereStr += sFilter + tmpStr;
         }
         string dateStr = SimplyDLOUtilities.CreateDateRangeString("tITRec.dtJournal", start, end);
         whereStr += sFilter + dateStr;

         string sSql;
         sSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_CUSTPRODANAL_ALL_CUSTTRANS");
         sSql = String.Format(sSql, whereStr);

         return LoadRange(sSql, operation);
      }
  
      /// <summary>
      /// Reads 33 columns strictly by position, with the index i advancing once per field. Adding,
      /// removing or reordering a column in either SQL template shifts every later field. The cast
      /// assumes baseDHO came from CreateDHO.
      /// </summary>
      protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
      {
         int i = 0;
         CustProdAnalysisTransRptDataDHO dho = (CustProdAnalysisTransRptDataDHO)baseDHO;

         dho.lId = EntityDLO.GetInt32(record, i++);
         dho.lVenCusId = EntityDLO.GetInt32(record, i++);
         dho.lJourId = EntityDLO.GetInt32(record, i++);
         dho.nJournal = EntityDLO.GetInt16(record, i++);
         dho.dtJournal = EntityDLO.GetNullableDateTime(record, i++);
         dho.dFreight = EntityDLO.GetDouble(record, i++);
         dho.dInvAmt = EntityDLO.GetDouble(record, i++);
         dho.fDiscPer = EntityDLO.GetDouble(record, i++);
         dho.nDiscDay = EntityDLO.GetInt16(record, i++);
         dho.nNetDay = EntityDLO.GetInt16(record, i++);
         dho.dDiscAmt = EntityDLO.GetDouble(record, i++);
         dho.bUseMCurr = EntityDLO.GetBooleanByte(record, i++);
         dho.lcurIdUsed = EntityDLO.GetInt32(record, i++);
         dho.dExchRate = EntityDLO.GetDouble(record, i++);
         dho.lInvLocId = EntityDLO.GetInt32(record, i++);
         dho.lITRecId = EntityDLO.GetInt32(record, i++);
         dho.nLineNum = EntityDLO.GetInt16(record, i++);
         dho.sSource = EntityDLO.GetString(record, i++);
         dho.lInventId = EntityDLO.GetInt32(record, i++);
         dho.lAcctId = EntityDLO.GetInt32(record, i++);
         dho.dQty = EntityDLO.GetDouble(record, i++);
         dho.dPrice = EntityDLO.GetDouble(record, i++);
         dho.dAmt = EntityDLO.GetDouble(record, i++);
         dho.dCost = EntityDLO.GetDouble(record, i++);
         dho.dRev = EntityDLO.GetDouble(record, i++);
         dho.bTsfIn = EntityDLO.GetBooleanByte(record, i++);
         dho.bVarLine = EntityDLO.GetBooleanByte(record, i++);
         dho.bService = EntityDLO.GetBooleanByte(record, i++);
         dho.lInvLocId1 = EntityDLO.GetInt32(record, i++);
         dho.lPrcListId = EntityDLO.GetInt32(record, i++);
         dho.dBasePrice = EntityDLO.GetDouble(record, i++);
         dho.dLineDisc = EntityDLO.GetDouble(record, i++);
         dho.bDefBsPric = EntityDLO.GetBooleanByte(record, i++);
     }

      /// <summary>
      /// Supplies the concrete row type that FillDHOFromReader casts to, so the two overrides must
      /// change together.
      /// </summary>
      protected override TransientDHO CreateDHO()
      {
         return new CustProdAnalysisTransRptDataDHO();
      }

   }
}
