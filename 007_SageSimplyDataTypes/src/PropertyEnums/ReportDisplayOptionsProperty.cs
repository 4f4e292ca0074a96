/*
 * Names report display option fields with explicit values 0 to 48. PosColor, NegColor and
 * NegFormat take 1 to 3, after CompId.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ReportDisplayOptionsProperty
    {
        CompId = 0,
        /// <summary>
        /// Six prefixes, TT, CT, DL, ST, FT and HD, each get five members in the order Color, Font,
        /// Point, Bold, Italic, covering 4 to 33. For example, CTColor is 9 and HDItalic is 33.
        /// </summary>
        PosColor = 1,
        NegColor = 2,
        NegFormat = 3,
        TTColor = 4,
        TTFont = 5,
        TTPoint = 6,
        TTBold = 7,
        TTItalic = 8,
        CTColor = 9,
        CTFont = 10,
        CTPoint = 11,
        CTBold = 12,
        CTItalic = 13,
        DLColor = 14,
        DLFont = 15,
        DLPoint = 16,
        DLBold = 17,
        DLItalic = 18,
        STColor = 19,
        STFont = 20,
        STPoint = 21,
        STBold = 22,
        STItalic = 23,
        FTColor = 24,
        FTFont = 25,
        FTPoint = 26,
        FTBold = 27,
        FTItalic = 28,
        HDColor = 29,
        HDFont = 30,
        HDPoint = 31,
        HDBold = 32,
        HDItalic = 33,
        /// <summary>
        /// Alignment, orientation, margin and font-source settings fill 34 to 42, then
        /// ReportOptionsID, ReportID and the audit-stamp group take 43 to 48.
        /// </summary>
        CompanyNameAlign = 34,
        ReportTitleAlign = 35,
        ReportFooterAlign = 36,
        PrintOrientation = 37,
        LeftMargin = 38,
        TopMargin = 39,
        UsePrinterOrientation = 40,
        UseCompMargin = 41,
        UseCompFont = 42,
        ReportOptionsID = 43,
        ReportID = 44,
        AuditStamp_Date = 45,
        AuditStamp_Time = 46,
        AuditStamp_UserId = 47,
        AuditStamp_OrgId = 48
    }
}
