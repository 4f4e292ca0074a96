/*
 * Two negative department ID codes for trend data, visible only inside this assembly.
 */
namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    enum TRENDDATA_DEPTID
    {
        NOTALLOCDEPT = -1,
        OTHERDEPTS = -2,
    }
}
