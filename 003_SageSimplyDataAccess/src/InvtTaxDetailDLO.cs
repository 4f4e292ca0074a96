/*
 * Maps rows of the tInvTxDt table to InvtTaxDetailDHO objects and back, through one column group
 * (0) of seven columns used for select, insert and update. Every column-list and parameter
 * override calls its base method first and appends its own part, so the base class's columns and
 * parameters come before these. Rows are keyed by the pair lInvId, lTaxAuth. Updates match the key
 * and compare the stored audit stamp columns against PrevAuditStamp, which makes the audit stamp a
 * concurrency check. One shared instance is handed out through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// InvTxDt data layer.
	/// </summary>
	public class InvtTaxDetailDLO : SimplyDLO
	{
		/// <summary>
		/// Backing field for Instance; it stays null until the first access to that property.
		/// </summary>
		private static InvtTaxDetailDLO s_DLO;

		/// <summary>
		/// Protected constructor so that an instance cannot be created.
		/// </summary>
		protected InvtTaxDetailDLO() : base()
		{
		}

		/// <summary>
		/// Whether this DLO has auditstamp
		/// </summary>
		public override bool HasAuditStamp
		{
			// The four audit stamp columns appear in the select, insert and update column lists
			// and in the where clause below.
			get { return true; }
		}

		/// <summary>
		/// See <see cref="EntityDLO.TableName"/> for more information.
		/// </summary>
		public override string TableName
		{
			get { return "tInvTxDt"; }
		}
		
		/// <summary>
		/// See <see cref="EntityDLO.PrimaryKeyColumnNames"/> for more information.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			// The column order here matches GetKeyFromReader, which reads ordinal 0 as the invoice
			// id and ordinal 1 as the tax authority.
			get { return "lInvId, lTaxAuth"; }
		}
		
		/// <summary>
		/// See <see cref="EntityDLO.RevisionColumnNames"/> for more information.
		/// </summary>
		public override string RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		/// <summary>
		/// See <see cref="EntityDLO.CreateDHO"/> for more information.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new InvtTaxDetailDHO();
		}

		/// <summary>
		/// See <see cref="EntityDLO.GetKeyFromReader"/> for more information.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads by position, so the reader must hold lInvId at ordinal 0 and lTaxAuth at
			// ordinal 1; a record with the columns swapped would yield a key with the values
			// swapped.
			int invId = GetInt32(reader, 0);
			int taxAuth = GetInt32(reader, 1);

			return new KeyInfo<InvTxDtKey>(new InvTxDtKey(invId, taxAuth));
		}
		
		/// <summary>
		/// See <see cref="SimplyDLO.ColumnNameFromEnum"/> for more information.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// A property with no case falls through the switch and returns null, while
			// AppendValueParameter throws for the same input.
			string result = null;
			var property = (InvtTaxDetailProperty)value;

			switch (property)
			{
				case InvtTaxDetailProperty.InvId:
					result = "lInvId";
					break;
				case InvtTaxDetailProperty.TaxAuth:
					result = "lTaxAuth";
					break;
				case InvtTaxDetailProperty.Exempt:
					result = "bExempt";
					break;
				case InvtTaxDetailProperty.AuditStamp_Date:
					result = "dtASDate";
					break;
				case InvtTaxDetailProperty.AuditStamp_Time:
					result = "tmASTime";
					break;
				case InvtTaxDetailProperty.AuditStamp_UserId:
					result = "sASUserId";
					break;
				case InvtTaxDetailProperty.AuditStamp_OrgId:
					result = "sASOrgId";
					break;
			}

			return result;
		}

		/// <summary>
		/// See <see cref="EntityDLO.AppendValueParameter"/> for more information.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			// Builds a single parameter for the property named by the sort order, taking its value
			// from the DHO. For the two string cases, Size is the current string length: a UserId
			// of "abc" gives Size 3. Those cases therefore expect a non-null UserId and OrgId.
			InvtTaxDetailDHO myDHO = (InvtTaxDetailDHO)dho;
			IDbDataParameter parameter = command.CreateParameter();
			InvtTaxDetailProperty sortProperties = (InvtTaxDetailProperty)sortOrder.Property;

			switch (sortProperties)
			{
				case InvtTaxDetailProperty.InvId:
					parameter.Value = myDHO.InvId;
					parameter.DbType = DbType.Int32;
					break;
				case InvtTaxDetailProperty.TaxAuth:
					parameter.Value = myDHO.TaxAuth;
					parameter.DbType = DbType.Int32;
					break;
				case InvtTaxDetailProperty.Exempt:
					parameter.Value = myDHO.Exempt;
					parameter.DbType = DbType.Byte;
					break;
				case InvtTaxDetailProperty.AuditStamp_Date:
					parameter.Value = myDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				case InvtTaxDetailProperty.AuditStamp_Time:
					parameter.Value = myDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				case InvtTaxDetailProperty.AuditStamp_UserId:
					parameter.Value = myDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					parameter.Size = myDHO.AuditStamp.UserId.Length;
					break;
				case InvtTaxDetailProperty.AuditStamp_OrgId:
					parameter.Value = myDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = myDHO.AuditStamp.OrgId.Length;
					break;
				default:
					// Any property without a case, including one from another enum that happens to
					// cast, ends here, and no parameter is added to the command.
					throw new InvalidCastException("Unknown property given.");
			}

			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			return parameter;
		}
		
		/// <summary>
		/// Looks up Key Column Names.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] result = null;

			// Only KeyInfo<InvTxDtKey> is accepted; any other key type is logged under the
			// development category and then rejected.
			if (key is KeyInfo<InvTxDtKey>)
			{
				result = new string[] { "lInvId", "lTaxAuth" };
			}
			else
			{
				Log.Error(LogCategory.Development, "Bad key type given for InvtTaxDetail");
				throw new ArgumentException("Unknown key type", "key");
			}

			return result;
		}

		/// <summary>
		/// Populates the specified group columns
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base call runs first and may read its own columns and advance currentColumn, so
			// the reads below start where it stopped.
			base.FillDHOFromReader (groupNumber, record, baseDHO, ref currentColumn);

			InvtTaxDetailDHO theDHO = (InvtTaxDetailDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// Reads seven columns in the same order that SelectFieldsForGroup lists them;
					// if the select list is reordered, this sequence has to change with it.
					theDHO.InvId = GetInt32(record, currentColumn++);
					theDHO.TaxAuth = GetInt32(record, currentColumn++);
					theDHO.Exempt = GetBooleanByte(record, currentColumn++);
					theDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
					theDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
					theDHO.AuditStamp.UserId = GetString(record, currentColumn++);
					theDHO.AuditStamp.OrgId = GetString(record, currentColumn++);

					// Flags the freshly loaded object as unchanged, so the values set above do not
					// count as edits.
					theDHO.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Returns the table columns for the specified group
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Joins the base list and this list with ", ". If the base returns "x", the result is
			// "x, lInvId, lTaxAuth, ...". If the base returns null or empty, no separator is
			// added.
			string result = base.SelectFieldsForGroup (groupNumber);
			if (!string.IsNullOrEmpty(result))
			{
				result = result + @", ";
			}

			switch (groupNumber)
			{
				case 0:
					result = result + @"lInvId, lTaxAuth, bExempt, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return result;
		}

		/// <summary>
		/// Gets the column names for all insertable columns
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// Column names and parameter placeholders are built side by side and must stay in the
			// same order. The placeholder names must match the names passed to AddParameter in
			// AddInsertCommandParametersForDHO.
			base.GetInsertColumns (columnNames, paramStr);
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append(@"lInvId, lTaxAuth, bExempt, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append(@"?lInvId, ?lTaxAuth, ?bExempt, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// Adds insert paramters for the specified DHO
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO (baseDHO, command, dbOperation, isReusingCmd);
			InvtTaxDetailDHO theDHO = (InvtTaxDetailDHO)baseDHO;

			// Called before any parameter is added, so the date, time, user and org values written
			// are those in place after PreIncrement.
			theDHO.AuditStamp.PreIncrement();

			AddParameter(command, isReusingCmd, "?lInvId", DbType.Int32, theDHO.InvId);
			AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, theDHO.TaxAuth);
			AddParameter(command, isReusingCmd, "?bExempt", DbType.Byte, theDHO.Exempt);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
		}
		
		/// <summary>
		/// Add command update parameters
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvtTaxDetailDHO theDHO = (InvtTaxDetailDHO)baseDHO;

			// PreIncrement runs only for group 0; any other group reaches the default case below
			// and throws after the base call has already run.
			if (groupNumber == 0)
			{
				theDHO.AuditStamp.PreIncrement();
			}

			switch (groupNumber)
			{
				case 0:
					// These names match the SET list built by GetUpdateColumnsForGroup, including
					// the key columns, so the key values are written back as part of the update.
					AddParameter(command, isReusingCmd, "?lInvId", DbType.Int32, theDHO.InvId);
					AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, theDHO.TaxAuth);
					AddParameter(command, isReusingCmd, "?bExempt", DbType.Byte, theDHO.Exempt);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(string.Format(@"Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}
		
		/// <summary>
		/// Add command update parameters
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvtTaxDetailDHO theDHO = (InvtTaxDetailDHO)baseDHO;

			// The Wh prefix keeps these names distinct from the SET parameters, so both sets can
			// live in one command. The audit values come from PrevAuditStamp, not from the stamp
			// that PreIncrement changed.
			AddParameter(command, isReusingCmd, "?WhlInvId", DbType.Int32, theDHO.InvId);
			AddParameter(command, isReusingCmd, "?WhlTaxAuth", DbType.Int32, theDHO.TaxAuth);
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.OrgId);
		}
		
		/// <summary>
		/// Gets the update columns for the specified group
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string result = base.GetUpdateColumnsForGroup (groupNumber);
			if (!string.IsNullOrEmpty(result))
			{
				result = result + @", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Every name placed here must have a matching AddParameter call in
					// AddUpdateCommandParametersForDHO.
					result = result + @"lInvId = ?lInvId, lTaxAuth = ?lTaxAuth, bExempt = ?bExempt, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format(@"Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return result;
		}

		/// <summary>
		/// Add always used where clause to AND to base where string, which may contain order conditions.
		/// </summary>
		protected override string GetWhereClause()
		{
			string baseClause = base.GetWhereClause();
			// A row matches on both key columns and on each audit column. A NULL audit column in
			// the row always passes. The date must fall on the same day and the time within the
			// same whole second, so finer differences are ignored.
			string thisClause = @"lInvId = ?WhlInvId AND lTaxAuth = ?WhlTaxAuth " +
				@"AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) " +
				@"AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) " +
				@"AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) " +
				@"AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			// With an empty base clause, only this clause is used. Otherwise the result is "(base)
			// AND (this)", so that an OR in the base clause cannot bind to these conditions.
			if (string.IsNullOrEmpty(baseClause))
			{
				baseClause = thisClause;
			}
			else
			{
				baseClause = @"(" + baseClause + @") AND (" + thisClause + @")";
			}

			return baseClause;
		}

		/// <summary>
		/// Returns a access to the one and only instance of this class
		/// </summary>
		public static InvtTaxDetailDLO Instance
		{
			get
			{
				// The instance is created on the first access, and every later call returns that
				// same object.
				if (s_DLO == null)
				{
					s_DLO = new InvtTaxDetailDLO();
				}

				return s_DLO;
			}
		}
	}
}
