/*
 * Defines the integer IDs of the recurring transaction report family as public constants, so
 * callers can name a report by constant rather than by literal.
 */
#region Using directives


#endregion

///////////////////////////////////////////////////////////////////////////////
// C#
// File: RCReportIDs.cs
//    
// Provides IDs of RC Reports.
//
///////////////////////////////////////////////////////////////////////////////
namespace Simply.Domain.Reports.RecurrTransReport
{
    ///////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Provides IDs of RC Reports
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////
    public class RCReportIDs
    {
        /// <summary>
        /// The fourteen IDs run consecutively from 424, the ALL report, to 437 with no gaps;
        /// nothing here enforces uniqueness, so a new constant must pick an unused value.
        /// </summary>
        public const int REPORT_RCENT_ALL = 424;
        public const int REPORT_RCENT_GL = 425;
        public const int REPORT_RCENT_PURINV = 426;
        public const int REPORT_RCENT_PURORD = 427;
        public const int REPORT_RCENT_PURQUO = 428;
        public const int REPORT_RCENT_PYJ = 429;
        public const int REPORT_RCENT_CUSINV = 430;
        public const int REPORT_RCENT_CUSORD = 431;
        public const int REPORT_RCENT_CUSQUO = 432;
        public const int REPORT_RCENT_PCHK = 433;
        public const int REPORT_RCENT_BOM = 434;
        public const int REPORT_RCENT_INVASSM = 435;
        public const int REPORT_RCENT_INVADJ = 436;
        public const int REPORT_RCENT_TIMESLIPS = 437;       
    }
}
