/*
 * Holds the options for the Chart of Accounts report: which fiscal years to include, through
 * FiscYearCategory, and whether to list department rows. The builder's CreateRawData reads these,
 * and department rows appear only when IncludeDepartments is set and the company uses departments.
 * The OK button is enabled only while at least one year is selected.
 */
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.ListReports
{
    public class ChartOfAcctsReportOptions : ReportOptionsModel
    {
        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("BookRep", "CHARTACTS"); }
        }

        public bool IncludeDepartments
        {
            get { return ReportOptions.GetCheckBoxOption(1); }
            set { ReportOptions.SetCheckBoxOption(1, value); }
        }

        public bool ShowIncludeDepartments
        {
            get {return CompOther.Instance.UseDepartments;}
        }

        public FiscYearCategory FiscYearCategory
        {
            // Creates a new category object on each access, bound to this options model with 0 as
            // the inactive checkbox ID.
            get { return new FiscYearCategory(this, 0); }
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // The default template selects only year ID 1000, which the drill-down pairs with the
            // range from the conversion date to the session date. Departments are left off.
            FiscYearCategory.ClearAndAddSelectedID(1000);

            IncludeDepartments = false;
        }


        public override bool EnableOKButton
        {
            get
            {
                return (FiscYearCategory.SelectedItemIdList.Count > 0);
            }
        }


        protected override int CreateReportTypeID()
        {
            // The same ID, 221, is passed to ChartOfAcctsReportInfo in CreateDefaultReportInfo.
            return 221;
        }

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
        {
            // The export name and title are looked up by string file and key, and
            // default(SIMPLY_BOOK_ID) is passed as the book ID.
            return new ChartOfAcctsReportInfo(this, "Expfiles", 
                                                    "CHARTACTS_FILE", 
                                                    "Bookrep", 
                                                    "CHARTACTS", 
                                                    221,
                                                    default(SIMPLY_BOOK_ID));
        }
    }
}
