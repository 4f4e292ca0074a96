/*
 * Maps HistoricalDatesDHO objects to rows of table tActHDat, using ?name parameters and a single
 * column group, group 0, that holds every column. Reads fill the DHO column by column in the order
 * SelectFieldsForGroup lists them. Inserts pair GetInsertColumns with
 * AddInsertCommandParametersForDHO by parameter name. Updates combine GetUpdateColumnsForGroup,
 * AddUpdateCommandParametersForDHO, the ?Wh parameters from AddUpdateWhereParametersForDHO and
 * GetWhereClause. Each override appends to what the base class builds, so base columns and
 * parameters always come first, and one shared instance is reached through Instance.
 */
using System;
using System.Text;
using System.Data;
using System.Diagnostics;
using MySql.Data.MySqlClient;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
	public class HistoricalDatesDLO : SimplyDLO
	{
		/// <summary>
		/// Reports that rows carry an audit stamp; its four columns are the ones listed in
		/// RevisionColumnNames and checked in GetWhereClause.
		/// </summary>
		public override bool HasAuditStamp
		{
			get { return true; }
		}

		public override string TableName
		{
			get { return "tActHDat"; }
		}

		/// <summary>
		/// Single integer key column; the same name is returned by LookupKeyColumnNames and matched
		/// by the ?WhlId test in GetWhereClause.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get { return "lId"; }
		}

		public override string RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		public override EntityDHO CreateDHO()
		{
			return new HistoricalDatesDHO();
		}

		/// <summary>
		/// Reads the record's first column (ordinal 0) as the int id, defaulting to 0, and wraps it
		/// as KeyInfo&lt;int&gt;, the only key type LookupKeyColumnNames accepts.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int id = GetInt32(reader, /*ordinal*/0, /*defaultValue*/0);

			return new KeyInfo<int>(id);
		}

		/// <summary>
		/// Stores the number supplied by the base class as the new row's Id; the cast throws
		/// InvalidCastException if a different DHO type is passed.
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			HistoricalDatesDHO theDHO = (HistoricalDatesDHO)dho;

			theDHO.Id = nextID;
		}

		/// <summary>
		/// Translates a HistoricalDatesProperty value into its column name; a value with no case
		/// here falls through the switch and yields null rather than an exception, unlike
		/// AppendValueParameter.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string retStr = null;
			HistoricalDatesProperty propEnum = (HistoricalDatesProperty)value;


			switch (propEnum)
			{
				case HistoricalDatesProperty.Id:
					retStr = "lId";
					break;

				case HistoricalDatesProperty.FiscalStartDate:
					retStr = "dtSDate";
					break;

				case HistoricalDatesProperty.EarliestTransDate:
					retStr = "dtCDate";
					break;

				case HistoricalDatesProperty.FiscalEndDate:
					retStr = "dtFDate";
					break;

				case HistoricalDatesProperty.LatestTransDate:
					retStr = "dtLtstTran";
					break;

				case HistoricalDatesProperty.FiscalYearDescription:
					retStr = "sYearDesc";
					break;

				case HistoricalDatesProperty.HistSet:
					retStr = "nHistSet";
					break;

				case HistoricalDatesProperty.ModDate:
					retStr = "dtASDate";
					break;

				case HistoricalDatesProperty.ModTime:
					retStr = "tmASTime";
					break;

				case HistoricalDatesProperty.UserId:
					retStr = "sASUserId";
					break;

				case HistoricalDatesProperty.OrgId:
					retStr = "sASOrgId";
					break;

				case HistoricalDatesProperty.Version:
					retStr = "nVersion";
					break;
			}
			return retStr;
		}

		/// <summary>
		/// Builds one typed parameter for the property named by sortOrder, takes its value from the
		/// DHO and adds it to the command under parameterName. String parameters get Size equal to
		/// the current string length, so a nine-character year description gives Size 9.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			HistoricalDatesDHO theDHO = (HistoricalDatesDHO)dho;
			IDbDataParameter param = command.CreateParameter();
			HistoricalDatesProperty propEnum = (HistoricalDatesProperty)sortOrder.Property;

			switch (propEnum)
			{
				case HistoricalDatesProperty.Id:
					param.Value = theDHO.Id;
					param.DbType = DbType.Int32;
					break;
				case HistoricalDatesProperty.FiscalStartDate:
					param.Value = theDHO.FiscalStartDate;
					param.DbType = DbType.DateTime;
					break;
				case HistoricalDatesProperty.EarliestTransDate:
					param.Value = theDHO.EarliestTransDate;
					param.DbType = DbType.DateTime;
					break;
				case HistoricalDatesProperty.FiscalEndDate:
					param.Value = theDHO.FiscalEndDate;
					param.DbType = DbType.DateTime;
					break;
				case HistoricalDatesProperty.LatestTransDate:
					param.Value = theDHO.LatestTransDate;
					param.DbType = DbType.DateTime;
					break;
				case HistoricalDatesProperty.FiscalYearDescription:
					param.Value = theDHO.FiscalYearDescription;
					param.DbType = DbType.String;
					param.Size = theDHO.FiscalYearDescription.Length;
					break;
				case HistoricalDatesProperty.HistSet:
					param.Value = theDHO.HistSet;
					param.DbType = DbType.Int16;
					break;
				case HistoricalDatesProperty.ModDate:
					// The four audit columns are read from AuditStamp rather than from fields on
					// the DHO itself.
					param.Value = theDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;
				case HistoricalDatesProperty.ModTime:
					param.Value = theDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;
				case HistoricalDatesProperty.UserId:
					param.Value = theDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					param.Size = theDHO.AuditStamp.UserId.Length;
					break;
				case HistoricalDatesProperty.OrgId:
					param.Value = theDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = theDHO.AuditStamp.OrgId.Length;
					break;
				case HistoricalDatesProperty.Version:
					param.Value = theDHO.Version;
					param.DbType = DbType.Int32;
					break;
				// Any property without a case throws, so a new property needs a case here as well
				// as in ColumnNameFromEnum.
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary>
		/// Only an int key maps to lId; any other key type is logged and rejected with
		/// ArgumentException.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] colNames = null;

			if (key is KeyInfo<int>)
			{
				colNames = new string[1] { "lId" };
			}
			else
			{
				Log.Error(LogCategory.Debug, "Bad key type given for HistoricalDates");
				throw new ArgumentException("Unknown key type", "key");
			}

			return colNames;
		}

		/// <summary>
		/// Lets the base class consume its columns first, then reads the twelve group 0 values
		/// starting at currentColumn. Each read advances currentColumn by one, so the caller learns
		/// where any following columns begin.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			HistoricalDatesDHO theDHO = (HistoricalDatesDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
					{
						// These reads must follow the column order of SelectFieldsForGroup
						// exactly: if the base consumed no columns, lId is column 0, dtSDate
						// column 1 and nVersion column 11. Strings fall back to empty and numbers
						// to 0 through the defaults passed here.
						theDHO.Id = GetInt32(record, currentColumn++, /*defaultValue*/0);
						theDHO.FiscalStartDate = GetNullableDateTime(record, currentColumn++);
						theDHO.EarliestTransDate = GetNullableDateTime(record, currentColumn++);
						theDHO.FiscalEndDate = GetNullableDateTime(record, currentColumn++);
						theDHO.LatestTransDate = GetNullableDateTime(record, currentColumn++);
						theDHO.FiscalYearDescription = GetString(record, currentColumn++, string.Empty);
						theDHO.HistSet = GetInt16(record, currentColumn++, /*defaultValue*/0);
						theDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
						theDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
						theDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
						theDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
						theDHO.Version = GetInt32(record, currentColumn++, /*defaultValue*/0);

						// Marks the freshly loaded DHO as unchanged, so the assignments above do
						// not count as edits.
						theDHO.IsUnchanged = true;
					}
					break;

				default:
					// Only group 0 exists; any other group number throws here, as it does in the
					// other group-based methods.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Appends the twelve group 0 column names after the base's fields, adding a comma only
		/// when the base returned something. The CR/LF and spaces inside the literal are only
		/// whitespace in the SQL.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string fields = base.SelectFieldsForGroup(groupNumber);

			if (fields != null && fields.Length > 0)
			{
				fields += ", ";
			}

			switch (groupNumber)
			{
				case 0:
				fields += "lId, dtSDate, dtCDate, dtFDate, dtLtstTran, sYearDesc, nHistSet, dtASDate, tmASTime, sASUserId, sASOrgId, \r\n" +
						  "                        nVersion";
					break;

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return fields;
		}

		/// <summary>
		/// The column list and the ?name list must stay in the same order and use the names that
		/// AddInsertCommandParametersForDHO binds. A comma is added first only when the base has
		/// already written columns.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lId, dtSDate, dtCDate, dtFDate, dtLtstTran, sYearDesc, nHistSet, dtASDate, tmASTime, sASUserId, sASOrgId, nVersion");
			
			paramStr.Append("?lId, ?dtSDate, ?dtCDate, ?dtFDate, ?dtLtstTran, ?sYearDesc, ?nHistSet, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?nVersion");
		}

		/// <summary>
		/// Binds all twelve insert parameters by name, after the base's parameters.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			HistoricalDatesDHO theDHO = (HistoricalDatesDHO)baseDHO;

			// PreIncrement runs before the audit values are read, so the inserted stamp is
			// whatever PreIncrement leaves on AuditStamp.
			theDHO.AuditStamp.PreIncrement();

			AddParameter(command, isReusingCmd, "?lId", DbType.Int32, theDHO.Id);
			AddParameter(command, isReusingCmd, "?dtSDate", DbType.DateTime, theDHO.FiscalStartDate);
			AddParameter(command, isReusingCmd, "?dtCDate", DbType.DateTime, theDHO.EarliestTransDate);
			AddParameter(command, isReusingCmd, "?dtFDate", DbType.DateTime, theDHO.FiscalEndDate);
			AddParameter(command, isReusingCmd, "?dtLtstTran", DbType.DateTime, theDHO.LatestTransDate);
			AddParameter(command, isReusingCmd, "?sYearDesc", DbType.String, theDHO.FiscalYearDescription);
			AddParameter(command, isReusingCmd, "?nHistSet", DbType.Int16, theDHO.HistSet);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
			AddParameter(command, isReusingCmd, "?nVersion", DbType.Int32, theDHO.Version);
		}

		/// <summary>
		/// For group 0, advances the audit stamp and binds the same twelve named values as the
		/// insert, matching the SET list in GetUpdateColumnsForGroup; lId is set to its own value.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			HistoricalDatesDHO theDHO = (HistoricalDatesDHO)baseDHO;

			if (groupNumber == 0)
			{
				// Only group 0 advances the stamp, and it does so before its values are bound.
				theDHO.AuditStamp.PreIncrement();
			}

			switch (groupNumber)
			{
				case 0:
					{
						AddParameter(command, isReusingCmd, "?lId", DbType.Int32, theDHO.Id);
						AddParameter(command, isReusingCmd, "?dtSDate", DbType.DateTime, theDHO.FiscalStartDate);
						AddParameter(command, isReusingCmd, "?dtCDate", DbType.DateTime, theDHO.EarliestTransDate);
						AddParameter(command, isReusingCmd, "?dtFDate", DbType.DateTime, theDHO.FiscalEndDate);
						AddParameter(command, isReusingCmd, "?dtLtstTran", DbType.DateTime, theDHO.LatestTransDate);
						AddParameter(command, isReusingCmd, "?sYearDesc", DbType.String, theDHO.FiscalYearDescription);
						AddParameter(command, isReusingCmd, "?nHistSet", DbType.Int16, theDHO.HistSet);
						AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
						AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
						AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
						AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
						AddParameter(command, isReusingCmd, "?nVersion", DbType.Int32, theDHO.Version);
					}
					break;

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Binds the five ?Wh placeholders that GetWhereClause uses: the id, plus the audit values
		/// from AuditStamp.PrevAuditStamp rather than the values being written. Unlike the other
		/// update methods, it does not check groupNumber.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			HistoricalDatesDHO theDHO = (HistoricalDatesDHO)baseDHO;

			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, theDHO.Id);
				AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Date);
				AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Time);
				AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.UserId);
				AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// Produces the SET list for group 0 as column = ?column pairs after any base pairs, using
		/// the parameter names bound in AddUpdateCommandParametersForDHO.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string cols = base.GetUpdateColumnsForGroup(groupNumber);

			if (cols != null && cols.Length > 0)
			{
				cols += ", ";
			}

			switch (groupNumber)
			{
				case 0:
				cols += "lId = ?lId, dtSDate = ?dtSDate, dtCDate = ?dtCDate, dtFDate = ?dtFDate, dtLtstTran = ?dtLtstTran, sYearDesc = ?sYearDesc, nHistSet = ?nHistSet, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, nVersion = ?nVersion";
					break;

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return cols;
		}

		/// <summary>
		/// Builds a concurrency filter: the row must have the same lId, and each audit column must
		/// either be NULL or match the previous stamp. TIMESTAMPDIFF compares the date in whole
		/// days and the time in whole seconds, so a row whose stamp changed after loading no longer
		/// matches. A base clause x gives (x) AND (lId = ?WhlId ...); with no base clause, the
		/// result is the filter alone.
		/// </summary>
		protected override string GetWhereClause()
		{
			string where = base.GetWhereClause();
			string nullCheckWhere = "lId = ?WhlId " +
						"AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) " +
						"AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) " +
						"AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) " +
						"AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			if (where == null || where.Length == 0)
			{
				where = nullCheckWhere;
			}
			else
			{
				where = string.Format("({0}) AND ({1})", where, nullCheckWhere);
			}

			return where;
		}

		// Class is a singleton so that the connection does not have to be
		// established each time a call needs to be made to the database.
		//
		// DLOs do not have any instance variables specific to an object, so
		// there isn't a reason to have multiple instances.

		protected HistoricalDatesDLO()
		{
		}

		/// <summary>
		/// Shared instance, created on the first read of Instance.
		/// </summary>
		static HistoricalDatesDLO s_DLO;

		/// <summary>
		/// Returns the single shared DLO, creating it the first time the property is read.
		/// </summary>
		public static HistoricalDatesDLO Instance
		{
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new HistoricalDatesDLO();
				}
				return s_DLO;
			}
		}
	}
}
