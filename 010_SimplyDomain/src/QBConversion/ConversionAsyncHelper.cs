using System;
using System.Diagnostics;
using System.Threading;

namespace Simply.Domain.QBConversion
{
  /// <summary>
  /// Runs delegates on thread-pool threads or invokes event delegates late-bound through
  /// DynamicInvoke.
  /// </summary>
  public class ConversionAsyncHelper
  {
    private class TargetInfo
    {
      internal readonly Delegate Target;
      internal readonly object[] Args;

      internal TargetInfo(Delegate d, object[] args)
      {
        Target = d;
        Args = args;
      }
    }

    /// <summary>
    /// One shared callback serves every queued call; the target and arguments travel in the state
    /// object.
    /// </summary>
    private static WaitCallback m_dynamicInvokeShim = new WaitCallback(DynamicInvokeShim);

    public static void FireAndForget(Delegate d, params object[] args)
    {
      // Returns at once; an exception thrown by the delegate is caught and traced on a pool thread,
      // not passed to the caller.
      ThreadPool.QueueUserWorkItem(m_dynamicInvokeShim, new TargetInfo(d, args));
    }

    // Helper method to allow us to make thread-safe calls to event delegates.
    // We pass a reference to the event delegate so we can check it for null.
    public static void SendConversionEvent(Delegate conversionEvent, params object[] args)
    {
      // The null test is made on a local copy, but the call below goes through the parameter
      // itself.
      Delegate threadSafeConversionEvent = conversionEvent;
      if (threadSafeConversionEvent != null)
      {
        conversionEvent.DynamicInvoke(args);
      }
    }

    private static void DynamicInvokeShim(object o)
    {
      TargetInfo targetInfo = (TargetInfo)o;
      try
      {
        targetInfo.Target.DynamicInvoke(targetInfo.Args);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.ToString());
      }
    }
  }
}
