namespace Simply.Domain.Utility
{
    /// <summary>
    /// A message for IAlert.CustomAlert, whose result is the index of the button chosen.
    /// </summary>
    public class SimplyCustomMessage : SimplyMessage
    {
    }
}
