using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;

namespace Simply.Domain.HomeWindows.Windows
{
    /// <summary>
    /// Menu model for the Consd window; it adds save, user and management report items.
    /// </summary>
    public class ConsdHomeWindowMenuModel : HomeWindowMenuModel
    {
        #region Constructors
        public ConsdHomeWindowMenuModel()
            : base()
        {
        }
        #endregion

        #region File Menu

        public override bool Seperator3Visible
        {
            // Leaves out the payroll items because this model does not count them in the Help
            // group.
            get { return CheckUpdateMenuItemVisible || EnterKeyCodeVisible || UpSKUVisible; }
        }

        public bool SaveAsEnabled
        {
            get { return !SimplySystem.Instance.SharedMode; }
        }
        public bool SwitchUserVisible
        {
            get { return VersionFactoryDomain.Instance.SwitchUserMenuVisible; }
        }
        public bool SwitchUserEnabled
        {
            // Switch User is shown by the edition but disabled in an accountant's copy.
            get { return SwitchUserVisible && !FileVer.Instance.IsAccountantCopyDB; }
        }

        /// <summary>
        /// That is the menu option "&File > Edit User Names"
        /// </summary>
        public bool AccountMappingEnabled
        {
            get { return User.Instance.IsFullAccess && !SimplySystem.Instance.SharedMode; }
        }
        #endregion

        #region Reports Menu
        /// <summary>
        /// That is the menu option "&Reports > Financials > Statistical Cash Flow"
        /// </summary>
        public bool StatCashFlowEnabled
        {
            get { return ReportSecurityUtil.StatCashFlowEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Management & General"
        /// </summary>
        public bool MPVisible
        {
            get { return ReportSecurityUtil.MPVisible; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Management & General > Financial Reports"
        /// </summary>
        public bool FinancialReportEnabled
        {
            get { return ReportSecurityUtil.MPBSEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Management & General > Enhanced Income Statement"
        /// </summary>
        public bool GMISEnabled
        {
            get { return ReportSecurityUtil.GMISEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail > Recurring Entries "
        /// </summary>
        public bool RecurEntriesVisible
        {
            get { return ReportSecurityUtil.RecurEntriesVisible; }
        }
        public bool RecurEntriesEnabled
        {
            get { return ReportSecurityUtil.RecurEntriesEnabled; }
        }

        /// <summary>
        /// That is the menu option "&Reports > Management Reporting >General Management Reports"
        /// </summary>
        public bool MgmtReportVisible
        {
            get { return User.Instance.IncludeModule(MODULES.GEN); }
        }
        public bool GeneralMgmtEnabled
        {
            // Needs the accounting module and report rights on the account ledger.
            get { return MgmtReportVisible && User.Instance.CanReportAccountLedger(); }
        }

        #endregion
    }
}
