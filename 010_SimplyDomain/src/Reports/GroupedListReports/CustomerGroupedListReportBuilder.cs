/*
 * Supplies the customer-specific parts of a grouped customer list report on top of
 * VCGroupListReportBuilder: column IDs beyond the shared 0 to 17, drill-down from a detail row to
 * an aged-detail view, and the loading of report rows. GetAllReportRows loads CustGrpListRptData
 * records with the options' sort and filter criteria. It then fills each record's TaxCodeStr,
 * which column 26 displays.
 */
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataAccess.EntityFilters;
using Simply.Framework.Domain.Reports;
using System.Windows.Forms;
using Simply.Domain.Reports.ListReports;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class CustomerGroupedListReportBuilder : VCGroupListReportBuilder
    {
        protected override string RecordCountItemString
        {
            get{ return SimplyLanguage.Instance.GetString("Ledlists", "CUSTSUM"); }
        }

        /// <summary>
        /// Only a detail row qualifies, meaning group -1 with a real row index and data attached.
        /// Group headers, summary rows and clicks without data get null, so nothing is drilled
        /// into.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if ((e.Group == -1) && (e.Row != -1) && (e.Data != null))
            {
                CustGrpListRptData data = e.Data as CustGrpListRptData;

                DrillDownInfo drillInfo = new Simply.Domain.Reports.Support.DrillDownCustomerAgedDetail();
                drillInfo.DrillToID = data.ID;
                return drillInfo;
            }

            return null;
        }
        protected override TableColumn CreateColumnForID(Data.SimplyReportColumn col)
        {
            // The base class maps IDs 0 to 17. A non-null result there wins, so only the IDs it
            // leaves null reach the switch below.
            TableColumn toRet = base.CreateColumnForID(col);
            if (toRet != null)
                return toRet;

            switch (col.ID)
            {
                case 18:
                    toRet = ConvertToCreditLimitColumn(col, "CrLimit", "-");
                    break;
                case 19:
                    toRet = ConvertToTextColumn(col, "Salesperson");
                    break;
                case 25:
                    toRet = ConvertToTextColumn(col, "PrcDescToUse");
                    break;
                case 26:
                    toRet = ConvertToTextColumn(col, "TaxCodeStr");
                    break;
                case 27:
                    toRet = ConvertToTextColumn(col, "EarlyPaymentTerms");
                    break;
                default:
                    // User-defined customer fields take a run of IDs starting at 20, one per
                    // configured title. With 5 titles, IDs 20 to 24 qualify, and ID 22 gives
                    // titleID 3, so the column reads UsrDfnd3. IDs 25 to 27 are caught by their
                    // own cases before this range test, and an ID matching nothing returns null.
                    if ((col.ID >= 20) &&
                        (col.ID <= (20 + CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).
                                        CustomerTitles.NumTitles - 1)))
                    {
                        int titleID = col.ID - 20 + 1;
                        toRet = ConvertToTextColumn(col, "UsrDfnd" + titleID);
                    }
                    break;
            }
            return toRet;
        }

        protected override Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList GetAllReportRows()
        {
            ListReportOptions opts = OptionsModel as ListReportOptions;

            Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList sortCriteria = opts.GetSortCriteria();
            Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList filterCriteria = opts.GetFilterCriteria();

            CustGrpListRptDataList records = new CustGrpListRptDataList();
            records.Load(sortCriteria, filterCriteria);

            // Maps a tax code number to its display code, so each distinct code is looked up in
            // TaxInfoCache, against the latest tax revision, once per call.
            Dictionary<int, string> taxCodeCache = new Dictionary<int, string>();

            foreach (CustGrpListRptData rec in records)
            {
                if (taxCodeCache.ContainsKey(rec.TaxCode))
                    rec.TaxCodeStr = taxCodeCache[rec.TaxCode];
                else
                {
                    // Store the Tax Code
                    TaxCode tc = TaxInfoCache.Instance.GetTaxCode(rec.TaxCode, TaxInfoCache.Instance.GetLatestTaxRevision()); 
                    // A code for which no TaxCode is found is not cached. It is looked up again
                    // for every record carrying it, and that record's TaxCodeStr is left as
                    // loaded.
                    if (tc != null)
                    {
                        taxCodeCache.Add(rec.TaxCode, tc.Code);
                        rec.TaxCodeStr = tc.Code;
                    }
                }
            }

            return records;
        }
    }
}
