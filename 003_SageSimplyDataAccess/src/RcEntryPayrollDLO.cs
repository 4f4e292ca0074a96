/*
 * Maps RcEntryPayrollDHO objects to and from rows of the tRCPrl table through overrides of the
 * shared entity data-access base classes. SelectFieldsForGroup and FillDHOFromReader handle loads.
 * GetInsertColumns and AddInsertCommandParametersForDHO build inserts. GetUpdateColumnsForGroup,
 * AddUpdateCommandParametersForDHO, GetWhereClause and AddUpdateWhereParametersForDHO build
 * updates. Only group 0 is supported, and each column list here names the same 45 columns in the
 * same order, so adding or moving a column means changing every list together with
 * ColumnNameFromEnum and AppendValueParameter. An update matches a row only by lId and by the
 * audit stamp the where clause compares against each stored stamp column.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using PropertySortOrder = Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder;


/// ***********************************************************************
/// <summary>
/// This class provides data access methods for the RCEntryPayroll table.
/// </summary>
/// ***********************************************************************
///
namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Singleton data-access object for one table; callers reach it through Instance because the
	/// constructor is protected.
	/// </summary>
	public class RcEntryPayrollDLO : SimplyDLO
	{
		#region DLO protected SINGLETON implementation

		/// <summary>
		/// Protected so that code outside the class hierarchy goes through Instance instead of
		/// creating its own copies.
		/// </summary>
		protected RcEntryPayrollDLO() { }
		/// <summary>
		/// Holds the one shared instance; it stays null until Instance is first read.
		/// </summary>
		private static RcEntryPayrollDLO s_DLO = null;

		#endregion

		/// <summary>
		/// Reports that rows carry the audit-stamp columns that the parameter builders and the
		/// where clause below read and write.
		/// </summary>
		public override bool HasAuditStamp
		{
			get { return true; }
		}

		public override string TableName
		  { get { return @"tRCPrl"; } }

		/// <summary>
		/// The single key column; it matches the only name LookupKeyColumnNames returns and the lId
		/// test in GetWhereClause.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				return "lId";
			}
		}

		/// <summary>
		/// The four audit-stamp columns, in the same order in which they close every column list in
		/// this class.
		/// </summary>
		public override string RevisionColumnNames
		  { get { return @"dtASDate, tmASTime, sASUserId, sASOrgId"; } }

		/// <summary>
		/// Creates a DHO that this DLO manages.
		/// </summary>
		/// <returns>A new RcEntryPayrollDHO.</returns>
		public override EntityDHO CreateDHO()
		{
			// Each call returns a new, unfilled DHO; FillDHOFromReader or the caller sets its
			// properties.
			return new RcEntryPayrollDHO();
		} // End of CreateDHO()

		/// <summary>
		/// Builds an integer key from ordinal 0 of the record, where lId sits when the base class
		/// puts no select columns ahead of it. The extra third argument of 0 is not passed by the
		/// two-argument reads in FillDHOFromReader.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			var PID = EntityDLO.GetInt32(reader, 0, 0);
			return new KeyInfo<int>(PID);
		}

		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// The cast means a DHO of any other type throws InvalidCastException. The new value
			// goes straight into ID, which the insert later binds as ?lId.
			var aDHO = (RcEntryPayrollDHO)dho;
			aDHO.ID = nextID;
		}

		/// <summary>
		/// Translates a property enum to its column name, with cases in the same order as the
		/// column lists. A value with no case falls through and returns null, so a new property
		/// needs a case here too. Properties ending in 1 map to the b-prefixed column of the same
		/// letter, for example UDExpA1 to bUDExpA, while their unsuffixed partners map to the
		/// d-prefixed column.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string colName = null;

			// Strongly type the enumeration value.
			var colEnum = (RcEntryPayrollProperty)value;

			switch (colEnum)
			{
				case RcEntryPayrollProperty.PId:
					colName = "lId";
					break;

				case RcEntryPayrollProperty.NextDue:
					colName = "dtNextDue";
					break;

				case RcEntryPayrollProperty.RcEntryName:
					colName = "sRCName";
					break;

				case RcEntryPayrollProperty.LastPosted:
					colName = "dtLastPost";
					break;

				case RcEntryPayrollProperty.EndOfMonth:
					colName = "bEndMonth";
					break;

				case RcEntryPayrollProperty.Frequency:
					colName = "nFrequency";
					break;

				case RcEntryPayrollProperty.EmpId:
					colName = "lEmpId";
					break;

				case RcEntryPayrollProperty.PrdEnd:
					colName = "dtPrdEnd";
					break;

				case RcEntryPayrollProperty.Auto:
					colName = "bAuto";
					break;

				case RcEntryPayrollProperty.Que:
					colName = "bQue";
					break;

				case RcEntryPayrollProperty.DistMth:
					colName = "nDistMth";
					break;

				case RcEntryPayrollProperty.BankActId:
					colName = "lBankActId";
					break;

				case RcEntryPayrollProperty.AcctDptId:
					colName = "lAcctDptId";
					break;

				case RcEntryPayrollProperty.UDExpA:
					colName = "dUDExpA";
					break;

				case RcEntryPayrollProperty.UDExpB:
					colName = "dUDExpB";
					break;

				case RcEntryPayrollProperty.UDExpC:
					colName = "dUDExpC";
					break;

				case RcEntryPayrollProperty.UDExpD:
					colName = "dUDExpD";
					break;

				case RcEntryPayrollProperty.UDExpE:
					colName = "dUDExpE";
					break;

				// From here the suffix-1 properties map to the b-prefixed columns that pair with
				// the d-prefixed ones above.
				case RcEntryPayrollProperty.UDExpA1:
					colName = "bUDExpA";
					break;

				case RcEntryPayrollProperty.UDExpB1:
					colName = "bUDExpB";
					break;

				case RcEntryPayrollProperty.UDExpC1:
					colName = "bUDExpC";
					break;

				case RcEntryPayrollProperty.UDExpD1:
					colName = "bUDExpD";
					break;

				case RcEntryPayrollProperty.UDExpE1:
					colName = "bUDExpE";
					break;

				case RcEntryPayrollProperty.EntHrs:
					colName = "dEntHrs";
					break;

				case RcEntryPayrollProperty.EntHrs1:
					colName = "bEntHrs";
					break;

				case RcEntryPayrollProperty.EntEarnA:
					colName = "dEntEarnA";
					break;

				case RcEntryPayrollProperty.EntEarnB:
					colName = "dEntEarnB";
					break;

				case RcEntryPayrollProperty.EntEarnC:
					colName = "dEntEarnC";
					break;

				case RcEntryPayrollProperty.EntEarnD:
					colName = "dEntEarnD";
					break;

				case RcEntryPayrollProperty.EntEarnE:
					colName = "dEntEarnE";
					break;

				case RcEntryPayrollProperty.EntReleA:
					colName = "dEntReleA";
					break;

				case RcEntryPayrollProperty.EntReleB:
					colName = "dEntReleB";
					break;

				case RcEntryPayrollProperty.EntReleC:
					colName = "dEntReleC";
					break;

				case RcEntryPayrollProperty.EntReleD:
					colName = "dEntReleD";
					break;

				case RcEntryPayrollProperty.EntReleE:
					colName = "dEntReleE";
					break;

				case RcEntryPayrollProperty.EntitleA:
					colName = "bEntitleA";
					break;

				case RcEntryPayrollProperty.EntitleB:
					colName = "bEntitleB";
					break;

				case RcEntryPayrollProperty.EntitleC:
					colName = "bEntitleC";
					break;

				case RcEntryPayrollProperty.EntitleD:
					colName = "bEntitleD";
					break;

				case RcEntryPayrollProperty.EntitleE:
					colName = "bEntitleE";
					break;

				case RcEntryPayrollProperty.DDeposit:
					colName = "bDDeposit";
					break;

				// The audit-stamp columns come last, as in RevisionColumnNames.
				case RcEntryPayrollProperty.AuditStamp_Date:
					colName = "dtASDate";
					break;

				case RcEntryPayrollProperty.AuditStamp_Time:
					colName = "tmASTime";
					break;

				case RcEntryPayrollProperty.AuditStamp_UserId:
					colName = "sASUserId";
					break;

				case RcEntryPayrollProperty.AuditStamp_OrgId:
					colName = "sASOrgId";
					break;
			}

			return colName;
		}

		/// <summary>
		/// Creates one parameter for the property named by sortOrder. The value comes from the DHO,
		/// and the DbType follows the column prefix: l gives Int32, n gives Int16, d gives Double,
		/// dt and tm give DateTime, s gives String and b gives Byte. The parameter is then named,
		/// added to command and returned.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(
										  IDbCommand command,
										  string parameterName,
										  PropertySortOrder sortOrder,
										  EntityDHO dho)
		{
			// Convert the baseDHO to this BaseDLO's native type.
			var aDHO = (RcEntryPayrollDHO)dho;

			// Created without a name; the name is set once after the switch, so each case only
			// sets the value, the type and, for strings, the size.
			var param = command.CreateParameter();
			var propEnum = (RcEntryPayrollProperty)sortOrder.Property;

			switch (propEnum)
			{
				case RcEntryPayrollProperty.PId:
					param.Value = aDHO.ID;
					param.DbType = DbType.Int32;
					break;

				case RcEntryPayrollProperty.NextDue:
					param.Value = aDHO.NextDue;
					param.DbType = DbType.DateTime;
					break;

				case RcEntryPayrollProperty.RcEntryName:
					param.Value = aDHO.RcEntryName;
					param.DbType = DbType.String;
					// Size is taken from the current string's length, so RcEntryName must be
					// non-null whenever this property is used; a 12-character name gives Size 12.
					param.Size = aDHO.RcEntryName.Length;
					break;

				case RcEntryPayrollProperty.LastPosted:
					param.Value = aDHO.LastPosted;
					param.DbType = DbType.DateTime;
					break;

				// Flags that FillDHOFromReader reads through GetBooleanByte are written back here
				// as Byte parameters.
				case RcEntryPayrollProperty.EndOfMonth:
					param.Value = aDHO.EndOfMonth;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.Frequency:
					// Frequency is bound here with its enum value and DbType Int16; the insert and
					// update builders cast it to Int16 first.
					param.Value = aDHO.Frequency;
					param.DbType = DbType.Int16;
					break;

				case RcEntryPayrollProperty.EmpId:
					param.Value = aDHO.EmpId;
					param.DbType = DbType.Int32;
					break;

				case RcEntryPayrollProperty.PrdEnd:
					param.Value = aDHO.PrdEnd;
					param.DbType = DbType.DateTime;
					break;

				case RcEntryPayrollProperty.Auto:
					param.Value = aDHO.Auto;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.Que:
					param.Value = aDHO.Que;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.DistMth:
					param.Value = aDHO.DistMth;
					param.DbType = DbType.Int16;
					break;

				case RcEntryPayrollProperty.BankActId:
					param.Value = aDHO.BankActId;
					param.DbType = DbType.Int32;
					break;

				case RcEntryPayrollProperty.AcctDptId:
					param.Value = aDHO.AcctDptId;
					param.DbType = DbType.Int32;
					break;

				case RcEntryPayrollProperty.UDExpA:
					param.Value = aDHO.UDExpA;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.UDExpB:
					param.Value = aDHO.UDExpB;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.UDExpC:
					param.Value = aDHO.UDExpC;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.UDExpD:
					param.Value = aDHO.UDExpD;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.UDExpE:
					param.Value = aDHO.UDExpE;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.UDExpA1:
					param.Value = aDHO.UDExpA1;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.UDExpB1:
					param.Value = aDHO.UDExpB1;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.UDExpC1:
					param.Value = aDHO.UDExpC1;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.UDExpD1:
					param.Value = aDHO.UDExpD1;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.UDExpE1:
					param.Value = aDHO.UDExpE1;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.EntHrs:
					param.Value = aDHO.EntHrs;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntHrs1:
					param.Value = aDHO.EntHrs1;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.EntEarnA:
					param.Value = aDHO.EntEarnA;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntEarnB:
					param.Value = aDHO.EntEarnB;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntEarnC:
					param.Value = aDHO.EntEarnC;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntEarnD:
					param.Value = aDHO.EntEarnD;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntEarnE:
					param.Value = aDHO.EntEarnE;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntReleA:
					param.Value = aDHO.EntReleA;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntReleB:
					param.Value = aDHO.EntReleB;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntReleC:
					param.Value = aDHO.EntReleC;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntReleD:
					param.Value = aDHO.EntReleD;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntReleE:
					param.Value = aDHO.EntReleE;
					param.DbType = DbType.Double;
					break;

				case RcEntryPayrollProperty.EntitleA:
					param.Value = aDHO.EntitleA;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.EntitleB:
					param.Value = aDHO.EntitleB;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.EntitleC:
					param.Value = aDHO.EntitleC;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.EntitleD:
					param.Value = aDHO.EntitleD;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.EntitleE:
					param.Value = aDHO.EntitleE;
					param.DbType = DbType.Byte;
					break;

				case RcEntryPayrollProperty.DDeposit:
					param.Value = aDHO.DDeposit;
					param.DbType = DbType.Byte;
					break;

				// The stamp values here come from the current AuditStamp.
				// AddUpdateWhereParametersForDHO reads PrevAuditStamp instead.
				case RcEntryPayrollProperty.AuditStamp_Date:
					param.Value = aDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;

				case RcEntryPayrollProperty.AuditStamp_Time:
					param.Value = aDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;

				case RcEntryPayrollProperty.AuditStamp_UserId:
					param.Value = aDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					// As with RcEntryPayrollName, Size comes from the string length, so UserId
					// must be non-null here; the same holds for OrgId below.
					param.Size = aDHO.AuditStamp.UserId.Length;
					break;

				case RcEntryPayrollProperty.AuditStamp_OrgId:
					param.Value = aDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = aDHO.AuditStamp.OrgId.Length;
					break;

				// A property with no case throws before any parameter is added, so the command is
				// left unchanged.
				default:
					throw new InvalidCastException("Unknown property given.");
			}

			param.ParameterName = parameterName;

			command.Parameters.Add(param);

			return param;

		} // End of AppendValueParameter

		/// <summary>
		/// Accepts only integer keys, which matches the single lId primary key. Any other key type
		/// is logged under SimplyError and then rejected with ArgumentException, so the method
		/// never returns null.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] COLUMN_NAMES = null;

			if (key is KeyInfo<int>)
			{
				COLUMN_NAMES = new[] { "lId" };
			}
			else
			{
				Log.Error(LogCategory.SimplyError,
						  "Bad key type given for RcEntryPayroll");

				throw new ArgumentException("Unknown key type", "key");
			}

			return COLUMN_NAMES;
		}

		/// <summary>
		/// Reads one row into the DHO, starting at currentColumn and advancing it once per column,
		/// so any later reader picks up right after this class's columns.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, ref int currentColumn)
		{
			// Let the parent class read in its property values.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			// Convert the baseDHO to this BaseDLO's native type.
			var aDHO = (RcEntryPayrollDHO)baseDHO;

			// Group 0 reads 45 columns in exactly the SelectFieldsForGroup order. If the base
			// class consumed 2 columns, reading starts at 2 and currentColumn ends at 47.
			// Reordering either list without the other shifts every later value into the wrong
			// property.
			switch (groupNumber)
			{
				case 0:	// SimplyDLO.DefaultGroup
					aDHO.ID = EntityDLO.GetInt32(record, currentColumn++);
					// Date columns are read as nullable values, so a NULL in the row stays null on
					// the DHO.
					aDHO.NextDue = EntityDLO.GetNullableDateTime(record, currentColumn++);
					aDHO.RcEntryName = EntityDLO.GetString(record, currentColumn++);
					aDHO.LastPosted = EntityDLO.GetNullableDateTime(record, currentColumn++);
					aDHO.EndOfMonth = EntityDLO.GetBooleanByte(record, currentColumn++);
					// The stored Int16 is cast to RC_FREQUENCY_TYPES; a C# enum cast does no range
					// check, so a number with no named member is kept as it is.
					aDHO.Frequency = (RC_FREQUENCY_TYPES)EntityDLO.GetInt16(record, currentColumn++);
					aDHO.EmpId = EntityDLO.GetInt32(record, currentColumn++);
					aDHO.PrdEnd = EntityDLO.GetNullableDateTime(record, currentColumn++);
					aDHO.Auto = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.Que = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.DistMth = EntityDLO.GetInt16(record, currentColumn++);
					aDHO.BankActId = EntityDLO.GetInt32(record, currentColumn++);
					aDHO.AcctDptId = EntityDLO.GetInt32(record, currentColumn++);
					aDHO.UDExpA = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.UDExpB = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.UDExpC = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.UDExpD = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.UDExpE = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.UDExpA1 = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.UDExpB1 = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.UDExpC1 = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.UDExpD1 = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.UDExpE1 = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.EntHrs = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntHrs1 = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.EntEarnA = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntEarnB = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntEarnC = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntEarnD = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntEarnE = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntReleA = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntReleB = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntReleC = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntReleD = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntReleE = EntityDLO.GetDouble(record, currentColumn++);
					aDHO.EntitleA = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.EntitleB = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.EntitleC = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.EntitleD = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.EntitleE = EntityDLO.GetBooleanByte(record, currentColumn++);
					aDHO.DDeposit = EntityDLO.GetBooleanByte(record, currentColumn++);
					// The four stamp columns fill AuditStamp, which the update where clause later
					// compares through PrevAuditStamp.
					aDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					aDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					aDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
					aDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
					// Set last, after every property setter has run, so the loaded DHO is marked
					// as matching the row.
					aDHO.IsUnchanged = true;
					break;
				// Any other group throws here, as in every group switch in this class.
				default:
					throw new ApplicationException(
							string.Format("Group {0} is not supported by {1}.",
							groupNumber.ToString(), this.GetType().Name));
			}
		} // FillDHOFromReader

		/// <summary>
		/// Return the select columns for the given group.
		/// </summary>
		/// <param name="groupNumber"></param>
		/// <returns></returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base columns come first. The comma is added only when the base returned text,
			// and if the base returned null, C# string concatenation below still yields just this
			// list.
			string retVal = base.SelectFieldsForGroup(groupNumber);

			if (retVal != null && retVal.Length > 0)
				retVal += ", ";

			switch (groupNumber)
			{
				case 0:	// SimplyDLO.DefaultGroup
					// These 45 names must stay in the order FillDHOFromReader reads them; the line
					// breaks inside the verbatim string are only whitespace in the SQL.
					retVal +=
@"lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, lEmpId, dtPrdEnd, bAuto, bQue, nDistMth, 
                        lBankActId, lAcctDptId, dUDExpA, dUDExpB, dUDExpC, dUDExpD, dUDExpE, bUDExpA, bUDExpB, bUDExpC, bUDExpD, 
                        bUDExpE, dEntHrs, bEntHrs, dEntEarnA, dEntEarnB, dEntEarnC, dEntEarnD, dEntEarnE, dEntReleA, dEntReleB, dEntReleC, 
                        dEntReleD, dEntReleE, bEntitleA, bEntitleB, bEntitleC, bEntitleD, bEntitleE, bDDeposit, dtASDate, tmASTime, sASUserId, 
                        sASOrgId";
					break;
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(),this.GetType().Name));
			}

			return retVal;
		} // SelectFieldsForGroup


		/// <summary>
		/// Static method to return an instance of RcEntryPayrollDLO on which we can perform database operations
		/// </summary>
		/// <returns>A single instance of RcEntryPayrollDLO class</returns>
		public static RcEntryPayrollDLO Instance
		{
			get
			{
				// Created on the first read, then returned from the static field on every later
				// read.
				if (s_DLO == null)
				{
					s_DLO = new RcEntryPayrollDLO();
				}
				return s_DLO;
			}
		}

		/// <summary>
		/// Appends this table's columns to columnNames and matching ?-prefixed placeholders to
		/// paramStr, after whatever the base class wrote.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// Whether to add a separator is decided by columnNames alone, so the two lists stay
			// aligned only if the base writes to both builders or to neither.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append("lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, lEmpId, dtPrdEnd, bAuto, bQue, nDistMth, lBankActId, lAcctDptId, dUDExpA, dUDExpB, dUDExpC, dUDExpD, dUDExpE, bUDExpA, bUDExpB, bUDExpC, bUDExpD, bUDExpE, dEntHrs, bEntHrs, dEntEarnA, dEntEarnB, dEntEarnC, dEntEarnD, dEntEarnE, dEntReleA, dEntReleB, dEntReleC, dEntReleD, dEntReleE, bEntitleA, bEntitleB, bEntitleC, bEntitleD, bEntitleE, bDDeposit, dtASDate, tmASTime, sASUserId, sASOrgId");
			// Each placeholder is its column name with a ? prefix, and
			// AddInsertCommandParametersForDHO binds exactly these names in the same order.
			paramStr.Append("?lId, ?dtNextDue, ?sRCName, ?dtLastPost, ?bEndMonth, ?nFrequency, ?lEmpId, ?dtPrdEnd, ?bAuto, ?bQue, ?nDistMth, ?lBankActId, ?lAcctDptId, ?dUDExpA, ?dUDExpB, ?dUDExpC, ?dUDExpD, ?dUDExpE, ?bUDExpA, ?bUDExpB, ?bUDExpC, ?bUDExpD, ?bUDExpE, ?dEntHrs, ?bEntHrs, ?dEntEarnA, ?dEntEarnB, ?dEntEarnC, ?dEntEarnD, ?dEntEarnE, ?dEntReleA, ?dEntReleB, ?dEntReleC, ?dEntReleD, ?dEntReleE, ?bEntitleA, ?bEntitleB, ?bEntitleC, ?bEntitleD, ?bEntitleE, ?bDDeposit, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		protected override void AddInsertCommandParametersForDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			var aDHO = (RcEntryPayrollDHO)(baseDHO);
			// PreIncrement runs before the stamp parameters below are bound, so the inserted row
			// carries AuditStamp as it stands after that call.
			aDHO.AuditStamp.PreIncrement();
			// ID is whatever AssignNextPID or the caller set; the key column is part of the insert
			// list, so its value is always supplied here.
			AddParameter(command, isReusingCmd, "?lId", DbType.Int32, aDHO.ID);
			AddParameter(command, isReusingCmd, "?dtNextDue", DbType.DateTime, aDHO.NextDue);
			AddParameter(command, isReusingCmd, "?sRCName", DbType.String, aDHO.RcEntryName);
			AddParameter(command, isReusingCmd, "?dtLastPost", DbType.DateTime, aDHO.LastPosted);
			AddParameter(command, isReusingCmd, "?bEndMonth", DbType.Byte, aDHO.EndOfMonth);
			// Frequency is cast from its enum to Int16 to match the nFrequency column type.
			AddParameter(command, isReusingCmd, "?nFrequency", DbType.Int16, (Int16)aDHO.Frequency);
			AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, aDHO.EmpId);
			AddParameter(command, isReusingCmd, "?dtPrdEnd", DbType.DateTime, aDHO.PrdEnd);
			AddParameter(command, isReusingCmd, "?bAuto", DbType.Byte, aDHO.Auto);
			AddParameter(command, isReusingCmd, "?bQue", DbType.Byte, aDHO.Que);
			AddParameter(command, isReusingCmd, "?nDistMth", DbType.Int16, aDHO.DistMth);
			AddParameter(command, isReusingCmd, "?lBankActId", DbType.Int32, aDHO.BankActId);
			AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, aDHO.AcctDptId);
			AddParameter(command, isReusingCmd, "?dUDExpA", DbType.Double, aDHO.UDExpA);
			AddParameter(command, isReusingCmd, "?dUDExpB", DbType.Double, aDHO.UDExpB);
			AddParameter(command, isReusingCmd, "?dUDExpC", DbType.Double, aDHO.UDExpC);
			AddParameter(command, isReusingCmd, "?dUDExpD", DbType.Double, aDHO.UDExpD);
			AddParameter(command, isReusingCmd, "?dUDExpE", DbType.Double, aDHO.UDExpE);
			AddParameter(command, isReusingCmd, "?bUDExpA", DbType.Byte, aDHO.UDExpA1);
			AddParameter(command, isReusingCmd, "?bUDExpB", DbType.Byte, aDHO.UDExpB1);
			AddParameter(command, isReusingCmd, "?bUDExpC", DbType.Byte, aDHO.UDExpC1);
			AddParameter(command, isReusingCmd, "?bUDExpD", DbType.Byte, aDHO.UDExpD1);
			AddParameter(command, isReusingCmd, "?bUDExpE", DbType.Byte, aDHO.UDExpE1);
			AddParameter(command, isReusingCmd, "?dEntHrs", DbType.Double, aDHO.EntHrs);
			AddParameter(command, isReusingCmd, "?bEntHrs", DbType.Byte, aDHO.EntHrs1);
			AddParameter(command, isReusingCmd, "?dEntEarnA", DbType.Double, aDHO.EntEarnA);
			AddParameter(command, isReusingCmd, "?dEntEarnB", DbType.Double, aDHO.EntEarnB);
			AddParameter(command, isReusingCmd, "?dEntEarnC", DbType.Double, aDHO.EntEarnC);
			AddParameter(command, isReusingCmd, "?dEntEarnD", DbType.Double, aDHO.EntEarnD);
			AddParameter(command, isReusingCmd, "?dEntEarnE", DbType.Double, aDHO.EntEarnE);
			AddParameter(command, isReusingCmd, "?dEntReleA", DbType.Double, aDHO.EntReleA);
			AddParameter(command, isReusingCmd, "?dEntReleB", DbType.Double, aDHO.EntReleB);
			AddParameter(command, isReusingCmd, "?dEntReleC", DbType.Double, aDHO.EntReleC);
			AddParameter(command, isReusingCmd, "?dEntReleD", DbType.Double, aDHO.EntReleD);
			AddParameter(command, isReusingCmd, "?dEntReleE", DbType.Double, aDHO.EntReleE);
			AddParameter(command, isReusingCmd, "?bEntitleA", DbType.Byte, aDHO.EntitleA);
			AddParameter(command, isReusingCmd, "?bEntitleB", DbType.Byte, aDHO.EntitleB);
			AddParameter(command, isReusingCmd, "?bEntitleC", DbType.Byte, aDHO.EntitleC);
			AddParameter(command, isReusingCmd, "?bEntitleD", DbType.Byte, aDHO.EntitleD);
			AddParameter(command, isReusingCmd, "?bEntitleE", DbType.Byte, aDHO.EntitleE);
			AddParameter(command, isReusingCmd, "?bDDeposit", DbType.Byte, aDHO.DDeposit);
			// The stamp parameters read AuditStamp, not PrevAuditStamp, because an insert has no
			// earlier row to match.
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, aDHO.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, aDHO.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, aDHO.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, aDHO.AuditStamp.OrgId);
		}

		/// <summary>
		/// Binds the SET values for an update. The parameter list mirrors the insert one, and its
		/// names must match the placeholders GetUpdateColumnsForGroup writes.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			var aDHO = (RcEntryPayrollDHO)baseDHO;

			// Update the audit stamp
			if (groupNumber == 0)
				aDHO.AuditStamp.PreIncrement();

			// The stamp is advanced only for group 0, and any other group throws below after the
			// base call has already run.
			switch (groupNumber)
			{
				case 0: // SimplyDLO.DefaultGroup
					// lId is both set here and matched in the where clause, so it is written back
					// with the same value it is found by.
					AddParameter(command, isReusingCmd, "?lId", DbType.Int32, aDHO.ID);
					AddParameter(command, isReusingCmd, "?dtNextDue", DbType.DateTime, aDHO.NextDue);
					AddParameter(command, isReusingCmd, "?sRCName", DbType.String, aDHO.RcEntryName);
					AddParameter(command, isReusingCmd, "?dtLastPost", DbType.DateTime, aDHO.LastPosted);
					AddParameter(command, isReusingCmd, "?bEndMonth", DbType.Byte, aDHO.EndOfMonth);
					AddParameter(command, isReusingCmd, "?nFrequency", DbType.Int16, (Int16)aDHO.Frequency);
					AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, aDHO.EmpId);
					AddParameter(command, isReusingCmd, "?dtPrdEnd", DbType.DateTime, aDHO.PrdEnd);
					AddParameter(command, isReusingCmd, "?bAuto", DbType.Byte, aDHO.Auto);
					AddParameter(command, isReusingCmd, "?bQue", DbType.Byte, aDHO.Que);
					AddParameter(command, isReusingCmd, "?nDistMth", DbType.Int16, aDHO.DistMth);
					AddParameter(command, isReusingCmd, "?lBankActId", DbType.Int32, aDHO.BankActId);
					AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, aDHO.AcctDptId);
					AddParameter(command, isReusingCmd, "?dUDExpA", DbType.Double, aDHO.UDExpA);
					AddParameter(command, isReusingCmd, "?dUDExpB", DbType.Double, aDHO.UDExpB);
					AddParameter(command, isReusingCmd, "?dUDExpC", DbType.Double, aDHO.UDExpC);
					AddParameter(command, isReusingCmd, "?dUDExpD", DbType.Double, aDHO.UDExpD);
					AddParameter(command, isReusingCmd, "?dUDExpE", DbType.Double, aDHO.UDExpE);
					AddParameter(command, isReusingCmd, "?bUDExpA", DbType.Byte, aDHO.UDExpA1);
					AddParameter(command, isReusingCmd, "?bUDExpB", DbType.Byte, aDHO.UDExpB1);
					AddParameter(command, isReusingCmd, "?bUDExpC", DbType.Byte, aDHO.UDExpC1);
					AddParameter(command, isReusingCmd, "?bUDExpD", DbType.Byte, aDHO.UDExpD1);
					AddParameter(command, isReusingCmd, "?bUDExpE", DbType.Byte, aDHO.UDExpE1);
					AddParameter(command, isReusingCmd, "?dEntHrs", DbType.Double, aDHO.EntHrs);
					AddParameter(command, isReusingCmd, "?bEntHrs", DbType.Byte, aDHO.EntHrs1);
					AddParameter(command, isReusingCmd, "?dEntEarnA", DbType.Double, aDHO.EntEarnA);
					AddParameter(command, isReusingCmd, "?dEntEarnB", DbType.Double, aDHO.EntEarnB);
					AddParameter(command, isReusingCmd, "?dEntEarnC", DbType.Double, aDHO.EntEarnC);
					AddParameter(command, isReusingCmd, "?dEntEarnD", DbType.Double, aDHO.EntEarnD);
					AddParameter(command, isReusingCmd, "?dEntEarnE", DbType.Double, aDHO.EntEarnE);
					AddParameter(command, isReusingCmd, "?dEntReleA", DbType.Double, aDHO.EntReleA);
					AddParameter(command, isReusingCmd, "?dEntReleB", DbType.Double, aDHO.EntReleB);
					AddParameter(command, isReusingCmd, "?dEntReleC", DbType.Double, aDHO.EntReleC);
					AddParameter(command, isReusingCmd, "?dEntReleD", DbType.Double, aDHO.EntReleD);
					AddParameter(command, isReusingCmd, "?dEntReleE", DbType.Double, aDHO.EntReleE);
					AddParameter(command, isReusingCmd, "?bEntitleA", DbType.Byte, aDHO.EntitleA);
					AddParameter(command, isReusingCmd, "?bEntitleB", DbType.Byte, aDHO.EntitleB);
					AddParameter(command, isReusingCmd, "?bEntitleC", DbType.Byte, aDHO.EntitleC);
					AddParameter(command, isReusingCmd, "?bEntitleD", DbType.Byte, aDHO.EntitleD);
					AddParameter(command, isReusingCmd, "?bEntitleE", DbType.Byte, aDHO.EntitleE);
					AddParameter(command, isReusingCmd, "?bDDeposit", DbType.Byte, aDHO.DDeposit);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, aDHO.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, aDHO.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, aDHO.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, aDHO.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Binds the ?Wh parameters that GetWhereClause refers to: the row ID and the four parts of
		/// PrevAuditStamp. groupNumber is only passed on to the base.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			var aDHO = (RcEntryPayrollDHO)baseDHO;
			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, aDHO.ID);
			// These values come from PrevAuditStamp, while the SET parameters come from AuditStamp
			// after PreIncrement. The where clause compares these values with the stamp stored in
			// the row.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, aDHO.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, aDHO.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, aDHO.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, aDHO.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// Returns column = ?column pairs for group 0, after any base text and joined to it with a
		/// comma; the names must match AddUpdateCommandParametersForDHO.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			var retVal = base.GetUpdateColumnsForGroup(groupNumber);

			if (retVal != null && retVal.Length > 0)
				retVal += ", ";

			switch (groupNumber)
			{
				case 0:	// SimplyDLO.DefaultGroup
					// The pairs follow the same 45-column order as the select and insert lists,
					// with the audit stamp last.
					retVal +=
@"lId = ?lId, dtNextDue = ?dtNextDue, sRCName = ?sRCName, dtLastPost = ?dtLastPost, bEndMonth = ?bEndMonth, nFrequency = ?nFrequency, lEmpId = ?lEmpId, dtPrdEnd = ?dtPrdEnd, bAuto = ?bAuto, bQue = ?bQue, nDistMth = ?nDistMth, lBankActId = ?lBankActId, lAcctDptId = ?lAcctDptId, dUDExpA = ?dUDExpA, dUDExpB = ?dUDExpB, dUDExpC = ?dUDExpC, dUDExpD = ?dUDExpD, dUDExpE = ?dUDExpE, bUDExpA = ?bUDExpA, bUDExpB = ?bUDExpB, bUDExpC = ?bUDExpC, bUDExpD = ?bUDExpD, bUDExpE = ?bUDExpE, dEntHrs = ?dEntHrs, bEntHrs = ?bEntHrs, dEntEarnA = ?dEntEarnA, dEntEarnB = ?dEntEarnB, dEntEarnC = ?dEntEarnC, dEntEarnD = ?dEntEarnD, dEntEarnE = ?dEntEarnE, dEntReleA = ?dEntReleA, dEntReleB = ?dEntReleB, dEntReleC = ?dEntReleC, dEntReleD = ?dEntReleD, dEntReleE = ?dEntReleE, bEntitleA = ?bEntitleA, bEntitleB = ?bEntitleB, bEntitleC = ?bEntitleC, bEntitleD = ?bEntitleD, bEntitleE = ?bEntitleE, bDDeposit = ?bDDeposit, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}

			return retVal;
		}

		/// <summary>
		/// Joins any base condition with this table's stamp check as (base) AND (this check); when
		/// the base has no condition, only this check is returned.
		/// </summary>
		protected override string GetWhereClause()
		{
			var retVal = base.GetWhereClause();

			// A row matches only with the same lId and with each stamp column either NULL or equal
			// to the ?Wh value: the date is compared in whole days and the time in whole seconds
			// through TIMESTAMPDIFF, so differences below one such unit count as equal. A NULL ?Wh
			// user or org value makes its = test unknown in SQL, so that column then matches only
			// when it is NULL. If the stored stamp differs, no row matches and the update changes
			// nothing.
			var sql = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			if (retVal == null || retVal.Length == 0)
				retVal = sql;
			else
				retVal = string.Format("({0}) AND ({1})", retVal, sql);

			return retVal;
		}

	} // RcEntryPayrollDLO
}
