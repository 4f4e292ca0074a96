/*
 * Event handler delegate with the usual sender and event-args signature, for reporting import
 * progress.
 */
namespace Simply.Domain.QBConversion
{
    public delegate void ImportProgressHandler(object sender, ImportProgressEventArgs e);
}
