/*
 * Nested option categories for the general ledger report. The departments category keeps its two
 * department switches in check-box options 103 and 104 of the owning model. It ties the
 * other-departments switch to select-all and takes its fiscal year from the owning model's date
 * range. The companies category only passes its model on to the base.
 */
using System;
using System.Text;

using Simply.Domain.HomeWindows.Tasks;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;


namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    public partial class GeneralLedgerOptionsModel : Simply.Framework.Domain.Reports.ReportOptionsModel
    {
        #region Enclosed Types

        class GLDepartmentsCategory : FinancialDepartmentsCategory
        {
            public GLDepartmentsCategory(Simply.Framework.Domain.Reports.ReportOptionsModel option)
                : base(option) { }
            #region public properties

            public override string DispLabelString
            {
                get { return SimplyLanguage.Instance.GetString("Invact", "INVACTTRANS"); }
            }
            /// <summary>
            /// Each setter writes the check box only when the value differs. PostPropertySet runs
            /// in finally, so it fires even when the write throws.
            /// </summary>
            public override bool IncludeNoDepts
            {
                get { return OptionsModel.ReportOptions.GetCheckBoxOption(103); }
                set
                {
                    if (OptionsModel.ReportOptions.GetCheckBoxOption(103) != value)
                    {
                        try
                        {
                            PrePropertySet("IncludeOtherDepts", IncludeOtherDepts, value);
                            OptionsModel.ReportOptions.SetCheckBoxOption(103, value);
                        }
                        finally { PostPropertySet("IncludeOtherDepts", value); }
                    }
                }
            }
            public override bool IncludeOtherDepts
            {
                get { return OptionsModel.ReportOptions.GetCheckBoxOption(104); }
                set
                {
                    if (OptionsModel.ReportOptions.GetCheckBoxOption(104) != value)
                    {
                        try
                        {
                            PrePropertySet("IncludeOtherDepts", IncludeOtherDepts, value);
                            OptionsModel.ReportOptions.SetCheckBoxOption(104, value);
                        }
                        finally { PostPropertySet("IncludeOtherDepts", value); }
                    }
                }
            }

            /// <summary>
            /// After the base handler runs, an empty selection turns IncludeOtherDepts on and any
            /// selected department turns it off; for example, 3 selected departments give false.
            /// </summary>
            public override void OnSelectAllClicked(object sender, EventArgs e)
            {
                base.OnSelectAllClicked(sender, e);
                IncludeOtherDepts = SelectedItemIdList.Count == 0;
            }
            /// <summary>
            /// Uses an as cast, so it is null if the owning model is not a
            /// GeneralLedgerOptionsModel. GeneralLedgerOptionsModel's constructor builds this
            /// category with itself, which is what keeps FiscalYear from failing.
            /// </summary>
            private GeneralLedgerOptionsModel reportOptions
            {
                get { return OptionsModel as GeneralLedgerOptionsModel; }
            }

            protected override int FiscalYear
            {
                get { return reportOptions.DateRange.FiscalYear; }
            }
            #endregion
        }

        class GLCompaniesCategory : CompaniesCategory
        {

            public GLCompaniesCategory(Simply.Framework.Domain.Reports.ReportOptionsModel options)
                : base(options) { }
        }
        #endregion
    }
}
