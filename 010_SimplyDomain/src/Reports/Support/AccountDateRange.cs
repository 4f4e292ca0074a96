using System;

using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.LedgersUtil;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.Support
{
   /// <summary>
   /// Date Range coupled with account 
   /// </summary>
   public class AccountDateRange : ReportDateRangeEditCheck
   {
       /// <summary>
       /// Constructor for a new account date range.
       /// </summary>
       /// <param name="option"></param>
       public AccountDateRange(ReportOptionsModel option) : base(option) { }

      #region Variables

      /// <summary>
      /// The default account list is replaced by InitAccountDateRange in
      /// AcctWithDatesReportOptions.
      /// </summary>
      private AccountListModel m_acctListModel = new AccountListModel(new AcctEnterListFilter(16384));
       
      private int m_fiscalYear;

      #endregion


      #region Properties

      /// <summary>
      /// Get/set the list model for the account List
      /// </summary>
      public AccountListModel ListModel
      {
         get
         {
            return m_acctListModel;
         }
         set
         {
            m_acctListModel = value;
         }
      }

      /// <summary>
      /// Gets an array containing the dates for for the comparison data sheet.
      /// </summary>
      public IBasicList DateList
      {
         get
         {
            // Inits the DateList.
            IBasicList list = new BasicList<DateTime?>();
            list.Add(Company.Instance.ConversionDate);
            list.Add(CompShared.Instance.SessionDate);
            // The date list always holds the conversion date and the session date, plus MaxDate
            // only when it is later than the session date.
            if (SimplyBaseDate.IsGreaterThan(this.MaxDate, CompShared.Instance.SessionDate))
            {
               list.Add(this.MaxDate);
            }
            return list;
         }
      }

      /// <summary>
      /// Current Account Id
      /// </summary>
      public int AccountInternalID
      {
         get
         {
            // Returns 0 when no account is selected or the ID list is missing.
            return (SelectedAccountIds != null && SelectedAccountIds.Count > 0) ? (int)SelectedAccountIds[0] : 0;
         }
         set
         {
            // Does nothing when the options have no ID list, and the getter then keeps returning
            // 0.
            if (SelectedAccountIds != null)
            {
               SelectedAccountIds.Clear();
               SelectedAccountIds.Add(value);
            }
         }
      }

      /// <summary>
      /// Account number of the current account
      /// </summary>
      public AcctNum Account
      {
         get
         {
            AccountListRec rec = AccountListRecMgr.Instance.GetRecById(this.AccountInternalID) as AccountListRec;
            return (AcctNum)rec.IAcctNum;
         }
      }

      public int FiscalYear
      {
         get
         {
            return m_fiscalYear;
         }
         set
         {
            m_fiscalYear = value;
         }
      }
 
      public bool IsCurrentYear
      {
         get
         {
            return FiscalYear == ThisFiscalYear;
         }
      }

      protected virtual int ThisFiscalYear
      {
         get
         {
            // This is the value that AcctRecOptionsModel stores in FiscalYear, so IsCurrentYear is
            // true for it.
            return 1000;
         }
      }

      private IBasicList SelectedAccountIds
      {
         get
         {
            // The selected accounts are kept in ID list 0 of the options model and hold at most
            // one account here.
            return(base.OptionsModel.IDLists[(short)0] as IBasicList);
         }
      }
      #endregion

      /// <summary>
      /// Event handler... that is overide to allow the account date range to notify the
      /// the subscribers that the template has been loaded.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected override void ReportDate_TemplateLoaded(System.Object sender, EventArgs e)
      {
         base.ReportDate_TemplateLoaded(sender, e);
         // TemplateLoaded is raised after the base has handled the template load.
         if (TemplateLoaded != null)
         {
            TemplateLoaded(this, new EventArgs());
         }
      }

      /// <summary>
      /// Event handler on template load.
      /// </summary>
      public event EventHandler TemplateLoaded;
   }
}
