/*
 * Looks up a project record by ID and returns its DisplayString as the project name.
 */
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
    public class ReportProjectUtil
    {
        public static string GetProjectName( int projId )
        {
            // The cast throws if the record is not a ProjectListRec, and a null result makes the
            // next line throw NullReferenceException.
            ProjectListRec project = (ProjectListRec)ProjectListRecMgr.Instance.GetRecById( projId );
            return project.DisplayString;
        }
    }
}
