/*
 * Account list model for report option screens. Every constructor builds the base list and then
 * sorts it by display string, unless CompOther.AcctInTrn is set, in which case the base order is
 * kept. CanAskForCreate is overridden to return false.
 */
using System.Diagnostics.CodeAnalysis;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Reports.Support
{
    public class ReportAccountListModel : AccountListModel
    {
        public ReportAccountListModel()
        {
            SortListForDisplay();
        }

        public ReportAccountListModel(bool includeInactive)
            : base(includeInactive)
        {
            SortListForDisplay();
        }

        public ReportAccountListModel(IListRecFilter filter)
            : base(filter)
        {
            SortListForDisplay();
        }

        protected override bool CanAskForCreate
        {
            get
            {
                return false;
            }
        }

        private void SortListForDisplay()
        {
            if (!CompOther.Instance.AcctInTrn)
            {
                SortByDisplayString();
            }
        }
    }
}
