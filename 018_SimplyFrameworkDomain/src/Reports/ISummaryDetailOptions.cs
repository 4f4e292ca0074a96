/*
 * Cloneable options with a settable summary-versus-detail flag and the report IDs of both
 * variants.
 */
using System;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
    public interface ISummaryDetailOptions : ICloneable
    {
        bool IsSummary { get; set; }
        
        int SummaryReportID {get;}
        int DetailReportID {get;}
    }
}
