/*
 * Forms an abstract, serializable drill-down base whose status text is always the localized
 * drill-to-detail message. Subclasses supply the target and option setup.
 */
using System;
using System.Text;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    [Serializable]
    public abstract class DrillDownToDetail : DrillDownToReport
    {
        public override string StatusString
        {
            get
            {
                return SimplyLanguage.Instance.GetString(LanguageSections.Status, STAT.STAT_DD_DETAIL);
            }
        }
    }
}
