/*
 * Holds the options for the bank account reconciliation reports. It keeps the report type, the
 * date basis and two flags in the shared ReportOptions slots: ComboBox1, RadioBtn1, and check
 * boxes 1 and 2. Changing the report type selects one of three builder and column pairs through
 * CreateDefaultReportInfo. CreateAndSetReportInfo caches one ReportInfo per report ID, so
 * switching back to a type reuses the info it had before. InitAsDefaultTemplate and
 * InitAsReportCenterTemplate reset the account, type and flags, and clear the cache whenever they
 * change the type.
 */
using System;
using Sage.Simply.Common;

using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataViewerFramework;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Domain.Utility;

using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Reports;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.BankingReports.AcctRecTransReport;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
   /// <summary>
   /// Options for the account reconciliation reports.
   /// </summary>
   public class AcctRecOptionsModel : BrAcctWithDatesReportOptions
   {
      #region Variables

      /// <summary>
      /// Cache of ReportInfo objects keyed by ReportOptions.ReportID, filled by Read and
      /// CreateAndSetReportInfo and cleared only when a template init changes the report type.
      /// </summary>
      private SimplyHashtable m_reportInfos = new SimplyHashtable();

      #endregion

      #region Constructors and Initializers

      /// <summary>
      /// Constructor
      /// </summary>
      public AcctRecOptionsModel()
      {
         // 1000 equals the value the base AccountDateRange.ThisFiscalYear returns, so
         // IsCurrentYear reads true; InitAsDefaultTemplate sets it again.
         AccountDateRange.FiscalYear = 1000;
      }

      #endregion

      #region CustomizeReportOptions Functions

      /// <summary>
      /// The OK Btn is not enabled if no account Id has been specified.
      /// </summary>
      /// <returns></returns>
      public override bool EnableOKButton
      {
         get
         {
            // Both checks must pass: the selected ID must resolve to a valid account number and
            // must also be present in the account list model, so an account filtered out of the
            // list keeps OK disabled.
            return this.Account.IsValid() && AccountDateRange.ListModel.FindById(AccountInternalID) != null;
         }
      }

      /// <summary>
      /// Gets the Account list model.
      /// </summary>
      public AccountListModel ListModel
      {
         get
         {
            return AccountDateRange.ListModel;
         }
      }

      // Account Number
      public AcctNum Account
      {
         get
         {
            // Looks the record up by AccountInternalID in the shared record manager and casts its
            // IAcctNum; a record is expected to exist for the current ID.
            AccountListRec rec = AccountListRecMgr.Instance.GetRecById(this.AccountInternalID) as AccountListRec;
            return (AcctNum)rec.IAcctNum;
         }
      }

      // Is Summary
      [DependsOn("ReportTypeValue")]
      public bool ReportTypeIsDetail
      {
         // 332 is the detail entry in CreateReportTypeCollection.
         get { return this.ReportOptions.ComboBox1 == 332; }
      }

      [DependsOn("ReportTypeValue")]
      public bool ReportTypeIsNotSummaryOutstanding
      {
         // 414 is the summary-with-outstanding entry, so this reads true for both the summary and
         // the detail types.
         get { return this.ReportOptions.ComboBox1 != 414; }
      }

      // Report Type
      public int ReportTypeValue
      {
         get
         {
            return this.ReportOptions.ComboBox1;
         }
         set
         {
            // Only a real change runs the side effects, so assigning the current type neither
            // rebuilds the report info nor raises a template change.
            if (this.ReportTypeValue != value)
            {
               this.PrePropertySet("ReportTypeValue", this.ReportTypeValue, value);
               try
               {
                  // The combo slot is written first because CreateDefaultReportInfo, called from
                  // CreateAndSetReportInfo below, branches on ReportTypeValue.
                  this.ReportOptions.ComboBox1 = value;
                  // Summary (318) and summary-with-outstanding (414) both turn deposit-number
                  // grouping off, and only 414 also forces post-reconciliation amounts on; detail
                  // (332) leaves both flags as they were.
                  if (value == 414 || value == 318)
                  {
                     this.GroupByDepositNumber = false;
                  }
                  if (value == 414)
                  {
                     this.ShowPostReconciliation = true;
                  }

                  // Info is switched to the cached or new ReportInfo for the new type before
                  // listeners are told the template changed.
                  CreateAndSetReportInfo();
                  this.NotifyTemplateChanged();

               }
               finally
               {
                  // Runs in finally so the Pre and Post property notifications stay paired even if
                  // building the report info throws.
                  this.PostPropertySet("ReportTypeValue", value);
               }
            }
         }

      }

      // Report by Recon date
      public bool ReportByReconDate
      {
         get
         {
            // A stored 2 means report by reconciliation date; the setter writes 1 for false, and
            // any other stored value also reads as false.
            return this.ReportOptions.RadioBtn1 == 2;
         }
         set
         {
            try
            {
               // Unlike ReportTypeValue, this setter notifies even when the value is unchanged.
               this.PrePropertySet("ReportByReconDate", this.ReportByReconDate, value);

               this.ReportOptions.RadioBtn1 = (short)(value ? 2 : 1);
            }
            finally
            {
               this.PostPropertySet("ReportByReconDate", value);
            }
         }
      }

      // Groupy By Deposit Number
      public bool GroupByDepositNumber
      {
         get
         {
            // Check box slot 1 holds grouping by deposit number; slot 2 holds
            // ShowPostReconciliation.
            return this.ReportOptions.GetCheckBoxOption(1);
         }
         set
         {
            try
            {
               this.PrePropertySet("GroupByDepositNumber", this.GroupByDepositNumber, value);

               this.ReportOptions.SetCheckBoxOption(1, value);
            }
            finally
            {
               this.PostPropertySet("GroupByDepositNumber", value);
            }
         }
      }

      /// <summary>
      /// Show the Report Post Reconcilation
      /// </summary>
      public bool ShowPostReconciliation
      {
         get
         {
            return this.ReportOptions.GetCheckBoxOption(2);
         }
         set
         {
            try
            {
               this.PrePropertySet("ShowPostReconciliation", this.ShowPostReconciliation, value);

               this.ReportOptions.SetCheckBoxOption(2, value);
            }
            finally
            {
               this.PostPropertySet("ShowPostReconciliation", value);
            }
         }
      }

      /// <summary>
      /// Use Title based on the Report.
      /// </summary>
      public override String ReportOptionsTitle
      {
         get
         {
            // The same localized title is returned for all three report types.
            return SimplyLanguage.Instance.GetString("Lingo", "TERM_N_BRJ");
         }
      }

      /// <summary>
      /// Init Report as defualt template
      /// </summary>
      public override void InitAsDefaultTemplate()
      {
         base.InitAsDefaultTemplate();

         // Set the FiscalYear
         AccountDateRange.FiscalYear = 1000;
         // Picks the account with the lowest AcctNumAsID rather than the first list entry; for
         // example, IDs 1060, 1020 and 1080 select the record with 1020. An empty list leaves the
         // ID at 0.
         if (AccountDateRange.ListModel.ListCollection.Count > 0)
         {
            AccountListRec selected = AccountDateRange.ListModel.ListCollection[0] as AccountListRec;
            foreach (AccountListRec rec in AccountDateRange.ListModel.ListCollection)
            {
               AcctNum n = rec.AcctNum;
               if (n.AcctNumAsID < selected.AcctNum.AcctNumAsID)
               {
                  selected = rec;
               }
            }
            AccountInternalID = selected.ID;
         }
         else
         {
            AccountInternalID = 0;
         }
         // When the type is already 318 the cache is left alone. Otherwise the setter builds info
         // for 318, and the cache is then cleared and rebuilt so that only a fresh summary entry
         // remains.
         if (ReportTypeValue != 318)
         {
            ReportTypeValue = 318;
            m_reportInfos.Clear();
            CreateAndSetReportInfo();
         }
         // These flags are reset after the type so the 414 rule that turns ShowPostReconciliation
         // on does not carry into the default template.
         ReportByReconDate = false;
         ShowPostReconciliation = false;
      }

      /// <summary>
      /// Inits the report based on the 
      /// </summary>
      /// <param name="reportID"></param>
      public override void InitAsReportCenterTemplate(int reportID)
      {
         // Starts from the default template and switches only if another ID is requested; the ID
         // is stored in ComboBox1 as given, and any value other than 332 or 414 still builds
         // summary info.
         this.InitAsDefaultTemplate();
         if (reportID != 318)
         {
            ReportTypeValue = reportID;
            m_reportInfos.Clear();
            CreateAndSetReportInfo();
         }
      }

      /// <summary>
      /// Create the Report Type Collection
      /// </summary>
      /// <returns></returns>
      public ListItemCollection CreateReportTypeCollection()
      {
         ListItemCollection coll = new ListItemCollection();
         // The data values added here are the type IDs that ReportTypeValue and
         // CreateDefaultReportInfo compare against.
         coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Brec", "BR_SUMMARYTYPE"), 318);
         coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Brec", "BR_DETAILTYPE"), 332);
         coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Brec", "BR_SUMMARYWITHOUTSTANDTYPE"), 414);
         return coll;
      }

      public override void SetAccountDateRange()
      {
         // Date lists come from the transaction report's shared helper; the false here against
         // true in UpdateDatesListOnTemplateChange is the only difference between the two paths.
         AcctRecTransOptionsModel.FillBrDateList(AccountDateRange, false);
      }

      protected override void UpdateDatesListOnTemplateChange(object sender, EventArgs e)
      {
         AcctRecTransOptionsModel.FillBrDateList(AccountDateRange, true);
      }

      #endregion

      #region Overidables

      public override bool Read(int reportOptionsID)
      {
         // The base read runs first so ComboBox1 holds the stored type before
         // CreateDefaultReportInfo branches on it.
         bool b = base.Read(reportOptionsID);

         this.Info = CreateDefaultReportInfo();
         this.Info.Initialize();

         // The report ID is taken from the new info and written back before its customize options
         // are read.
         ReportOptions.ReportID = this.Info.CreateReportID();

         this.Info.ReadCustomizeOptions();
         // Unlike CreateAndSetReportInfo, a read always overwrites any cached info for this ID
         // with the freshly read one.
         m_reportInfos[ReportOptions.ReportID] = this.Info;
         return b;
      }

      /// <summary>
      /// Create the report info for the current report type, reusing the one already created for it.
      /// </summary>
      protected void CreateAndSetReportInfo()
      {
         // A new info is built and initialized on every call, even when a cached one will be used,
         // because the cache key comes from its CreateReportID.
         this.Info = CreateDefaultReportInfo();
         this.Info.Initialize();

         ReportOptions.ReportID = this.Info.CreateReportID();

         if (m_reportInfos[ReportOptions.ReportID] != null)
         {
            this.Info = m_reportInfos[ReportOptions.ReportID] as ReportInfo;
            // Reused info is not reinitialized; only ShowHideColumns is run on it.
            this.Info.ShowHideColumns();
         }
         else
         {
            m_reportInfos[ReportOptions.ReportID] = this.Info;
         }
      }

      /// <summary>
      /// Create the report info based on the report type.
      /// </summary>
      /// <returns></returns>
      protected override ReportInfo CreateDefaultReportInfo()
      {
         // Any value other than 414 or 332, including 318, falls through to the summary builder.
         if (ReportTypeValue == 414)
         {
            return new ReportInfoConcreteGeneric<AcctRecSumOutStandReportBuilder, AcctRecSumOutStandReportColumns>(this,
               "Expfiles", "BRACCTRECSUMOUTSTAND_FILE", "Brec", "BRACCTRECSUMOUTSTANDREP", 414);
         }
         if (ReportTypeValue == 332)
         {
            return new ReportInfoConcreteGeneric<AcctRecDetailReportBuilder, AcctRecDetailReportColumns>(this,
               "Expfiles", "BRACCTRECDET_FILE", "Brec", "BRACCTRECDETREP", 332);
         }
         return new ReportInfoConcreteGeneric<AcctRecSummaryReportBuilder, AcctRecSummaryReportColumns>(this,
            "Expfiles", "BRACCTRECSUM_FILE", "Brec", "BRACCTRECSUMREP", 318);
      }

      /// <summary>
      /// The default report type is the summary report.
      /// </summary>
      /// <returns></returns>
      protected override int CreateReportTypeID()
      {
         // 318 is the summary entry in CreateReportTypeCollection.
         return 318;
      }

      #endregion
   }
}
