using System;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Encapsulates arguments related to the caching of records
  /// </summary>
  public class CachingStatusEventArgs : EventArgs
  {
    #region Fields
    private int m_resultCode;
    private Exception m_exception;
    private CachingStatus m_status;
    private string m_statusText;
    private int m_percentComplete;
    /// <summary>
    /// Every event receiver treats this the same way, so it currently has no effect.
    /// </summary>
    private bool m_isDeterministic;

    #endregion

    #region Properties

    /// <summary>
    /// Flag indicating if the status text is static and should be taken
    /// at face value...else its upto the receptor to override...
    /// Default implementaion of every event receptor is the same, so it doesn't matter
    /// </summary>
    public bool IsDeterministic
    {
      get { return m_isDeterministic; }
      set { m_isDeterministic = value; }
    }
    
    /// <summary>
    /// The textual status of the process.....
    /// </summary>
    public string StatusText
    {
      get { return m_statusText; }
      set { m_statusText = value; }
    }
    
    /// <summary>
    /// The status of the output file...
    /// </summary>
    public CachingStatus Status
    {
      get { return m_status; }
      set { m_status = value; }
    }

    /// <summary>
    /// The indicator of the progress bar
    /// </summary>
    public int PercentComplete
    {
      get { return m_percentComplete; }
      set { m_percentComplete = value; }
    }

    /// <summary>
    /// Certain implementations have the ability to return
    /// a result code...if this value is implemented, Status will be 
    /// a hint...
    /// </summary>
    public int ResultCode
    {
      get { return m_resultCode; }
      internal set { m_resultCode = value; }
    }

    /// <summary>
    /// Any exceptions that the worker might have encountered
    /// </summary>
    public Exception Exception
    {
      get { return m_exception; }
      set { m_exception = value; }
    }
    #endregion

    #region Overrides

    /// <summary>
    /// Exact string represenation of all the properties
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // The format places the hash code first, so two dumps can be told apart when one args object
      // is reused across events.
      String persistence = 
        "Hashcode {0}\n" +
        "IsDeterministic: {1}\n" +
        "StatusText: {2}\n" +
        "Status: {3}\n" +
        "PercentComplete: {4}\n" +
        "ResultCode: {5}\n" +
        "Exception: {6}\n";
      return
        String.Format(persistence,
        this.GetHashCode(),
        IsDeterministic,
        StatusText,
        Status.ToString(),
        PercentComplete,
        ResultCode,
        (Exception==null?string.Empty:Exception.Message));
    }  
    #endregion
  }
}
