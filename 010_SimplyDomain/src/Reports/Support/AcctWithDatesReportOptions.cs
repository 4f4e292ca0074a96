/*
 * Base options for reports on one account over a date range. The AccountDateRange is created on
 * first access, given a reconciliation-filtered account list, and filled with dates.
 * SetAccountDateRange seeds the range from the fiscal start and session date, or from the
 * statement download heading that matches the current account, then rebuilds both date lists
 * through overridable fill methods. Changing AccountInternalID reruns SetAccountDateRange so the
 * dates follow the selected account.
 */
using System;

using Sage.Simply.Common;

using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataViewerFramework;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Reports;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
   /// <summary>
   /// Report options for an account within a date range.
   /// </summary>
   public abstract class AcctWithDatesReportOptions : ReportOptionsModel
   {
      #region Constructors

      /// <summary>
      /// Constructor
      /// </summary>
      public AcctWithDatesReportOptions()     
      {
         // The field initializer has already created headerList, so every heading can be loaded
         // here, once per options object.
         headerList.LoadAll();
      }

      protected AccountDateRange m_acctDateRange;
      private StmtDwnLdHeadingList headerList = new StmtDwnLdHeadingList();

      #endregion


      public StmtDwnLdHeading FindOfxHeader(AcctNum acctNum)
      {
         StmtDwnLdHeading statementHeader = null;

         // Scans the whole list without stopping, so with duplicate account numbers the last match
         // wins; the result is null when nothing matches.
         foreach (StmtDwnLdHeading header in this.OfxHeaderList)
         {
            if (header.AcctNum.Equals(acctNum))
            {
               statementHeader = header;
            }
         }

         return statementHeader;
      }

      #region Init Functions
      /// <summary>
      /// Set the account date range from the statement of the current account.
      /// </summary>
      public virtual void SetAccountDateRange()
      {
         // These defaults apply when the account has no statement heading.
         DateTime? startDate = Company.Instance.FiscalStart;
         DateTime? endDate = CompShared.Instance.SessionDate;
         StmtDwnLdHeading head = FindOfxHeader(this.AccountDateRange.Account);
         if (head != null)
         {
            startDate = head.Start;
            endDate = head.End;
         }

         ThisFiscCalYearRange range = new ThisFiscCalYearRange();
         // Min and Start share one date and Max and End the other, so the initial selection spans
         // the whole allowed range.
         AccountDateRange.MinDate = startDate;
         AccountDateRange.MaxDate = endDate;
         AccountDateRange.StartDate = startDate;
         AccountDateRange.EndDate = endDate;

         FillStartDatesList(AccountDateRange.StartDatesList);
         FillEndDatesList(AccountDateRange.EndDatesList);
      }

      /// <summary>
      /// Create the account date Range
      /// </summary>
      public virtual void InitAccountDateRange()
      {
         // Create a Date range that we custom fit to match our needs.
         m_acctDateRange = new AccountDateRange(this);
         // The field is assigned on the line above, so this getter call returns it instead of
         // recursing into InitAccountDateRange.
         AccountDateRange.ListModel = new ReportAccountListModel(new ReconciliationAcctFilter());

         // A virtual call, so a subclass's override of SetAccountDateRange runs here.
         SetAccountDateRange();
      }
      #endregion

      #region LookupOptions Members

      /// <summary>
      /// Gets ReportDateRange
      /// </summary>
      public AccountDateRange AccountDateRange
      {
         get
         {
            if (m_acctDateRange == null)
            {
               InitAccountDateRange();
            }
            return m_acctDateRange;            
         }
      }
      #endregion


      // Current Account int Id
      public int AccountInternalID
      {
         get
         {
            // Reads the field directly, so AccountDateRange must have been created before this
            // property is used.
            return m_acctDateRange.AccountInternalID;
         }
         set
         {
            // Only a changed ID resets the dates; PostPropertySet runs in finally to stay paired
            // with PrePropertySet.
            if (AccountInternalID != value)
            {
               try
               {
                  this.PrePropertySet("AccountInternalID", this.AccountInternalID, value);
                  m_acctDateRange.AccountInternalID = value;
                  SetAccountDateRange();
               }
               finally
               {
                  this.PostPropertySet("AccountInternalID", value);
               }
            }
         }
      }

      // OFX Headers for current accounts
      public StmtDwnLdHeadingList OfxHeaderList
      {
         get
         {
            return headerList;
         }
      }

      /// <summary>
      /// Fill the Start Date List based on the Request
      /// </summary>
      /// <param name="dateList"></param>
      protected virtual void FillStartDatesList(BasicList<DateTime?> dateList)
      {
         dateList.Clear();
         // The start list offers only the range's current start and end dates.
         dateList.Add(AccountDateRange.StartDate);
         dateList.Add(AccountDateRange.EndDate);
      }

      /// <summary>
      /// Fill the End Date List
      /// </summary>
      /// <param name="dateList"></param>
      protected virtual void FillEndDatesList(BasicList<DateTime?> dateList)
      {
         dateList.Clear();
         // With session Mar 31 and fiscal end Dec 31: EndDate Apr 30 gives [Mar 31, Apr 30, Dec
         // 31]; EndDate next Jan 15 gives [Jan 15]; EndDate Mar 1 gives [Mar 1, Mar 31, Dec 31]. A
         // null date makes the lifted comparisons false and lands in the last case.
         if (AccountDateRange.EndDate > CompShared.Instance.SessionDate)
         {
            if (AccountDateRange.EndDate > Company.Instance.FiscalEnd)
            {
               dateList.Add(AccountDateRange.EndDate);
            }
            else
            {
               dateList.Add(CompShared.Instance.SessionDate);
               dateList.Add(AccountDateRange.EndDate);
               dateList.Add(Company.Instance.FiscalEnd);
            }
         }
         else
         {
            dateList.Add(AccountDateRange.EndDate);
            dateList.Add(CompShared.Instance.SessionDate);
            dateList.Add(Company.Instance.FiscalEnd);
         }
      }
   }
}
