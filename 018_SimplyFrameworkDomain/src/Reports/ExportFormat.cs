/*
 * Export target formats, numbered 1 to 6; no member has value 0.
 */
namespace Simply.Framework.Domain.Reports
{
    public enum ExportFormat
    {
        Excel   = 1,
        Excel2  = 2,
        TEXT    = 3,
        CSV     = 4,
        HTML    = 5,
        PDF     = 6,
    }
}
