/*
 * Holds a process-wide accountant-edition flag and gives each instance a one-shot reaction to the
 * company being closed. The constructor subscribes the instance to SimplySystem's CompanyClosed
 * event. When the event fires, the handler unsubscribes itself and calls
 * PurgeSingletonOnCompanyClosed, which does nothing here and which subclasses override to drop
 * their cached instance.
 */
using System.Windows.Forms;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.ResourcePool;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Summary description for AEFactoryBase.
    /// </summary>
    public abstract class AEFactoryBase
    {
        /// <summary>
        /// Static, so one value is shared by every subclass; it stays false until
        /// IsAccountantEdition is set.
        /// </summary>
        static bool m_AEbuild = false;

        protected AEFactoryBase()
        {
            SimplySystem.Instance.CompanyClosed += new SimplyEventHandler(OnCompanyClosed);
        }

        #region Factory Pattern Support

        public virtual void PurgeSingletonOnCompanyClosed()
        {
        }

        /// <summary>
        /// Unsubscribes before purging, so an instance that has already been purged is not called
        /// again on a later close.
        /// </summary>
        private void OnCompanyClosed()
        {
            SimplySystem.Instance.CompanyClosed -= new SimplyEventHandler(OnCompanyClosed);
            PurgeSingletonOnCompanyClosed();
        }

        #endregion  //  Factory Pattern Support
        #region Static Properties

        public static bool IsAccountantEdition
        {
            get
            {
                return m_AEbuild;
            }
            set
            {
                m_AEbuild = value;
            }
        }

        #endregion // Static Properties
    }
}
