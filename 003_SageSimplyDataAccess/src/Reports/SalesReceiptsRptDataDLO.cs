/*
 * Builds and runs the queries behind a sales receipts summary and returns SalesReceiptsRptDataDHO
 * rows. LoadPayments picks a query shape by payment type code: either one stored template, or five
 * subqueries merged into a union template. LoadLessToBePaid runs a single template. Both methods
 * pass the home currency decimal count and a margin from SalesSynopsisRptDataDLO.GetBiasMargin.
 * Every query ends in the inherited LoadRange, and FillDHOFromReader maps rows by position, so all
 * templates must yield the same four columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
   public class SalesReceiptsRptDataDLO : TransientDLO
   {
      public SalesReceiptsRptDataDLO()
      {
      }

      /// <summary>
      /// Starts at -1 and is set only after LoadPayments has built SQL for a recognised type, so an
      /// unknown type leaves it unchanged.
      /// </summary>
      private short m_nPayType = -1;
      /// <summary>
      /// Handles type codes 0 to 3. Any other value returns null rather than an empty list and runs
      /// no query, so callers must check for null.
      /// </summary>
      public List<TransientDHO> LoadPayments(DbOperationContext operation, int homeDecs, DateTime? startDate, DateTime? endDate, 
         short nPayType)
      {
         string sSql = "";
         string sSql1;
         string sSql2;
         string sSql3;
         string sSql4;
         string sSql5;
         string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr( startDate );
         string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr( endDate );

         // In every outer template, placeholders {0} and {1} both receive this margin and {2}
         // receives homeDecs.
         string margin = SalesSynopsisRptDataDLO.GetBiasMargin(homeDecs);
       
         switch ( nPayType )
         {
            case 0: //Payments to be made
               sSql1 = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_TOBEPAID");
               sSql = String.Format( sSql1,
                  margin, margin, homeDecs, sStartDate, sEndDate );
               break;

            // Each of the five subqueries is formatted on its own first and then inserted whole
            // into placeholders {3} to {7} of the union template. String.Format does not parse an
            // argument's text again, so braces inside it are harmless.
            case 1:	//Printed taxed sales
               sSql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_SALES");
               sSql1 = String.Format( sSql1, 1, 1, 0, sStartDate, sEndDate );
               sSql2 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_SALES_1TIME");
               sSql2 = String.Format( sSql2, 1, 1, 0, sStartDate, sEndDate );
               sSql3 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_RECEIPTS");
               sSql3 = String.Format(sSql3, 0, sStartDate, sEndDate);
               sSql4 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_PREPAIDORDERS");
               sSql4 = String.Format(sSql4, 1, sStartDate, sEndDate);
               sSql5 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_PREPAYMENTS");
               sSql5 = String.Format(sSql5, 0, sStartDate, sEndDate);
               sSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_UNION1");
               sSql = String.Format( sSql, 
                  margin, margin, homeDecs, sSql1, sSql2, sSql3, sSql4, sSql5);
               break;

            // Uses the same five templates and union as case 1, and differs only in the numeric
            // flags. Sales get 1,0,0 instead of 1,1,0, receipts 1 instead of 0, prepaid orders 2
            // instead of 1, and prepayments 1 instead of 0.
            case 2: //Printed tax-free sales
               sSql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_SALES");
               sSql1 = String.Format( sSql1, 1, 0, 0, sStartDate, sEndDate );
               sSql2 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_SALES_1TIME");
               sSql2 = String.Format( sSql2, 1, 0, 0, sStartDate, sEndDate );
               sSql3 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_RECEIPTS");
               sSql3 = String.Format(sSql3, 1, sStartDate, sEndDate);
               sSql4 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_PREPAIDORDERS");
               sSql4 = String.Format(sSql4, 2, sStartDate, sEndDate);
               sSql5 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_PREPAYMENTS");
               sSql5 = String.Format(sSql5, 1, sStartDate, sEndDate);
               sSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_UNION1");
               sSql = String.Format( sSql, 
                  margin, margin, homeDecs, sSql1, sSql2, sSql3, sSql4, sSql5);
               break;

            // The credit card subqueries take only the two date bounds. Their union template comes
            // from the sbl_sql set rather than NET_sbl_sql.
            case 3: //Credit card sales
               sSql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_CCSALES");
               sSql1 = String.Format( sSql1, sStartDate, sEndDate );
               sSql2 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_CCSALES_1TIME");
               sSql2 = String.Format( sSql2, sStartDate, sEndDate );
               sSql3 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_CCRECEIPTS");
               sSql3 = String.Format(sSql3, sStartDate, sEndDate );
               sSql4 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_CCPREPAIDORDERS");
               sSql4 = String.Format(sSql4, sStartDate, sEndDate);
               sSql5 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_CCPREPAYMENTS");
               sSql5 = String.Format(sSql5, sStartDate, sEndDate);
               sSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_UNION2");
               sSql = String.Format( sSql, 
                  margin, margin, homeDecs, sSql1, sSql2, sSql3, sSql4, sSql5);
               break;
            default:
               return null;
		  }

          m_nPayType = nPayType;

          return LoadRange( sSql, operation );
		}

      /// <summary>
      /// Uses the same argument layout as type 0 (margin twice, then homeDecs and the two dates)
      /// against a separate template.
      /// </summary>
      public List<TransientDHO> LoadLessToBePaid(DbOperationContext operation, int homeDecs, 
         DateTime? startDate, DateTime? endDate )
      {
         string sSql = "";
         string sStartDate = SimplyDLOUtilities.ConvertDateToSQLStr( startDate );
         string sEndDate = SimplyDLOUtilities.ConvertDateToSQLStr( endDate );

         string margin = SalesSynopsisRptDataDLO.GetBiasMargin(homeDecs);
        
         sSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYPAYMENT_LESS_TOBEPAID");
         sSql = String.Format( sSql, margin, margin, homeDecs, sStartDate, sEndDate );

         return LoadRange( sSql, operation );
      }

      /// <summary>
      /// Reads columns by position as type, card name, count and amount, so every template used
      /// above must return them in this order.
      /// </summary>
      protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
      {
         int i = 0;
         SalesReceiptsRptDataDHO dho = (SalesReceiptsRptDataDHO)baseDHO;

         dho.lType = EntityDLO.GetInt32( record, i++ );
         dho.sCCName = EntityDLO.GetString( record, i++ );
         dho.lNumTran = EntityDLO.GetInt32( record, i++ );
         dho.dAmt = EntityDLO.GetDouble( record, i++ );
      }

      protected override TransientDHO CreateDHO()
      {
         return new SalesReceiptsRptDataDHO();
      }
   }
}
