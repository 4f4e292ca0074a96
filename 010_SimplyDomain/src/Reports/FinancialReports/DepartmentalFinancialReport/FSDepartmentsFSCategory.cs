/*
 * Department selection for financial statements that keeps its include-no-department and
 * include-other-departments flags in check box options 3 and 4 of the report options, and sets
 * IncludeInactiveChkID to 1. Each setter acts only on a real change: it calls PrePropertySet with
 * the old and new values, then writes the option. PostPropertySet runs in a finally block, so it
 * fires even when the pre-step or the write throws.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;


namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class FSDepartmentsFSCategory : DepartmentsCategory
    {
        public FSDepartmentsFSCategory(ReportOptionsModel option) : base(option)
        {
            IncludeInactiveChkID = 1;
        }

        public override bool IncludeNoDepts
        {
            get
            {
                return OptionsModel.ReportOptions.GetCheckBoxOption(3);
            }
            set
            {
                // Because of this comparison, assigning the current value raises neither the pre
                // nor the post notification.
                if (IncludeNoDepts != value)
                {
                    try
                    {
                        PrePropertySet("IncludeNoDepts", IncludeNoDepts, value);
                        OptionsModel.ReportOptions.SetCheckBoxOption(3, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludeNoDepts", value);
                    }
                }
            }
        }

        public override bool IncludeOtherDepts
        {
            get
            {
                return OptionsModel.ReportOptions.GetCheckBoxOption(4);
            }
            set
            {
                if (IncludeOtherDepts != value)
                {
                    try
                    {
                        PrePropertySet("IncludeOtherDepts", IncludeOtherDepts, value);
                        OptionsModel.ReportOptions.SetCheckBoxOption(4, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludeOtherDepts", value);
                    }
                }
            }
        }
    }
}
