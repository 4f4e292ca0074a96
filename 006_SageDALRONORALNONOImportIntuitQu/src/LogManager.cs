/*
 * Hands out one shared logger whose messages go through Trace.WriteLine, tagged with its category,
 * to whatever trace listeners are configured.
 */
using System.Diagnostics;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Loggers of the import; messages go to the trace listeners
  /// </summary>
  public static class LogManager
  {
    private static readonly Logger s_informationLogger = new Logger("Information");

    public static Logger InformationLogger
    {
      get { return s_informationLogger; }
    }

    public class Logger
    {
      private readonly string m_category;

      /// <summary>
      /// Internal, so code outside the assembly can use the shared loggers but cannot create new
      /// categories.
      /// </summary>
      internal Logger(string category)
      {
        m_category = category;
      }

      public void Debug(string message)
      {
        // The category is passed as the trace category, which listeners write ahead of the message
        // as "Information: message".
        Trace.WriteLine(message, m_category);
      }
    }
  }
}
