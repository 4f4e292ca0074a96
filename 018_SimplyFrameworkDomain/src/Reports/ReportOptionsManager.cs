/*
 * Abstract holder for a single ReportOptionsManager instance that a derived class creates and
 * registers through SetInstance. Instance stays null until that happens. The derived class
 * supplies CreateOptions, which builds the options model for a given report ID.
 */
using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Sage.Simply.Common;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataViewerFramework.Data;


using Simply.Domain.General;


namespace Simply.Framework.Domain.Reports
{
    public abstract class ReportOptionsManager
    {
        private static ReportOptionsManager m_instance;
        //implement your singleton method in your derived class
        public abstract ReportOptionsModel CreateOptions(int reportID);

        public static ReportOptionsManager Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected static void SetInstance(ReportOptionsManager reportControllerManager)
        {
            // Registration is asserted to happen once; a second call fails the assertion.
            SimplyAssert.IsTrue(m_instance == null, "ReportControllerManager instance already set!");
            m_instance = reportControllerManager;
        }

        /// <summary>
        /// Protected so only derived classes can construct the manager.
        /// </summary>
        protected ReportOptionsManager()
        { }
    }
}
