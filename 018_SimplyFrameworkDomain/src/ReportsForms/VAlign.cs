/*
 * Vertical alignment values; Default is -1, outside Top-to-Bottom 0–2.
 */
namespace Simply.Framework.Domain.ReportsForms
{
    public enum VAlign
    {
        Default = -1,
        Top     = 0,
        Center  = 1,
        Bottom  = 2,
    }
}
