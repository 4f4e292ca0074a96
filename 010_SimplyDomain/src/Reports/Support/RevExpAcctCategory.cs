/*
 * Account selection category whose list comes from an AcctEnterListFilter configured with
 * MultiAcctScrollListID.AcctScroll1Line. The list is wrapped in an AccountListModel.
 */
namespace Simply.Domain.Reports.Support
{
    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.LedgersUtil;

    public class RevExpAcctCategory : AccountSelectCategory
    {
        public RevExpAcctCategory(Simply.Framework.Domain.Reports.ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        public RevExpAcctCategory(Simply.Framework.Domain.Reports.ReportOptionsModel opts, int includeInactiveChkID, ReportOptionsIDType listType)
            : base(opts, includeInactiveChkID, listType)
        {
        }

        public override Sage.Simply.Common.ListItemCollection CreateList()
        {
            IListRecFilter listRecFilter = new AcctEnterListFilter(MultiAcctScrollListID.AcctScroll1Line);
            // The flag is read on every CreateList call, so changing the include-inactive option
            // affects the next list built.
            listRecFilter.IncludeInactive = IncludeInactive;
            return new AccountListModel(listRecFilter);
        }
    }
}
