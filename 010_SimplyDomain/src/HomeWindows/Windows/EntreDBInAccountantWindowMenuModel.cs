/*
 * Keeps the Account List menu item always visible and enabled, whatever the report security rules
 * consulted by the base model would return.
 */
using System.Collections.Generic;

namespace Simply.Domain.HomeWindows.Windows
{
    public class EntreDBInAccountantWindowMenuModel : EntreHomeWindowMenuModel
    {
        #region Constructors
        public EntreDBInAccountantWindowMenuModel()
            : base()
        {
        }
        #endregion

        #region Lists Menu
        /// <summary>
        /// That is the menu option "&Lists > Account List"
        /// </summary>
        public override bool AccountListVisible
        {
            get { return true; }
            // The assigned value goes to the base setter, but reading the property still returns
            // true.
            set { base.AccountListVisible = value; }
        }
        public override bool AccountListEnabled
        {
            get { return true; }
            set { }
        }
        #endregion

    }
}
