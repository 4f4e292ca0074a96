/*
 * Selection category listing payroll remittance lines for the deduction and expense report
 * options. CreateList builds a PayrollRemittance from the deduction settings, the company names
 * for the current language and the payroll settings. It adds one entry per remittance line, with
 * the line's name as the text and its ReportInternalId as the value. Those values end up in
 * SelectedItemIdList, which DedExpReportBuilder decodes into remittance IDs. Initialize selects
 * every entry.
 */
using System;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.Common.Interfaces;

using Simply.Domain.Reports;
using Simply.Domain.Reports.PayrollReports;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
    public class DedExpCategory : SelectCategory
    {
        // Constructors
        public DedExpCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        // Properties
        public override String DisplayName
        {
            get
            {
                // The display name is the select string with its last three characters removed, so
                // that string must be at least three characters long.
                String temp = SimplyLanguage.Instance.GetString(SimplyLanguage.NET_CDMENREP, "SELECTDEDEXP");
                return temp.Substring(0, temp.Length-3);
            }
        }

        public override String SelectString
        {
            get { return SimplyLanguage.Instance.GetString(SimplyLanguage.NET_CDMENREP, "SELECTDEDEXP"); }
        }

        public override String InactiveString
        {
            // No inactive-items text is shown for this category.
            get { return ""; }
        }
        
        public override ReportOptionsIDType ReportOptionsIDType
        {
            // This is a little bit of hackery.  The only reason we are doing
            // this is we want SelectForm to load this differently for the
            // deductions and expenses.  So we are using an ID that we know
            // will not be used elsewhere.
            get { return (ReportOptionsIDType)(-1); }
        }

        // Methods
        public override void Initialize()
        {
            // Selecting everything by default means a new template has a non-empty selection and
            // OK is enabled.
            SelectAll();
        }

        public override ListItemCollection CreateList()
        {
            PayrollRemittance remitCollection =
                new PayrollRemittance(DeductPrlSettings.Instance, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance), 
                    CompPayroll.Instance);

            ListItemCollection listItems = new ListItemCollection();

            foreach (Sage.Simply.Domain.Entities.RemittanceLine remit in remitCollection.RemittanceCollection)
            {
                // The stored value is ReportInternalId, which is later split into type and
                // remittance parts by GetTypeAndTagFromId.
                listItems.AddOneDataLine(remit.Name, remit.ReportInternalId);
            }

            return listItems;
        }   
    } // DedExpCategory
}
