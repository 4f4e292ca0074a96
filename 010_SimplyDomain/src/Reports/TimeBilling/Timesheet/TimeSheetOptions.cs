/*
 * Options for the timesheet reports: a date range, an employee selection, and the summary or
 * detail choice inherited from the base, which picks the report info that is created. The builder
 * reads DateRange and EmployeeCategory when loading rows. The OK button stays disabled until at
 * least one employee is selected. Defaults run from the company fiscal start to the session date,
 * in landscape, with all employees selected while inactive ones are excluded.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.TimeBilling;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.TimeBilling.Timesheet
{
   public class TimeSheetOptions : OptionsModelSummaryDetail
   {
      private EmployeeCategoryByJobCat m_employeeCategory;
      private EmployeeDateRange m_dateRange;

      /// <summary>
      /// Both the date range and the employee category take this options object as their owner.
      /// </summary>
      public TimeSheetOptions()
      {
         m_dateRange = new EmployeeDateRange(this);
         m_employeeCategory = new TimeBillingEmployeeCategory(this, EmployeeCategoryByJobCat.SELECT_EMPLOYEES);
         m_employeeCategory.ShowSelectString = true;
      }

      public override bool EnableOKButton
      {
         get
         {
            // we need to have at least one employee selected
            if (EmployeeCategory.SelectedItemIdList.Count == 0)
               return false;

            // With at least one employee selected, the base class's own conditions still decide.
            return base.EnableOKButton;
         }
      }

      public EmployeeDateRange DateRange
      {
         get { return m_dateRange; }
      }

      public override string ReportOptionsTitle
      {
         get { return SimplyLanguage.Instance.GetString(LangSimplyNW.FILE_TIMERPTS, "TBR_TIMESHTRPTNAME"); }
      }

      public EmployeeCategoryByJobCat EmployeeCategory
      {
         get { return m_employeeCategory; }
      }

      //Set the defaults for the prefences -> the defaults for reports
      public override void InitAsDefaultTemplate()
      {
         // Base defaults come first, then landscape. IncludeInactive is cleared before SelectAll,
         // so the selection is made with inactive employees excluded.
         base.InitAsDefaultTemplate();
         base.SetLandScapeAsDefault();

         m_dateRange.StartDate = Company.Instance.FiscalStart;
         m_dateRange.EndDate = CompShared.Instance.SessionDate;

         m_employeeCategory.IncludeInactive = false;
         m_employeeCategory.SelectAll();
      }

      protected override ReportInfo CreateSummaryReportInfo()
      {
         // The summary info uses the generic report-info class directly with the summary builder
         // and columns, while the detail layout has its own subclass.
         return new TimeSheetReportInfo<TimeSheetSummaryReportBuilder, TimeSheetSummaryColumns>(this, "Expfiles", "TIMESHTSUM_FILE", LangSimplyNW.FILE_TIMERPTS, "TBR_TIMESHTSUM", RptBuilderInfo.TimesheetRptBuilderInfo.ReportTypeID, SIMPLY_BOOK_ID.ID_ETBASE);
      }

      protected override ReportInfo CreateDetailReportInfo()
      {
         return new TimeSheetDetailReportInfo(this);
      }

      protected override int CreateReportTypeID()
      {
         // The options report the summary layout's type ID, the same ID passed to the summary
         // report info above.
         return RptBuilderInfo.TimesheetRptBuilderInfo.ReportTypeID;
      }
   }
}
