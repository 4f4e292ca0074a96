using System;
using System.Text;
using System.Diagnostics;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// Audit columns for a record. The date and the time of day are kept in separate values. Two
  /// stamps are equal when the date matches to the day, the time matches to the second, and the
  /// user and organisation match.
  /// </summary>
  [Serializable]
  [DebuggerDisplay("{DebuggerString}")]
  public class AuditStamp : ICloneable
  {
    private DateTime? m_date;
    private DateTime? m_time;
    private string m_userId;
    private string m_orgId;

    /// <summary>
    /// An empty stamp has null date and time and empty user and organisation strings.
    /// </summary>
    public AuditStamp()
    {
      m_date = null;
      m_time = null;
      m_userId = String.Empty;
      m_orgId = String.Empty;
    }

    public AuditStamp(DateTime? Date, DateTime? Time, string UserID, string OrgID)
    {
      m_date = Date;
      m_time = Time;
      m_userId = UserID;
      m_orgId = OrgID;
    }

    public DateTime? Date
    {
      get { return m_date; }
      set { m_date = value; }
    }

    public DateTime? Time
    {
      get { return m_time; }
      set { m_time = value; }
    }

    public string UserId
    {
      get { return m_userId; }
      set { m_userId = value; }
    }

    public string OrgId
    {
      get { return m_orgId; }
      set { m_orgId = value; }
    }

    /// <summary>
    /// Gets the Audit Stamp column values based on the current Date/Time, user and application.
    /// </summary>
    public void GetCurrentStamp()
    {
      // DateTime.Now is read once, so the date and time parts come from the same instant even
      // across midnight.
      DateTime dtNow = DateTime.Now;
      // The time is cut to midnight so only the calendar day is stored.
      DateTime dtDate = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 0, 0, 0, 0);
      // A fixed base date is used so the value carries only the time of day. Two stamps taken on
      // different days compare equal on Time.
      DateTime dtTime = new DateTime(1899, 12, 30, dtNow.Hour, dtNow.Minute, dtNow.Second, dtNow.Millisecond);
      
      Date = dtDate;
      Time = dtTime;
      UserId = SimplyDALInfo.LoggedInUser;
      OrgId = SimplyDALInfo.ApplicationCode;
    }

    public override bool Equals(object obj)
    {
      AuditStamp stamp = obj as AuditStamp;
      if (stamp == null)
        return false;

      // Check that either both stamps have a non-null Date or both have a null date
      if ((Date != null && stamp.Date == null) || (Date == null && stamp.Date != null))
        return false;

      // Check that either both stamps have a non-null Time or both have a null Time
      if ((Time != null && stamp.Time == null) || (Time == null && stamp.Time != null))
        return false;

      //Check that the date is the same to the day
      if (Date != null && (Date.Value.Year != stamp.Date.Value.Year ||
        Date.Value.Month != stamp.Date.Value.Month ||
        Date.Value.Day != stamp.Date.Value.Day))
        return false;

      //Check that the time is the same down to the second
      if (Time != null && (Time.Value.Hour != stamp.Time.Value.Hour ||
        Time.Value.Minute != stamp.Time.Value.Minute ||
        Time.Value.Second != stamp.Time.Value.Second))
        return false;

      // This string comparison is ordinal and case-sensitive. Two nulls are equal, but null and an
      // empty string are not.
      if (OrgId != stamp.OrgId)
        return false;

      //Check the user
      if (UserId != stamp.UserId)
        return false;

      //All differences have been checked ... the objects are the same
      return true;
    }

    public override int GetHashCode()
    {
      unchecked
      {
        int hash = Date != null ? Date.Value.Date.GetHashCode() : 0;
        hash = hash * 31 + (Time != null ? Time.Value.Hour * 3600 + Time.Value.Minute * 60 + Time.Value.Second : -1);
        hash = hash * 31 + (OrgId != null ? OrgId.GetHashCode() : 0);
        hash = hash * 31 + (UserId != null ? UserId.GetHashCode() : 0);
        return hash;
      }
    }

    internal string DebuggerString
    {
      get
      {
        StringBuilder bldr = new StringBuilder();
        bldr.Append("Date: ");
        bldr.Append(Date != null ? Date.ToString() : "null");
        bldr.Append("   Time: ");
        bldr.Append(Time != null ? Time.ToString() : "null");
        bldr.Append("   User: ");
        bldr.Append(UserId);
        bldr.Append("   OrgId: ");
        bldr.Append(OrgId);
        return bldr.ToString();
      }
    }

    #region ICloneable Members

    /// <summary>
    /// Provides a shallow copy for the <c>AuditStamp</c> object
    /// </summary>
    /// <returns>New <c>AuditStamp</c> objcet containing the same data as the current <c>AuditStamp</c></returns>
    public object Clone()
    {
      // The fields are nullable values and immutable strings, so the copy can be changed without
      // affecting the original.
      return MemberwiseClone();
    }

    #endregion
  }
}
