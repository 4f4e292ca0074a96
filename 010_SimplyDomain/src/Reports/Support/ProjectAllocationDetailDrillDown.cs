/*
 * Drills down from a report to the project allocation detail report for one project, whose id is
 * fixed at construction. DoDrill hands the report's window handle and that id to SAWindowManager;
 * the status text is localized, and access checks are left to the base class.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Sage.Simply.InteropToLegacy;


namespace Simply.Domain.Reports.Support
{
    public class ProjectAllocationDetailDrillDown : DrillDownInfo
    {
        int m_projID;

        public ProjectAllocationDetailDrillDown(int projID)
        {
            m_projID = projID;
        }

        public override string StatusString
        {
            get { return SimplyLanguage.Instance.GetString(LangFolders.Status, LangKeys.STAT_DD_DETAIL); }
        }

        public virtual void DoDrill(System.IntPtr reportHandle)
        {
            SAWindowManager.DrillToProjectAllocationDetailReport(reportHandle, m_projID);
        }

        public override bool CanAccess()
        {
            return base.CanAccess();
        }
    }
}
