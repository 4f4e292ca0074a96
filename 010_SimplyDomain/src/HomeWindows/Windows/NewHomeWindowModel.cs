using System;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.HomeWindows.Windows
{
    public class NewHomeWindowModel : GenericModel
    {
    /// <summary>
    /// Saves a window metric for the current user, inserting or updating depending on what the
    /// database holds by user and window name.
    /// </summary>
    protected override bool SaveUserWindowMetricToDatabase(object metric)
    {
        // Assumes metric is a UserWindowMetric; any other type gives null and the next line
        // throws.
        UserWindowMetric uWinMetrics = metric as UserWindowMetric;
        //if we have a new metric, or an update made on metric which was not saved to the db!!!
        if (uWinMetrics.ID == 0)
        {
            // ID 0 means it was never stored, so save it as a new row owned by the current user.
            uWinMetrics.ResetAsAdded();
            uWinMetrics.UserId = User.Instance.ID;
        }
        else
        {
            //double check that the database has the latest update on the metric as well
            UserWindowMetricList mvWindowMetrics = new UserWindowMetricList();
            // A nonzero ID may be out of date, so look up the stored row by user and window name.
            mvWindowMetrics.Load(new WindowMetricByUserAndNameFilter(User.Instance.ID, uWinMetrics.WndName));
            
            if(mvWindowMetrics.Count < 1)
            {
                //Not found, insert instead of update
                uWinMetrics.ResetAsAdded();
                uWinMetrics.UserId = User.Instance.ID;
            }
            else
            {
                //Update based on the latest user info found in the database
                uWinMetrics.ID = mvWindowMetrics[0].ID;
                uWinMetrics.UserId = mvWindowMetrics[0].UserId;
            }
        }
        uWinMetrics.Save();

        // Always true; errors from Save reach the caller as exceptions.
        return true;
    }
    }
}
