namespace Simply.Framework.Domain.Reports.CustomizeOptions
{
    /// <summary>
    /// Numeric values may be persisted or passed to printing; DEVICE means no orientation is
    /// forced.
    /// </summary>
    public enum PAGE_ORIENTATION
    {
        PNT_DEVICE      = 0, //sets the style to use the device's orientation (not defined by Printer)
        PNT_PORTRAIT    = 1, //sets the style to use a portrait orientation
        PNT_LANDSCAPE   = 2, //sets the style to use a landscape orientation
    }
}
