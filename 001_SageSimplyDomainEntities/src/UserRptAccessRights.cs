/*
 * Holds the current user's report access rights in a lazily created shared instance that is
 * dropped when the connection manager raises Disconnected. LoadCurrentUserRptAccessRights must run
 * before CanAccessReport can grant anything, because until then the list is null and every check
 * returns false.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class UserRptAccessRights
{
    private List<RptAccess> m_rptAccessList = null;
    private static UserRptAccessRights m_currentUser = null;
    public static UserRptAccessRights Instance
    {
        get
        {
            if (m_currentUser == null)
            {
                m_currentUser = new UserRptAccessRights();
                // After a disconnect, PurgeInstance clears the field, so the next read builds a
                // new instance with no rights loaded.
                Sage.Simply.DataAccess.ConnectionManager.Instance.Disconnected += new SimplyEventHandler(PurgeInstance);
            }
            return m_currentUser;
        }
    }
    static private void PurgeInstance()
    {
        m_currentUser = null;
    }

    public void LoadCurrentUserRptAccessRights(int userId)
    {
        // Replaces any earlier list, so loading for another user id discards the previous rights.
        m_rptAccessList = new List<RptAccess>();
        var userRptAccessList = new UserRptAccessList();
        userRptAccessList.Load(new DataAccess.EntityFilters.UserIDFilter(userId));
        foreach (RptAccess rptAccess in userRptAccessList)
        {
            m_rptAccessList.Add(rptAccess);
        }

        var rptAccessInfo = new UnmanagedRptAccess(User.Instance);
        RptAccessMapping.Instance.CheckRptAccessList(m_rptAccessList, rptAccessInfo, new UserRptAccess());
    }

    public bool CanAccessReport(int reportId)
    {
        if (m_rptAccessList == null)
        {
            return false;
        }
        //If no reportId passed
        if (reportId == 0)
        {
            return false;
        }

        // Rights are stored per report type, so the id is first mapped to its type id. The first
        // entry with that type decides, and only Access == 1 grants; an entry with Access 0
        // returns false without reaching the assert.
        int rptTypeId = global::Simply.Domain.Reports.ReportTypeIDs.GetReportTypeIdFromReportId(reportId);
        foreach (RptAccess rptAccess in m_rptAccessList)
        {
            if (rptAccess.ReportId == rptTypeId)
            {
                return rptAccess.Access == 1;
            }
        }
        // A missing entry is reported through the assert and then treated as denied.
        SimplyAssert.IsTrue(false, "Security Setting not found for ReportID = " + reportId);
        return false;
    }

    public bool CanAccessAllGJReports()
    {
        // The && chain stops at the first denied report, so later ids are not checked once one
        // fails.
        return CanAccessReport(244) &&
               CanAccessReport(240) &&
               CanAccessReport(241) &&
               CanAccessReport(319) &&
               CanAccessReport(242) &&
               CanAccessReport(243) &&
               CanAccessReport(289) &&
               CanAccessReport(383) &&
               CanAccessReport(290) &&
               CanAccessReport(291) &&
               CanAccessReport(297) &&
               CanAccessReport(298) &&
               CanAccessReport(299) &&
               CanAccessReport(391) &&
               CanAccessReport(392) &&
               CanAccessReport(393) &&
               CanAccessReport(227) &&
               CanAccessReport(379) &&
               CanAccessReport(257) &&
               CanAccessReport(228);
    }
}
}
