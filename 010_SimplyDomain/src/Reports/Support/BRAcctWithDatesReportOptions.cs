/*
 * Base for reconciliation reports that pick an account and dates. After the base class sets up the
 * account date range, it subscribes the subclass's UpdateDatesListOnTemplateChange to that range's
 * TemplateLoaded event. Loading a template therefore rebuilds the date lists.
 */
using System;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Domain.Reports.Support
{
    public abstract class BrAcctWithDatesReportOptions : AcctWithDatesReportOptions
    {
        public override void InitAccountDateRange()
        {
            base.InitAccountDateRange();
            m_acctDateRange.TemplateLoaded += UpdateDatesListOnTemplateChange;
        }

        protected abstract void UpdateDatesListOnTemplateChange(object sender, EventArgs e);
    }
}
