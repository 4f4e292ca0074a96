/*
 * Fiscal data for consolidated journal reports. It sets the journal-number range from the fiscal
 * year's minimum and maximum entry numbers, either across all data or for one selected company.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports
{
    public class JourEntriesFiscalOptionsConsd : JourEntriesFiscalData
    {
        public JourEntriesFiscalOptionsConsd(ReportOptionsModel option)
            :
            base(option)
        {
        }
        protected override void SetMaxMinJourEntNumber()
        {
            // 1 to 1 is the fallback range, kept whenever no usable data is found.
            MinJNum = 1;
            MaxJNum = 1;

            int CompId = (OptionsModel as JourEntriesReportOptions).CompanyId;

            if (CompId == 0)
            {
                MaxMinJEntNumRptDataList maxMinJEntNumRptDataList = new MaxMinJEntNumRptDataList();
                maxMinJEntNumRptDataList.Load(FiscalYear);
                int minJNum = maxMinJEntNumRptDataList[0].MinJNum;
                int maxJNum = maxMinJEntNumRptDataList[0].MaxJNum;
                // Company id 0 reads only the first row. A zero in either bound keeps the 1 to 1
                // fallback.
                if (minJNum != 0 && maxJNum != 0)
                {
                    MinJNum = minJNum;
                    MaxJNum = maxJNum;
                }

                return;
            }

            MaxMinJEntNumOfCompRptDataList maxMinJEntNumOfCompRptDataList = new MaxMinJEntNumOfCompRptDataList();
            maxMinJEntNumOfCompRptDataList.Load(FiscalYear);

            // Every row is scanned with no break, so if several rows share the company id the last
            // one wins. With no match the range stays 1 to 1.
            foreach (MaxMinJEntNumOfCompRptData item in maxMinJEntNumOfCompRptDataList)
            {
                if (item.CompId == CompId)
                {
                    MinJNum = item.MinJNum;
                    MaxJNum = item.MaxJNum;
                }
            }
        }
    }
}
