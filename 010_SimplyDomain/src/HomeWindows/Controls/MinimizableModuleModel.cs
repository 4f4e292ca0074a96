using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Simply.Domain.Security;
using Simply.Framework.Domain;

namespace Simply.Domain.HomeWindows.Controls
{
    /// <summary>
    /// Class to support minimizing/maximizing the report module on the home window
    /// </summary>
    public class MinimizableModuleModel : ValidatingComponentNonData
    {
        /// <summary>
        /// Identifiers of the minimizable panes
        /// </summary>
        public enum MinimizablePaneID
        {
            UNKNOWN = -1,
            ACCOUNT_LIST = 0,
            VENDOR_LIST = 1,
            CUSTOMER_LIST = 2,
            EMPLOYEE_LIST = 3,
            INVENTORY_LIST = 4,
            PROJECT_LIST = 5,
            SUPPORTSERVICE = 6,
            BANKING_REPORT = 7,
            CUSTOMER_REPORT = 8,
            VENDOR_REPORT = 9,
            INVENTORY_REPORT = 10,
            EMPLOYEE_REPORT = 11,
            PROJECT_REPORT = 12,
            COMPANY_REPORT = 13,
            HOW_DO_I = 14
        }
 
        #region variables
        /// <summary>
        /// The pane ID's integer value is the stored key, so existing enum numbers must not change.
        /// </summary>
        MinimizablePaneID m_paneId;
        bool m_minimized;
        #endregion

        /// <summary>
        /// Gets and sets the PaneID of this module
        /// </summary>
        public MinimizablePaneID PaneId
        {
            get { return m_paneId; }
            set { m_paneId = value; }
        }

        /// <summary>
        /// Gets and sets whether this module is minimized
        /// </summary>
        public bool Minimized
        {
            get { return m_minimized; }
            set { m_minimized = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">The pane this module represents</param>
        public MinimizableModuleModel(MinimizablePaneID id)
        {
            m_paneId = id;
        }

        /// <summary>
        /// Load the minimized parameter of the pane
        /// </summary>
        public void LoadPaneStatus()
        {
            UserPane todo = new UserPane();
            todo.UserId = User.Instance.ID;
            todo.PaneId = (int)m_paneId;
            todo.Load();
            m_minimized = todo.Minimized;
        }
        
        /// <summary>
        /// save the minimized parameter of the pane
        /// </summary>
        public void SavePaneStatus()
        {
            // Nothing is saved without an open connection, so closing the window after the
            // database is gone does not fail.
            if (!Sage.Simply.DataAccess.ConnectionManager.Instance.IsConnectionOpen)
            {
                return;
            }

            // Saving is skipped during a forced shutdown.
            if (SimplySystem.Instance.IsForcingShutDown)
            {
                return;
            }

            UserPane todo = new UserPane();
            todo.UserId = User.Instance.ID;
            todo.PaneId = (int)m_paneId;
            // Loads first so the user's existing row is updated; only Minimized is changed before
            // saving.
            todo.Load();
            todo.Minimized = m_minimized;
            // The save runs inside the transaction manager so it commits or fails as one unit.
            SimplySystem.Instance.TransactionManager.DoTransaction(new Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionMethod(todo.Save));
        }
    }
}
