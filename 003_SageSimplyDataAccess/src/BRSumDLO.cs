/*
 * Maps rows of the tBRSum table to BRSumDHO objects and back, plugging table details into the
 * SimplyDLO base class. It supplies the table name, key column and audit stamp columns, and turns
 * BRSumProperty values into column names and typed command parameters. For reads, the column list
 * from SelectFieldsForGroup and the read sequence in FillDHOFromReader must stay in the same
 * order. For writes, it builds the insert and update column and placeholder lists and binds
 * matching "?"-named parameters. Only field group 0 is handled, and every group-based method calls
 * the base class first. An update's where clause matches the row's key and previous audit stamp,
 * and one shared instance is reached through Instance.
 */
using System;
using System.Text;
using System.Data;

using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// Data layer object for tBRSum, with BRSumDHO as its row holder; every method taking an
  /// EntityDHO casts it to BRSumDHO, so passing another DHO type fails with InvalidCastException at
  /// the cast.
  /// </summary>
  public class BRSumDLO : SimplyDLO
  {
    /// <summary>
    /// Protected, so outside code gets the object through the Instance property rather than
    /// constructing its own.
    /// </summary>
    protected BRSumDLO()
    {
    }

    /// <summary>
    /// Returns true: the table carries the four audit stamp columns named in RevisionColumnNames,
    /// which FillDHOFromReader reads and the insert and update paths write from dho.AuditStamp.
    /// </summary>
    public override bool HasAuditStamp
    {
      get
      { 
        return true;
      }
    }
    /// <summary>
    /// Name of the table every generated statement works on.
    /// </summary>
    public override string TableName
    {
      get
      { 
        return "tBRSum";
      }
    }
    /// <summary>
    /// Single key column; it is the same column LookupKeyColumnNames returns and GetKeyFromReader
    /// reads.
    /// </summary>
    public override string PrimaryKeyColumnNames
    {
      get
      { 
        return "lId";
      }
    }

    /// <summary>
    /// The four audit stamp columns as one comma-separated string, in the same order used by the
    /// select, insert and update lists and by the where clause in GetWhereClause.
    /// </summary>
    public override string RevisionColumnNames
    {
      get 
      { 
        return "dtASDate, tmASTime, sASUserId, sASOrgId";
      }
    }

    /// <summary>
    /// Returns a new, empty BRSumDHO, the concrete type every other method here casts its EntityDHO
    /// argument to.
    /// </summary>
    public override EntityDHO CreateDHO()
    {
      return new BRSumDHO();
    }

    /// <summary>
    /// Builds an integer key from column 0 of the record, so the record passed in must have the
    /// integer key as its first column; a non-integer first column fails inside GetInt32.
    /// </summary>
    public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
    {
      int id = EntityDLO.GetInt32(reader, 0);

      return new KeyInfo<int>(id);
    }
    
    /// <summary>
    /// Writes the caller-supplied next identifier into the DHO's ID, the property bound to ?lId on
    /// insert.
    /// </summary>
    protected override void AssignNextPID(EntityDHO dho, int nextID)
    {
      BRSumDHO tDHO = (BRSumDHO)dho;
      tDHO.ID = nextID;
    }

    /// <summary>
    /// Casts the enum to BRSumProperty and picks the tBRSum column for it; for example
    /// BRSumProperty.StaNSFCr gives "dStaNSFCr" and BRSumProperty.IsPosted gives "bPosted". The
    /// mapping must agree with AppendValueParameter, which switches on the same values.
    /// </summary>
    protected override string ColumnNameFromEnum(Enum value)
    {
      // Starts as null, so a value with no case below falls through the switch and is returned as
      // null rather than raising an error.
      string colName = null;
      BRSumProperty property = (BRSumProperty)value;
      switch (property)
      { 
        case BRSumProperty.ID:
          colName = "lId";
          break;
        case BRSumProperty.AcctNum:
          colName = "lAcctId";
          break;
        case BRSumProperty.StatEndDate:
          colName = "dtStatEnd";
          break;
        case BRSumProperty.Posted:
          colName = "dtPosted";
          break;
        case BRSumProperty.LastRC:
          colName = "dtLastRC";
          break;
        case BRSumProperty.BalFwd:
          colName = "dBalFwd";
          break;
        case BRSumProperty.EndBal:
          colName = "dEndBal";
          break;
        case BRSumProperty.BookBal:
          // BookBal maps to the dt-prefixed column, and AppendValueParameter and FillDHOFromReader
          // treat it as a DateTime to match.
          colName = "dtBookBal";
          break;
        case BRSumProperty.BalOnPost:
          colName = "dBalOnPost";
          break;
        case BRSumProperty.TotClrDr:
          colName = "dTotClrDr";
          break;
        case BRSumProperty.TotClrCr:
          colName = "dTotClrCr";
          break;
        case BRSumProperty.StaCLRDDr:
          colName = "dStaCLRDDr";
          break;
        case BRSumProperty.StaCLRDCr:
          colName = "dStaCLRDCr";
          break;
        case BRSumProperty.StaDERRDr:
          colName = "dStaDERRDr";
          break;
        case BRSumProperty.StaDERRCr:
          colName = "dStaDERRCr";
          break;
        case BRSumProperty.StaPERRDr:
          colName = "dStaPERRDr";
          break;
        case BRSumProperty.StaPERRCr:
          colName = "dStaPERRCr";
          break;
        case BRSumProperty.StaNSFDr:
          colName = "dStaNSFDr";
          break;
        case BRSumProperty.StaNSFCr:
          colName = "dStaNSFCr";
          break;
        case BRSumProperty.StaRVSDDr:
          colName = "dStaRVSDDr";
          break;
        case BRSumProperty.StaRVSDCr:
          colName = "dStaRVSDCr";
          break;
        case BRSumProperty.StaVOIDDr:
          colName = "dStaVOIDDr";
          break;
        case BRSumProperty.StaVOIDCr:
          colName = "dStaVOIDCr";
          break;
        case BRSumProperty.StaADJTDr:
          colName = "dStaADJTDr";
          break;
        case BRSumProperty.StaADJTCr:
          colName = "dStaADJTCr";
          break;
        case BRSumProperty.StaURSVDr:
          colName = "dStaURSVDr";
          break;
        case BRSumProperty.StaURSVCr:
          colName = "dStaURSVCr";
          break;
        case BRSumProperty.IsPosted:
          colName = "bPosted";
          break;
        case BRSumProperty.GLBalFw:
          colName = "dGLBalFw";
          break;
        case BRSumProperty.ToOStDr:
          colName = "dToOStDr";
          break;
        case BRSumProperty.ToOStCr:
          colName = "dToOStCr";
          break;
        case BRSumProperty.PRStmDr:
          colName = "dPRStmDr";
          break;
        case BRSumProperty.PRStmCr:
          colName = "dPRStmCr";
          break;
        case BRSumProperty.PROStDr:
          colName = "dPROStDr";
          break;
        case BRSumProperty.PROStCr:
          colName = "dPROStCr";
          break;
        case BRSumProperty.Version:
          colName = "lVersion";
          break;
        case BRSumProperty.UsrLock:
          colName = "sUsrLock";
          break;
        case BRSumProperty.AcIntrnal:
          colName = "lAcIntrnal";
          break;
        // The four audit stamp properties map to the columns listed in RevisionColumnNames.
        case BRSumProperty.AuditStamp_Date:
          colName = "dtASDate";
          break;
        case BRSumProperty.AuditStamp_Time:
          colName = "tmASTime";
          break;
        case BRSumProperty.AuditStamp_UserId:
          colName = "sASUserId";
          break;
        case BRSumProperty.AuditStamp_OrgId:
          colName = "sASOrgId";
          break;
      }
      // Null here means the property has no column in this table; callers get no exception from
      // this method.
      return colName;
    }

    /// <summary>
    /// Creates one parameter from the command and sets its value and DbType from the DHO property
    /// chosen by sortOrder.Property. It then names it and adds it to the command. For example, a
    /// sort order on EndBal gives Value = dho.EndBal with DbType.Double, and on AuditStamp_UserId
    /// gives a String whose Size is the user id's length.
    /// </summary>
    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
    {
      BRSumDHO tDHO = (BRSumDHO)dho;
      IDbDataParameter param = command.CreateParameter();
      // Only the property of the sort order is used; the value always comes from the DHO passed
      // in.
      BRSumProperty property = (BRSumProperty)sortOrder.Property;
      switch (property)
      { 
        case BRSumProperty.ID:
          param.Value = tDHO.ID;
          param.DbType = DbType.Int32;
          break;
        case BRSumProperty.AcctNum:
          param.Value = tDHO.AcctNum;
          param.DbType = DbType.Int32;
          break;
        case BRSumProperty.StatEndDate:
          param.Value = tDHO.StatEndDate;
          param.DbType = DbType.DateTime;
          break;
        case BRSumProperty.Posted:
          param.Value = tDHO.Posted;
          param.DbType = DbType.DateTime;
          break;
        case BRSumProperty.LastRC:
          param.Value = tDHO.LastRC;
          param.DbType = DbType.DateTime;
          break;
        case BRSumProperty.BalFwd:
          param.Value = tDHO.BalFwd;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.EndBal:
          param.Value = tDHO.EndBal;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.BookBal:
          param.Value = tDHO.BookBal;
          param.DbType = DbType.DateTime;
          break;
        case BRSumProperty.BalOnPost:
          param.Value = tDHO.BalOnPost;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.TotClrDr:
          param.Value = tDHO.TotClrDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.TotClrCr:
          param.Value = tDHO.TotClrCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaCLRDDr:
          param.Value = tDHO.StaCLRDDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaCLRDCr:
          param.Value = tDHO.StaCLRDCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaDERRDr:
          param.Value = tDHO.StaDERRDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaDERRCr:
          param.Value = tDHO.StaDERRCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaPERRDr:
          param.Value = tDHO.StaPERRDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaPERRCr:
          param.Value = tDHO.StaPERRCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaNSFDr:
          param.Value = tDHO.StaNSFDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaNSFCr:
          param.Value = tDHO.StaNSFCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaRVSDDr:
          param.Value = tDHO.StaRVSDDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaRVSDCr:
          param.Value = tDHO.StaRVSDCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaVOIDDr:
          param.Value = tDHO.StaVOIDDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaVOIDCr:
          param.Value = tDHO.StaVOIDCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaADJTDr:
          param.Value = tDHO.StaADJTDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaADJTCr:
          param.Value = tDHO.StaADJTCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaURSVDr:
          param.Value = tDHO.StaURSVDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.StaURSVCr:
          param.Value = tDHO.StaURSVCr;
          param.DbType = DbType.Double;
          break;
        // Bound as a Byte, matching the byte-backed boolean that FillDHOFromReader reads through
        // GetBooleanByte.
        case BRSumProperty.IsPosted:
          param.Value = tDHO.IsPosted;
          param.DbType = DbType.Byte;
          break;
        case BRSumProperty.GLBalFw:
          param.Value = tDHO.GLBalFw;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.ToOStDr:
          param.Value = tDHO.ToOStDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.ToOStCr:
          param.Value = tDHO.ToOStCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.PRStmDr:
          param.Value = tDHO.PRStmDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.PRStmCr:
          param.Value = tDHO.PRStmCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.PROStDr:
          param.Value = tDHO.PROStDr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.PROStCr:
          param.Value = tDHO.PROStCr;
          param.DbType = DbType.Double;
          break;
        case BRSumProperty.Version:
          param.Value = tDHO.Version;
          param.DbType = DbType.Int32;
          break;
        // Size is taken from the current string, so UsrLock must be non-null here; an empty string
        // gives Size 0.
        case BRSumProperty.UsrLock:
          param.Value = tDHO.UsrLock;
          param.DbType = DbType.String;
          param.Size = tDHO.UsrLock.Length;
          break;
        case BRSumProperty.AcIntrnal:
          param.Value = tDHO.AcIntrnal;
          param.DbType = DbType.Int32;
          break;
        case BRSumProperty.AuditStamp_Date:
          param.Value = tDHO.AuditStamp.Date;
          param.DbType = DbType.DateTime;
          break;
        case BRSumProperty.AuditStamp_Time:
          param.Value = tDHO.AuditStamp.Time;
          param.DbType = DbType.DateTime;
          break;
        // The two audit strings get the same Size treatment, so AuditStamp.UserId and
        // AuditStamp.OrgId must be non-null when sorting on them.
        case BRSumProperty.AuditStamp_UserId:
          param.Value = tDHO.AuditStamp.UserId;
          param.DbType = DbType.String;
          param.Size = tDHO.AuditStamp.UserId.Length;
          break;
        case BRSumProperty.AuditStamp_OrgId:
          param.Value = tDHO.AuditStamp.OrgId;
          param.DbType = DbType.String;
          param.Size = tDHO.AuditStamp.OrgId.Length;
          break;

        // Any property with no case throws before the parameter is named or added, so the command
        // is left without a stray parameter. ColumnNameFromEnum returns null in the same situation
        // instead.
        default:
          throw new InvalidCastException("Unknown property given.");
      }
      // Named and added only after the switch succeeds; the returned parameter is the same object
      // now held in command.Parameters.
      param.ParameterName = parameterName;
      command.Parameters.Add(param);

      return param;
    }

    /// <summary>
    /// Accepts only KeyInfo&lt;int&gt;, which yields the single column lId; this is the type
    /// GetKeyFromReader produces.
    /// </summary>
    protected override string[] LookupKeyColumnNames(KeyInfoBase key)
    {
      string[] keyColumnNames = null;
      if (key is KeyInfo<int>)
      {
        keyColumnNames = new string[] { "lId" };
      }
      else
      {
        // Any other key type, including a null key, is logged under the crash category and then
        // rejected with an ArgumentException naming the "key" argument.
        Log.Error(LogCategory.CrashOnly, "Bad key type given for BRSum");
        throw new ArgumentException("Unknown key type", "key");
      }

      return keyColumnNames;
    }

    /// <summary>
    /// Lets the base class consume its columns first and advance currentColumn. It then reads group
    /// 0's 42 columns in select-list order, each read advancing the shared column index. Because
    /// the index is passed by ref, the caller sees where reading stopped. For example, if the base
    /// reads nothing, lId is read at column 0, sASOrgId at column 41, and currentColumn ends at 42.
    /// </summary>
    protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
    {
      // Handle either the base group or any parent groups
      base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

      BRSumDHO dho = (BRSumDHO)baseDHO;
      switch (groupNumber)
      { 
        case 0:
          // The read order below must match the group 0 list in SelectFieldsForGroup exactly;
          // swapping two lines shifts every later value into the wrong property.
          dho.ID = EntityDLO.GetInt32(record, currentColumn++);
          dho.AcctNum = EntityDLO.GetInt32(record, currentColumn++);
          // Date and time columns use the nullable getter so a NULL column can be stored, while
          // integer and double columns use the non-nullable getters.
          dho.StatEndDate = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.Posted = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.LastRC = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.BalFwd = EntityDLO.GetDouble(record, currentColumn++);
          dho.EndBal = EntityDLO.GetDouble(record, currentColumn++);
          dho.BookBal = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.BalOnPost = EntityDLO.GetDouble(record, currentColumn++);
          dho.TotClrDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.TotClrCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaCLRDDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaCLRDCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaDERRDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaDERRCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaPERRDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaPERRCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaNSFDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaNSFCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaRVSDDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaRVSDCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaVOIDDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaVOIDCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaADJTDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaADJTCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaURSVDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.StaURSVCr = EntityDLO.GetDouble(record, currentColumn++);
          // bPosted is read through the byte-to-boolean getter, the counterpart of the Byte
          // parameter used when writing it.
          dho.IsPosted = EntityDLO.GetBooleanByte(record, currentColumn++);
          dho.GLBalFw = EntityDLO.GetDouble(record, currentColumn++);
          dho.ToOStDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.ToOStCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.PRStmDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.PRStmCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.PROStDr = EntityDLO.GetDouble(record, currentColumn++);
          dho.PROStCr = EntityDLO.GetDouble(record, currentColumn++);
          dho.Version = EntityDLO.GetInt32(record, currentColumn++);
          dho.UsrLock = EntityDLO.GetString(record, currentColumn++);
          dho.AcIntrnal = EntityDLO.GetInt32(record, currentColumn++);
          // The audit columns fill the DHO's existing AuditStamp object. The insert path reads
          // them from there, and the where clause reads from its PrevAuditStamp.
          dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
          dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
          dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
          break;
        default:
          // Any group other than 0 throws after the base class has already read its part; for
          // example group 1 gives "Group 1 is not supported by BRSumDLO."
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
      // Marks the DHO unchanged only after every column has been loaded; an unsupported group
      // throws before this line is reached.
      dho.IsUnchanged = true;
    }

    /// <summary>
    /// Builds the select column list by appending group 0's columns to whatever the base class
    /// returns. The ", " separator is added only when the base result is non-empty. For example, a
    /// base result of "" gives "lId, lAcctId, …" and "x" gives "x, lId, lAcctId, …". Other groups
    /// throw.
    /// </summary>
    protected override string SelectFieldsForGroup(int groupNumber)
    {
      string results = base.SelectFieldsForGroup(groupNumber);

      // Build the complete select field list
      if (!string.IsNullOrEmpty(results))
      {
        results += ", ";
      }
      switch (groupNumber)
      {
        case 0:
          // The embedded line breaks and spaces are only whitespace between column names in the
          // generated SQL. The 42 names are in the exact order FillDHOFromReader reads them.
          results +=
            "lId, lAcctId, dtStatEnd, dtPosted, dtLastRC, dBalFwd, dEndBal, dtBookBal, dBalOnPost, dTotClrDr, dTotClrCr, \r\n" +
            "                        dStaCLRDDr, dStaCLRDCr, dStaDERRDr, dStaDERRCr, dStaPERRDr, dStaPERRCr, dStaNSFDr, dStaNSFCr, dStaRVSDDr, dStaRVSDCr, dStaVOIDDr, \r\n" +
            "                        dStaVOIDCr, dStaADJTDr, dStaADJTCr, dStaURSVDr, dStaURSVCr, bPosted, dGLBalFw, dToOStDr, dToOStCr, dPRStmDr, dPRStmCr, \r\n" +
            "                        dPROStDr, dPROStCr, lVersion, sUsrLock, lAcIntrnal, dtASDate, tmASTime, sASUserId, sASOrgId";
          break;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
      return results;
    }

    /// <summary>
    /// Appends the 42 insert columns and their placeholders after whatever the base class put in
    /// the two builders. The separator check looks only at columnNames, so the base must fill both
    /// builders or neither for the two lists to stay aligned.
    /// </summary>
    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
      base.GetInsertColumns(columnNames, paramStr);

      if (columnNames.Length > 0)
      { 
        columnNames.Append(", ");
        paramStr.Append(", ");
      }
      // Same 42 columns, in the same order as the select list.
      columnNames.Append(
            "lId, lAcctId, dtStatEnd, dtPosted, dtLastRC, dBalFwd, dEndBal, dtBookBal, dBalOnPost, dTotClrDr, dTotClrCr, dStaCLRDDr, dStaCLRDCr, dStaDERRDr, dStaDERRCr, dStaPERRDr, dStaPERRCr, dStaNSFDr, dStaNSFCr, dStaRVSDDr, dStaRVSDCr, dStaVOIDDr, dStaVOIDCr, dStaADJTDr, dStaADJTCr, dStaURSVDr, dStaURSVCr, bPosted, dGLBalFw, dToOStDr, dToOStCr, dPRStmDr, dPRStmCr, dPROStDr, dPROStCr, lVersion, sUsrLock, lAcIntrnal, dtASDate, tmASTime, sASUserId, sASOrgId");
      // Each placeholder is "?" followed by its column name, in the same order as the column list.
      // These names are the ones AddInsertCommandParametersForDHO binds, so renaming one side
      // without the other leaves a placeholder unbound.
      paramStr.Append(
            "?lId, ?lAcctId, ?dtStatEnd, ?dtPosted, ?dtLastRC, ?dBalFwd, ?dEndBal, ?dtBookBal, ?dBalOnPost, ?dTotClrDr, ?dTotClrCr, ?dStaCLRDDr, ?dStaCLRDCr, ?dStaDERRDr, ?dStaDERRCr, ?dStaPERRDr, ?dStaPERRCr, ?dStaNSFDr, ?dStaNSFCr, ?dStaRVSDDr, ?dStaRVSDCr, ?dStaVOIDDr, ?dStaVOIDCr, ?dStaADJTDr, ?dStaADJTCr, ?dStaURSVDr, ?dStaURSVCr, ?bPosted, ?dGLBalFw, ?dToOStDr, ?dToOStCr, ?dPRStmDr, ?dPRStmCr, ?dPROStDr, ?dPROStCr, ?lVersion, ?sUsrLock, ?lAcIntrnal, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
    }

    /// <summary>
    /// Binds the 42 insert parameters after any the base class adds. isReusingCmd is passed
    /// unchanged to each AddParameter call, so one command can be reused for several rows.
    /// </summary>
    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

      BRSumDHO dho = (BRSumDHO)baseDHO;
      // Called before the audit parameters below are bound, so ?dtASDate, ?tmASTime, ?sASUserId
      // and ?sASOrgId carry the AuditStamp values as they stand after this call.
      dho.AuditStamp.PreIncrement();
      EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
      EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctNum);
      EntityDLO.AddParameter(command, isReusingCmd, "?dtStatEnd", DbType.DateTime, dho.StatEndDate);
      EntityDLO.AddParameter(command, isReusingCmd, "?dtPosted", DbType.DateTime, dho.Posted);
      EntityDLO.AddParameter(command, isReusingCmd, "?dtLastRC", DbType.DateTime, dho.LastRC);
      EntityDLO.AddParameter(command, isReusingCmd, "?dBalFwd", DbType.Double, dho.BalFwd);
      EntityDLO.AddParameter(command, isReusingCmd, "?dEndBal", DbType.Double, dho.EndBal);
      EntityDLO.AddParameter(command, isReusingCmd, "?dtBookBal", DbType.DateTime, dho.BookBal);
      EntityDLO.AddParameter(command, isReusingCmd, "?dBalOnPost", DbType.Double, dho.BalOnPost);
      EntityDLO.AddParameter(command, isReusingCmd, "?dTotClrDr", DbType.Double, dho.TotClrDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dTotClrCr", DbType.Double, dho.TotClrCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaCLRDDr", DbType.Double, dho.StaCLRDDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaCLRDCr", DbType.Double, dho.StaCLRDCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaDERRDr", DbType.Double, dho.StaDERRDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaDERRCr", DbType.Double, dho.StaDERRCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaPERRDr", DbType.Double, dho.StaPERRDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaPERRCr", DbType.Double, dho.StaPERRCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaNSFDr", DbType.Double, dho.StaNSFDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaNSFCr", DbType.Double, dho.StaNSFCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaRVSDDr", DbType.Double, dho.StaRVSDDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaRVSDCr", DbType.Double, dho.StaRVSDCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaVOIDDr", DbType.Double, dho.StaVOIDDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaVOIDCr", DbType.Double, dho.StaVOIDCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaADJTDr", DbType.Double, dho.StaADJTDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaADJTCr", DbType.Double, dho.StaADJTCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaURSVDr", DbType.Double, dho.StaURSVDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dStaURSVCr", DbType.Double, dho.StaURSVCr);
      // Written as a Byte, the same type AppendValueParameter uses and the type GetBooleanByte
      // reads back.
      EntityDLO.AddParameter(command, isReusingCmd, "?bPosted", DbType.Byte, dho.IsPosted);
      EntityDLO.AddParameter(command, isReusingCmd, "?dGLBalFw", DbType.Double, dho.GLBalFw);
      EntityDLO.AddParameter(command, isReusingCmd, "?dToOStDr", DbType.Double, dho.ToOStDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dToOStCr", DbType.Double, dho.ToOStCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dPRStmDr", DbType.Double, dho.PRStmDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dPRStmCr", DbType.Double, dho.PRStmCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dPROStDr", DbType.Double, dho.PROStDr);
      EntityDLO.AddParameter(command, isReusingCmd, "?dPROStCr", DbType.Double, dho.PROStCr);
      EntityDLO.AddParameter(command, isReusingCmd, "?lVersion", DbType.Int32, dho.Version);
      EntityDLO.AddParameter(command, isReusingCmd, "?sUsrLock", DbType.String, dho.UsrLock);
      EntityDLO.AddParameter(command, isReusingCmd, "?lAcIntrnal", DbType.Int32, dho.AcIntrnal);
      EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
      EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
      EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
      EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
    }

    /// <summary>
    /// Binds the set parameters for one update group after the base class's parameters. Only group
    /// 0 is supported; any other group throws after the base call. For group 0 the parameters and
    /// order are the same as the insert's, matching the "col = ?col" pairs from
    /// GetUpdateColumnsForGroup.
    /// </summary>
    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      BRSumDHO dho = (BRSumDHO)baseDHO;
      // The audit stamp advances only for group 0, so a rejected group throws without having
      // changed AuditStamp.
      if (groupNumber == 0)
      { 
        dho.AuditStamp.PreIncrement();
      }
      switch (groupNumber)
      { 
        case 0:
          // ?lId is also in the set list, so an update rewrites the key with the DHO's current ID,
          // while the row is found through ?WhlId.
          EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
          EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctNum);
          EntityDLO.AddParameter(command, isReusingCmd, "?dtStatEnd", DbType.DateTime, dho.StatEndDate);
          EntityDLO.AddParameter(command, isReusingCmd, "?dtPosted", DbType.DateTime, dho.Posted);
          EntityDLO.AddParameter(command, isReusingCmd, "?dtLastRC", DbType.DateTime, dho.LastRC);
          EntityDLO.AddParameter(command, isReusingCmd, "?dBalFwd", DbType.Double, dho.BalFwd);
          EntityDLO.AddParameter(command, isReusingCmd, "?dEndBal", DbType.Double, dho.EndBal);
          EntityDLO.AddParameter(command, isReusingCmd, "?dtBookBal", DbType.DateTime, dho.BookBal);
          EntityDLO.AddParameter(command, isReusingCmd, "?dBalOnPost", DbType.Double, dho.BalOnPost);
          EntityDLO.AddParameter(command, isReusingCmd, "?dTotClrDr", DbType.Double, dho.TotClrDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dTotClrCr", DbType.Double, dho.TotClrCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaCLRDDr", DbType.Double, dho.StaCLRDDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaCLRDCr", DbType.Double, dho.StaCLRDCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaDERRDr", DbType.Double, dho.StaDERRDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaDERRCr", DbType.Double, dho.StaDERRCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaPERRDr", DbType.Double, dho.StaPERRDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaPERRCr", DbType.Double, dho.StaPERRCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaNSFDr", DbType.Double, dho.StaNSFDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaNSFCr", DbType.Double, dho.StaNSFCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaRVSDDr", DbType.Double, dho.StaRVSDDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaRVSDCr", DbType.Double, dho.StaRVSDCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaVOIDDr", DbType.Double, dho.StaVOIDDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaVOIDCr", DbType.Double, dho.StaVOIDCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaADJTDr", DbType.Double, dho.StaADJTDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaADJTCr", DbType.Double, dho.StaADJTCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaURSVDr", DbType.Double, dho.StaURSVDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dStaURSVCr", DbType.Double, dho.StaURSVCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?bPosted", DbType.Byte, dho.IsPosted);
          EntityDLO.AddParameter(command, isReusingCmd, "?dGLBalFw", DbType.Double, dho.GLBalFw);
          EntityDLO.AddParameter(command, isReusingCmd, "?dToOStDr", DbType.Double, dho.ToOStDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dToOStCr", DbType.Double, dho.ToOStCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dPRStmDr", DbType.Double, dho.PRStmDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dPRStmCr", DbType.Double, dho.PRStmCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dPROStDr", DbType.Double, dho.PROStDr);
          EntityDLO.AddParameter(command, isReusingCmd, "?dPROStCr", DbType.Double, dho.PROStCr);
          EntityDLO.AddParameter(command, isReusingCmd, "?lVersion", DbType.Int32, dho.Version);
          EntityDLO.AddParameter(command, isReusingCmd, "?sUsrLock", DbType.String, dho.UsrLock);
          EntityDLO.AddParameter(command, isReusingCmd, "?lAcIntrnal", DbType.Int32, dho.AcIntrnal);
          EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
          EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
          EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
          EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
          break;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
    }

    /// <summary>
    /// Binds the where parameters used by GetWhereClause for every group, without checking the
    /// group number. The "?Wh" prefix keeps them apart from the set parameters for the same
    /// columns. The values come from AuditStamp.PrevAuditStamp rather than AuditStamp, so the row
    /// is matched by the stamp it held before this write.
    /// </summary>
    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
    {
      base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

      BRSumDHO dho = (BRSumDHO)baseDHO;
      EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
      EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
      EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
      EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
      EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
    }

    /// <summary>
    /// Builds the update set list as "column = ?column" pairs for group 0 after the base class's
    /// list. It uses the same separator rule as SelectFieldsForGroup, and any other group throws.
    /// </summary>
    protected override string GetUpdateColumnsForGroup(int groupNumber)
    {
      string results = base.GetUpdateColumnsForGroup(groupNumber);

      if (!string.IsNullOrEmpty(results))
      {
        results += ", ";
      }
      switch (groupNumber)
      { 
        case 0:
          // Parameter names here must match those bound in AddUpdateCommandParametersForDHO; each
          // column appears once, in the same order as the insert list.
          results +=
            "lId = ?lId, lAcctId = ?lAcctId, dtStatEnd = ?dtStatEnd, dtPosted = ?dtPosted, dtLastRC = ?dtLastRC, dBalFwd = ?dBalFwd, dEndBal = ?dEndBal, dtBookBal = ?dtBookBal, dBalOnPost = ?dBalOnPost, dTotClrDr = ?dTotClrDr, dTotClrCr = ?dTotClrCr, dStaCLRDDr = ?dStaCLRDDr, dStaCLRDCr = ?dStaCLRDCr, dStaDERRDr = ?dStaDERRDr, dStaDERRCr = ?dStaDERRCr, dStaPERRDr = ?dStaPERRDr, dStaPERRCr = ?dStaPERRCr, dStaNSFDr = ?dStaNSFDr, dStaNSFCr = ?dStaNSFCr, dStaRVSDDr = ?dStaRVSDDr, dStaRVSDCr = ?dStaRVSDCr, dStaVOIDDr = ?dStaVOIDDr, dStaVOIDCr = ?dStaVOIDCr, dStaADJTDr = ?dStaADJTDr, dStaADJTCr = ?dStaADJTCr, dStaURSVDr = ?dStaURSVDr, dStaURSVCr = ?dStaURSVCr, bPosted = ?bPosted, dGLBalFw = ?dGLBalFw, dToOStDr = ?dToOStDr, dToOStCr = ?dToOStCr, dPRStmDr = ?dPRStmDr, dPRStmCr = ?dPRStmCr, dPROStDr = ?dPROStDr, dPROStCr = ?dPROStCr, lVersion = ?lVersion, sUsrLock = ?sUsrLock, lAcIntrnal = ?lAcIntrnal, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
          break;
        default:
          throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
      }
      return results;
    }

    /// <summary>
    /// Returns the update's row filter: the key must equal ?WhlId, and each audit column must
    /// either be NULL in the row or match the previous stamp. If the base supplies a clause, both
    /// are wrapped in parentheses and joined with AND. For example, a base clause "a = 1" gives "(a
    /// = 1) AND (lId = ?WhlId AND …)". An empty base clause gives the revision check alone.
    /// </summary>
    protected override string GetWhereClause()
    {
      string results = base.GetWhereClause();

      // The date is compared by a whole-day difference of 0 and the time by a whole-second
      // difference of 0, instead of exact equality. If the stored stamp differs from the previous
      // stamp the where parameters carry, the update matches no row.
      string revWhere =
        "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
      if (!string.IsNullOrEmpty(results))
      {
        results = string.Format("({0}) AND ({1})", results, revWhere);
      }
      else
      {
        results = revWhere;
      }

      return results;
    }

    #region Singleton stuff
    /// <summary>
    /// Creates the shared instance on the first read, when s_DLO is still null, and returns that
    /// same object on every later read.
    /// </summary>
    public static BRSumDLO Instance
    {
      get
      { 
        if (s_DLO == null)
        {
          s_DLO = new BRSumDLO();
        }
        return s_DLO;
      }
    }

    /// <summary>
    /// Holds the shared instance; it stays null until Instance is first read.
    /// </summary>
    private static BRSumDLO s_DLO;
    #endregion Singleton stuff
  }
}
