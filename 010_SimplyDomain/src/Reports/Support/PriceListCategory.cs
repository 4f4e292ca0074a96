/*
 * Supplies the price list choices for report options: the labels shown and the list built by
 * PriceLists.
 */
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Category of Price List selections.
    /// </summary>
    public class PriceListCategory : SelectCategory
    {
        public PriceListCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        public override string SelectString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "FROMDLG_[PRICELISTRPTOPTIONS]_[PRP_LBL_SELECTPRCLIST]");
            }
        }


        public override string InactiveString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "FROMDLG_[PRICELISTRPTOPTIONS]_[PRP_CHK_PRCLISTINACTIV]");
            }
        }


        public override ReportOptionsIDType ReportOptionsIDType
        {
            get
            {
                return ReportOptionsIDType.PRICE_LIST;
            }
        }

        public override ListItemCollection CreateList()
        {
            // The flag is inverted before the call, so the argument is true when IncludeInactive
            // is false. PriceListReportOptions sets IncludeInactive to false by default.
            return PriceLists.Instance.CreateSortedList(!IncludeInactive);
        }

    }
}
