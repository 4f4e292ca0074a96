/*
 * Shared state and helpers for the bank reconciliation report builders. InitBrReportVars loads the
 * selected account, fixes a sign of +1 for debit-type accounts and -1 otherwise, and clears the
 * balances and note flags. InitVarsFromSummInfo records per-reconciliation settings, and
 * InitBalFwdForGLSection computes the opening GL balance. Two predicates classify a detail row's
 * posting against a reconciliation summary ID, and AddReportNotes appends footnotes driven by the
 * flags exposed through the protected properties. InitBrReportVars must run before the balance and
 * note helpers, because it creates Acct and sets the sign they use.
 */
using System;
using System.Text;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Domain.Utility;

using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
   /// <summary>
   /// Base class for the BankReconciliationDetailReportBuilder and the BankReconciliationSummaryReportBuilder
   /// </summary>
   public class AcctRecReportBuilderBase : ReportBuilderDrillToReport
   {
      #region Variables

      /// <summary>
      /// Footnote flags read by AddReportNotes; InitBrReportVars resets both to false.
      /// </summary>
      private bool m_bPostReconExists;
      private bool m_bConvertedData;
      private Account m_acct;
      private bool m_bAcctDrType;
      /// <summary>
      /// Set by InitBrReportVars and used to turn GL balances into the account's natural direction.
      /// </summary>
      private double m_dSign;
      // Balance
      private double m_dBalFwd;
      private double m_dRunningBalance;

      private int m_lSortedBrId;
      /// <summary>
      /// Set by InitVarsFromSummInfo from the summary's version, posting state and dates.
      /// </summary>
      private bool m_bShowReconDateSection;
      private string m_brSummComment;

      private MoneyColumn m_subsectamtCol;
      private MoneyColumn m_balfwdCol;

      #endregion

      /// <summary>
      /// Get the Report Options
      /// </summary>
      protected AcctRecOptionsModel Opts
      {
         get
         {
            // The cast yields null if the options model is of another type, and every helper here
            // dereferences the result.
            return base.OptionsModel as AcctRecOptionsModel;
         }
      }


      #region Properties
      // Postrecon Exists
      protected bool PostReconExists
      {
         get { return m_bPostReconExists; }
         set { m_bPostReconExists = value; }
      }

      // Converted Data
      protected bool ConvertedData
      {
         get { return m_bConvertedData; }
         set { m_bConvertedData = value; }
      }

      // Account
      protected Account Acct
      {
         get { return m_acct; }
         set { m_acct = value; }
      }

      // Acct Dr Type
      protected bool AcctDrType
      {
         get { return m_bAcctDrType; }
         set { m_bAcctDrType = value; }
      }

      // Sign
      protected double Sign
      {
         get { return m_dSign; }
         set { m_dSign = value; }
      }

      // BalFwd
      protected double BalFwd
      {
         get { return m_dBalFwd; }
         set { m_dBalFwd = value; }
      }

      // RunningBalance
      protected double RunningBalance
      {
         get { return m_dRunningBalance; }
         set { m_dRunningBalance = value; }
      }

      // Sorted BrId
      protected int SortedBrId
      {
         get { return m_lSortedBrId; }
         set { m_lSortedBrId = value; }
      }
      
      // Show Reconcile
      protected bool ShowReconDateSection
      {
         get { return m_bShowReconDateSection; }
         set { m_bShowReconDateSection = value; }
      }

      // Summary Comment
      protected string BrSummComment
      {
         get { return m_brSummComment; }
         set { m_brSummComment = value; }
      }

      // Subsection Amount Column
      protected MoneyColumn SubSectAmtCol
      {
         get { return m_subsectamtCol; }
         set { m_subsectamtCol = value; }
      }

      // Balance Foreward Column
      protected MoneyColumn BalFwdCol
      {
         get { return m_balfwdCol; }
         set { m_balfwdCol = value; }
      }


      #endregion


      #region Init_Functions

      /// <summary>
      /// Build the report sub Title
      /// </summary>
      /// <returns></returns>
      protected override string BuildReportSubTitle()
      {
         string partialSentence = SimplyLanguage.Instance.GetString("Brec", "BRREPORTBY");
         // The label key follows the date basis chosen in the options: reconciliation date or end
         // date.
         string reportBy = SimplyLanguage.Instance.GetString("Brec", Opts.ReportByReconDate ? "BR_RPTRECONDATE" : "BR_RPTENDDATE");
         // Drops the last character of the localized label before inserting it into the BRREPORTBY
         // format string, so the label must be at least one character long.
         reportBy = reportBy.Substring(0, reportBy.Length - 1);
         return String.Format(partialSentence, reportBy);
      }

      /// <summary>
      /// Init BrReport variables associated with report options.
      /// </summary>
      protected void InitBrReportVars()
      {
         m_bPostReconExists = false;
         m_bConvertedData = false;

         // The account is loaded afresh for each run; InitBalFwdForGLSection later reads its
         // balances for unposted reconciliations.
         m_acct = new Account(Opts.AccountDateRange.AccountInternalID);
         m_acct.Load();
         m_bAcctDrType = AccountRanges.Instance.IsDebitType(Opts.AccountDateRange.Account);
         // For example, a debit-type account gets 1 and any other account gets -1.
         m_dSign = m_bAcctDrType ? 1 : -1;
         m_dBalFwd = 0;
         m_dRunningBalance = 0;
      }

      /// <summary>
      /// Initialize variables from sum into data.
      /// </summary>
      /// <param name="brSumInfoData"></param>
      protected void InitVarsFromSummInfo(AcctRecSumInfoRptData brSumInfoData, string brSummComment)
      {
         // Only summaries with Version 11000 or higher can show the reconciliation date section.
         // It appears when reporting by reconciliation date and the reconciliation was posted
         // after the statement end, for example statement end Mar 31 and posted Apr 5.
         if (brSumInfoData.Version >= 11000)
         {
            m_bShowReconDateSection = Opts.ReportByReconDate && brSumInfoData.Posted &&
                                  SimplyBaseDate.IsGreaterThan(brSumInfoData.DatePosted, brSumInfoData.StatEnd);
         }
         else
         {
            m_bShowReconDateSection = false;
         }

         m_brSummComment = brSummComment;
      }
      
      /// <summary>
      /// Check to see if the status at post is Cleared.
      /// </summary>
      /// <param name="brDetData"></param>
      /// <param name="brSummId"></param>
      /// <returns></returns>
      protected bool CheckStatusAtPost(AcctRecDetRptData brDetData, int brSummId)
      {
         // With brSummId 5: PostId 0 gives true; PostId 7 with BRSumId 3 gives true; PostId 4 with
         // BRSumId 3 gives false; PostId 7 with BRSumId 5 gives false.
         return (brDetData.PostId == 0 || (brDetData.PostId >= brSummId && brDetData.BRSumId != brSummId))  ? true: false;
      }

      /// <summary>
      /// This determines if posting occured before reconcilation.
      /// </summary>
      /// <param name="brDetData"></param>
      /// <param name="brSummId"></param>
      protected bool PostedBeforeReconcilation(AcctRecDetRptData brDetData, int brSummId)
      {
          // With brSummId 5: BRSumId 5 gives true; PostId 4 with BRSumId 3 gives true; PostId 0 or
          // PostId 6 with BRSumId 3 gives false.
          return (brDetData.BRSumId == brSummId || (brDetData.PostId != 0 && brDetData.PostId <= brSummId && brDetData.BRSumId != brSummId)) ? true : false;
      }

      /// <summary>
      /// Init Report Notes.
      /// </summary>
      /// <param name="viewer"></param>
      /// <param name="summary"></param>
      protected void AddReportNotes(ReportDataViewer viewer, bool summary)
      {
          // Notes are added only when the report produced data, and each note is preceded by a
          // blank row.
          if (viewer.RawData.Count() > 0)
         {
            // Check to see if this is a Forgien Account
            CurrencyInfo info = new CurrencyInfo();
            // IsForeignAccount fills info through ref, and its Description is inserted into the
            // foreign-amount note.
            if (AccountListRecMgr.Instance.IsForeignAccount(Opts.AccountDateRange.Account, ref info))
            {
               viewer.AddReportRow(String.Empty);
               String indicatorStr = SimplyLanguage.Instance.GetString("Statemen", "STMTFORAMT");
               indicatorStr = String.Format(indicatorStr, info.Description);
               viewer.AddReportRow(indicatorStr, Opts.CreateTextualStyle(RowType.DetailRow));
            }

            // Display Post Recon Note
            if (m_bPostReconExists)
            {
               viewer.AddReportRow(String.Empty);
               // A single asterisk marks this note; the summary wording is used when summary is
               // true.
               string idicatorStr = "*" + SimplyLanguage.Instance.GetString("Brec", summary ? "BR_POSTRECONAMOUNTSSUM" : "BR_POSTRECONAMOUNTS");
               viewer.AddReportRow(idicatorStr, Opts.CreateTextualStyle(RowType.DetailRow));
            }

            // If Converted data then we add the Gl@Reconcilation to the Report.
            if (m_bConvertedData)
            {
               viewer.AddReportRow(String.Empty);
               // Two asterisks set this note apart from the post-reconciliation note.
               string idicatorStr = "**" + SimplyLanguage.Instance.GetString("Brec", "BR_GLATRECONCILIATION");
               viewer.AddReportRow(idicatorStr, Opts.CreateTextualStyle(RowType.DetailRow));
            }
         }
      }

      /// <summary>
      /// Posted reconciliations start from the stored GLBalFw; unposted ones get the balance from
      /// the data service using the account's current state.
      /// </summary>
      protected double InitBalFwdForGLSection(AcctRecSumInfoRptData brSumInfoData)
      {
         // Determine what column type...
         // posted = GL@statement date
         // unposted = GL@recon
         double dBalFwd = 0;
         if (brSumInfoData.Posted)
         {
            // Applying the sign, adding the debits and applying the sign again adds the debits in
            // the account's natural direction. For example, sign -1, GLBalFw 500 and Debits 20
            // give -500, then -480, then 480, while sign 1 gives 520.
            dBalFwd = brSumInfoData.GLBalFw * m_dSign;
            // Post-reconciliation transactions are added only for Version above 11000 and only
            // when the options ask for them.
            if (brSumInfoData.Version > 11000 && Opts.ShowPostReconciliation)
            {
               // Add Posted Amount for Transitions to Current Period. 
               AcctRecSumRptDataList colPostTr = new AcctRecSumRptDataList();
               // Loads post-reconciliation transactions for this account and summary from the base
               // date through LastRC; only the Debits of the first row are used.
               colPostTr.LoadAccountRecTrPostReconTrans(brSumInfoData.AcctId, brSumInfoData.Id, SimplyBaseDate.BDATE, brSumInfoData.LastRC);
               dBalFwd += colPostTr[0].Debits;
            }
            dBalFwd *= m_dSign;
         }
         else
         {
            // The service writes dBalFwd through ref. The foreign flag is true when the account
            // currency differs from the home currency, and the year passed is CurrCalYear plus
            // 1900.
            BankReconDataService.GetBalanceAtDateFromBR(Acct.BRSetOStd, Acct.CurrentBalance.Amount, Acct.FrgnCurrentBalance.Amount, Acct.Currency.ID != CompOther.Instance.HomeCurrencyID, CompOther.Instance.CurrCalYear + 1900, brSumInfoData.Id, brSumInfoData.LastRC, m_bAcctDrType, ref dBalFwd); 
         }
         return dBalFwd;
      }

      #endregion
   }
}
