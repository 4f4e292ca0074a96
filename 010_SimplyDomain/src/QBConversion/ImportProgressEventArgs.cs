/*
 * Carries one progress report of an import: status, status text, percent done, a result code and
 * any exception, with ToString giving all five, one per line, for tracing.
 */
using System;


namespace Simply.Domain.QBConversion
{

  public class ImportProgressEventArgs : EventArgs
  {
    private int m_resultCode;
    private Exception m_exception = null;
    private ImportStatus m_status;
    private string m_statusText;
    private int m_percentComplete;
    #region Public Properties

    public string StatusText
    {
      get { return m_statusText; }
      set { m_statusText = value; }
    }

    public ImportStatus Status
    {
      get { return m_status; }
      set { m_status = value; }
    }

    public int PercentComplete
    {
      get { return m_percentComplete; }
      set { m_percentComplete = value; }
    }

    public int ResultCode
    {
      get { return m_resultCode; }
      // Only code in the same assembly can set the result code; other code can only read it.
      internal set { m_resultCode = value; }
    }

    public Exception Exception
    {
      get { return m_exception; }
      set { m_exception = value; }
    }
    #endregion Public Properties

    public override string ToString()
    {
      // A null Exception prints as an empty string; otherwise only its Message is shown.
      return String.Format("StatusText: {0}\nStatus: {1}\nPercentComplete: {2}\nResultCode: {3}\nException: {4}\n",
        StatusText,
        Status.ToString(),
        PercentComplete,
        ResultCode,
        Exception == null ? String.Empty : Exception.Message
      );
    }

  }
}
