namespace Simply.Domain.HomeWindows.Windows
{
    /// <summary>
    /// Entre model: GIFI export, Financials, General Entries and Inventory List are always on,
    /// whatever the modules or rights.
    /// </summary>
    public class EntreHomeWindowMenuModel : HomeWindowMenuModel
    {
        #region Constructors
        public EntreHomeWindowMenuModel()
            : base()
        {
        }
        #endregion

        #region File Menu
        public override bool EFileMenuItemVisible
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&File > Export GIFI File"
        /// </summary>
        public override bool ExpGIFIVisible
        {
            get { return true; }
            set { }
        }
        #endregion

        #region Reports Menu
        /// <summary>
        /// That is the menu option "&Reports > Financials"
        /// </summary>
        public override bool FinancialsMenuItemVisible
        {
            get { return true; }
        }

        public override bool UnlockPayrollVisible
        {
            // Payroll unlock and renew are never shown here, so the separator ignores them.
            get { return false; }
        }
        public override bool RenewPayrollVisible
        {
            get { return false; }
        }
        public override bool Seperator3Visible
        {
            get { return CheckUpdateMenuItemVisible || EnterKeyCodeVisible || UpSKUVisible;}
        }

        /// <summary>
        /// That is the menu option "&Reports > Transaction Detail > General Entries"
        /// </summary>
        public override bool GeneralEntriesVisible
        {
            get { return true; }
            set { }
        }
        public override bool GeneralEntriesEnabled
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// That is the menu option "&Lists > Inventory List"
        /// </summary>
        public override bool InventListVisible
        {
            get { return true; }
            // Writes pass to the base setter, which ignores them; the getter stays true.
            set { base.InventListVisible = value; }
        }
        public override bool InventListEnabled
        {
            get { return true; }
            set { }
        }

        #endregion
    }
}
