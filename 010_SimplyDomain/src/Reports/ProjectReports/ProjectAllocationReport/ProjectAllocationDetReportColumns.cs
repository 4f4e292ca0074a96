/*
 * Gives the project allocation detail report the inherited project income detail columns
 * unchanged, with nothing added.
 */
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
    public class ProjectAllocationDetReportColumns : ProjectIncomeDetReportColumnsBase
    {
    }
}
