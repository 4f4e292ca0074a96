using System;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Simply.Framework.Domain;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.LearnSystem.Common {
    /// <summary>
    /// Base for all Learn system models.  Provides a number of helper methods and properties, along with generic
    /// state control
    /// </summary>
    public abstract class LearnSystemModel : ValidatingComponentNonData {
        /// <summary>
        /// Starts empty and is replaced in the constructor with the Windows user name of the
        /// process, not an accounting user.
        /// </summary>
        private string m_userName = "";
        /// <summary>
        /// Defaults to all languages until LoadTutorials sets it explicitly.
        /// </summary>
        private bool m_showAllLanguages = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public LearnSystemModel() {
            m_userName = Environment.UserName;
        }

        /// <summary>
        /// Protected method to allow sub models access to the user name of the currently logged in user
        /// </summary>
        protected string UserName {
            get {
                return m_userName;
            }
        }

        /// <summary>
        /// Allows overriding the language specification, for example to use in the pane for checking what tutorials
        /// etc are avalaible across languages
        /// </summary>
        protected bool ShowAllLanguages {
            get {
                return m_showAllLanguages;
            }
            set {
                m_showAllLanguages = value;
            }
        }

        /// <summary>
        /// Hook for derived models to release loaded data at logoff; the base holds nothing to
        /// clear.
        /// </summary>
        public virtual void Purge() {
            // Do nothing
        }
    }
}
