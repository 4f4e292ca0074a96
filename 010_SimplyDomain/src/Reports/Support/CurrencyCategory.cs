/*
 * Supplies the currency choices for report options: the labels shown and the list of currencies to
 * pick from. CreateList puts the home currency first, followed by the others sorted by
 * description.
 */
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    public class CurrencyCategory : SelectCategory
    {
        public CurrencyCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        public override string SelectString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "FROMDLG_[PRICELISTRPTOPTIONS]_[PRP_LBL_SELECTCURRENCY]");
            }
        }


        public override string InactiveString
        {
            get
            {
                return "";
            }
        }


        public override ReportOptionsIDType ReportOptionsIDType
        {
            get
            {
                return ReportOptionsIDType.CURRENCY;
            }
        }

        /// <summary>
        /// Create a list of items from the Currency List
        /// </summary>
        public override ListItemCollection CreateList()
        {
            // Non-home currencies go into a separate list so they can be sorted without moving the
            // home currency from the top. Each entry keeps the currency ID, which the price list
            // columns and rows later pass to Currencies.Instance.GetCurrency; if several
            // currencies are marked home, all of them come first in settings order.
            ListItemCollection list = new ListItemCollection();
            //
            // Display Home first, then the others sorted by name
            //
            ListItemCollection soredRest = new ListItemCollection();
            foreach (CurrencyInfo curr in Currencies.Instance.Settings)
            {
                if (curr.IsHome)
                {
                    list.AddOneDataLine(curr.Description, curr.ID);
                }
                else
                {
                    soredRest.AddOneDataLine(curr.Description, curr.ID);
                }
            }
            soredRest.SortByDisplayString();
            foreach (ListItemBase item in soredRest.ListCollection)
            {
                list.AddOneDataLine(item.DisplayString, item.ID);
            }
            return list;
        }
    }
}
