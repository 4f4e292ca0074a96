/*
 * Maps rows of tInvExt, keyed by lInventId plus lInvLocId, to and from InvExtDHO objects for the
 * base SimplyDLO machinery. Reads work by position, so the column order in SelectFieldsForGroup
 * must match the order FillDHOFromReader and GetKeyFromReader consume. Inserts and updates pair
 * literal column lists with "?"-prefixed parameter names bound from the DHO. For updates, the SET
 * part binds the current AuditStamp, while the WHERE part binds the key plus
 * AuditStamp.PrevAuditStamp. Only field group 0 is defined, and the one shared instance is created
 * lazily through Instance.
 */
using System;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess.KeyInfoWrapper;
using simplyProp = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	#region InvExtDLO class
	/// <summary>
	/// Every method chains to the SimplyDLO implementation first and then extends its result, so
	/// base columns, parameters and clauses always come before the ones added here.
	/// </summary>
	public class InvExtDLO : SimplyDLO
	{
		protected InvExtDLO()
		{
		}

		public override bool HasAuditStamp
		{
			get { return true; }
		}

		public override string TableName
		{
			get { return "tInvExt"; }
		}

		/// <summary>
		/// The order here, inventory id then location id, is the order GetKeyFromReader reads and
		/// LookupKeyColumnNames returns.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get { return "lInventId, lInvLocId"; }
		}

		/// <summary>
		/// These four audit columns are the ones GetWhereClause checks against the previous audit
		/// stamp values.
		/// </summary>
		public override string RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		public override EntityDHO CreateDHO()
		{
			return new InvExtDHO();
		}

		#region FromReader methods
		/// <summary>
		/// Assumes the reader's first two columns are lInventId and lInvLocId in that order; a NULL
		/// in either yields 0 in the key instead of failing.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int currentColumn = 0;
			int inventId = GetInt32(reader, currentColumn++, 0);
			int invLocId = GetInt32(reader, currentColumn++, 0);
			return new KeyInfo<KeyInfoWrapper.InvExtKey>(new InvExtKey(inventId, invLocId));
		}

		#endregion

		/// <summary>
		/// Translates an InvExtProperty value to its tInvExt column; any value without a case falls
		/// through the switch and returns null.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string returnVal = null;

			simplyProp.InvExtProperty propID = (simplyProp.InvExtProperty)value;
			switch (propID)
			{
				case simplyProp.InvExtProperty.InventId:
					returnVal = "lInventId";
					break;
				case simplyProp.InvExtProperty.LastSold:
					returnVal = "dtLastSold";
					break;
				case simplyProp.InvExtProperty.ValAtFStr:
					returnVal = "dValAtFStr";
					break;
				case simplyProp.InvExtProperty.ValAtClr:
					returnVal = "dValAtClr";
					break;
				case simplyProp.InvExtProperty.QtyAtFStr:
					returnVal = "dQtyAtFStr";
					break;
				case simplyProp.InvExtProperty.QtyAtClr:
					returnVal = "dQtyAtClr";
					break;
				case simplyProp.InvExtProperty.YTDAmtSld:
					returnVal = "dYTDAmtSld";
					break;
				case simplyProp.InvExtProperty.PrAmtSld:
					returnVal = "dPrAmtSld";
					break;
				case simplyProp.InvExtProperty.YTDUntSld:
					returnVal = "dYTDUntSld";
					break;
				case simplyProp.InvExtProperty.PrUntSld:
					returnVal = "dPrUntSld";
					break;
				case simplyProp.InvExtProperty.YTDCOGS:
					returnVal = "dYTDCOGS";
					break;
				case simplyProp.InvExtProperty.PriorCOGS:
					returnVal = "dPriorCOGS";
					break;
				case simplyProp.InvExtProperty.YTDNumTx:
					returnVal = "lYTDNumTx";
					break;
				case simplyProp.InvExtProperty.PrNumTx:
					returnVal = "lPrNumTx";
					break;
				case simplyProp.InvExtProperty.InvLocId:
					returnVal = "lInvLocId";
					break;
				case simplyProp.InvExtProperty.Date:
					returnVal = "dtASDate";
					break;
				case simplyProp.InvExtProperty.Time:
					returnVal = "tmASTime";
					break;
				case simplyProp.InvExtProperty.UserId:
					returnVal = "sASUserId";
					break;
				case simplyProp.InvExtProperty.OrgId:
					returnVal = "sASOrgId";
					break;
			}

			return returnVal;
		}


		/// <summary>
		/// Builds one typed parameter holding the DHO's current value for the property named by
		/// sortOrder, names it parameterName, adds it to the command and returns it. Audit
		/// properties read from AuditStamp, and a property without a case throws
		/// InvalidCastException before anything is added to the command.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			InvExtDHO concrete = (InvExtDHO)dho;
			IDbDataParameter convertsonParameter = command.CreateParameter();


			simplyProp.InvExtProperty propID = (simplyProp.InvExtProperty)sortOrder.Property;
			switch (propID)
			{
				case simplyProp.InvExtProperty.InventId:
					convertsonParameter.Value = concrete.InventId;
					convertsonParameter.DbType = DbType.Int32;
					break;


				case simplyProp.InvExtProperty.LastSold:
					convertsonParameter.Value = concrete.LastSold;
					convertsonParameter.DbType = DbType.DateTime;
					break;


				case simplyProp.InvExtProperty.ValAtFStr:
					convertsonParameter.Value = concrete.ValAtFStr;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.ValAtClr:
					convertsonParameter.Value = concrete.ValAtClr;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.QtyAtFStr:
					convertsonParameter.Value = concrete.QtyAtFStr;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.QtyAtClr:
					convertsonParameter.Value = concrete.QtyAtClr;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.YTDAmtSld:
					convertsonParameter.Value = concrete.YTDAmtSld;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.PrAmtSld:
					convertsonParameter.Value = concrete.PrAmtSld;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.YTDUntSld:
					convertsonParameter.Value = concrete.YTDUntSld;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.PrUntSld:
					convertsonParameter.Value = concrete.PrUntSld;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.YTDCOGS:
					convertsonParameter.Value = concrete.YTDCOGS;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.PriorCOGS:
					convertsonParameter.Value = concrete.PriorCOGS;
					convertsonParameter.DbType = DbType.Double;
					break;


				case simplyProp.InvExtProperty.YTDNumTx:
					convertsonParameter.Value = concrete.YTDNumTx;
					convertsonParameter.DbType = DbType.Int32;
					break;


				case simplyProp.InvExtProperty.PrNumTx:
					convertsonParameter.Value = concrete.PrNumTx;
					convertsonParameter.DbType = DbType.Int32;
					break;


				case simplyProp.InvExtProperty.InvLocId:
					convertsonParameter.Value = concrete.InvLocId;
					convertsonParameter.DbType = DbType.Int32;
					break;


				case simplyProp.InvExtProperty.Date:
					convertsonParameter.Value = concrete.AuditStamp.Date;
					convertsonParameter.DbType = DbType.DateTime;
					break;


				case simplyProp.InvExtProperty.Time:
					convertsonParameter.Value = concrete.AuditStamp.Time;
					convertsonParameter.DbType = DbType.DateTime;
					break;


				case simplyProp.InvExtProperty.UserId:
					convertsonParameter.Value = concrete.AuditStamp.UserId;
					convertsonParameter.DbType = DbType.String;
					// The string parameter's Size is the current value's length, so for a user id
					// of "abc" the Size is 3.
					convertsonParameter.Size = concrete.AuditStamp.UserId.Length;
					break;


				case simplyProp.InvExtProperty.OrgId:
					convertsonParameter.Value = concrete.AuditStamp.OrgId;
					convertsonParameter.DbType = DbType.String;
					convertsonParameter.Size = concrete.AuditStamp.OrgId.Length;
					break;

				default:
					throw new InvalidCastException("Unknown property given.");
			}

			convertsonParameter.ParameterName = parameterName;
			command.Parameters.Add(convertsonParameter);
			return convertsonParameter;
		}

		/// <summary>
		/// Only KeyInfo&lt;InvExtKey&gt; is accepted; any other key type is logged as an error and
		/// then raises ArgumentException naming the "key" parameter.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;
			if (key is KeyInfo<KeyInfoWrapper.InvExtKey>)
			{
				columnNames = new string[] { "lInventId", "lInvLocId" };
			}
			else
			{
				Log.Error(LogCategory.DataAccess, "Bad key type given for InvExt");
				throw new System.ArgumentException("Unknown key type", "key");
			}
			return columnNames;
		}

		#region Fill instantiated objects from db reader
		/// <summary>
		/// The base call runs first and advances currentColumn past the base class's own columns,
		/// so the nineteen reads here begin where the base stopped. They must follow the exact
		/// order of the group 0 list in SelectFieldsForGroup.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			InvExtDHO dho = (InvExtDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
					dho.InventId = GetInt32(record, currentColumn++, 0);
					// NULL columns become defaults: 0 for numbers, String.Empty for the audit
					// strings, while the dates go through GetNullableDateTime.
					dho.LastSold = GetNullableDateTime(record, currentColumn++);
					dho.ValAtFStr = GetDouble(record, currentColumn++, 0);
					dho.ValAtClr = GetDouble(record, currentColumn++, 0);
					dho.QtyAtFStr = GetDouble(record, currentColumn++, 0);
					dho.QtyAtClr = GetDouble(record, currentColumn++, 0);
					dho.YTDAmtSld = GetDouble(record, currentColumn++, 0);
					dho.PrAmtSld = GetDouble(record, currentColumn++, 0);
					dho.YTDUntSld = GetDouble(record, currentColumn++, 0);
					dho.PrUntSld = GetDouble(record, currentColumn++, 0);
					dho.YTDCOGS = GetDouble(record, currentColumn++, 0);
					dho.PriorCOGS = GetDouble(record, currentColumn++, 0);
					dho.YTDNumTx = GetInt32(record, currentColumn++, 0);
					dho.PrNumTx = GetInt32(record, currentColumn++, 0);
					dho.InvLocId = GetInt32(record, currentColumn++, 0);
					dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
					dho.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
					// The freshly loaded object is flagged as unchanged only after every field has
					// been assigned.
					dho.IsUnchanged = true;
					break;

				default:
					throw new System.ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}
		#endregion

		#region SELECT methods

		/// <summary>
		/// If the base returns "a, b", the result is "a, b, lInventId, ..."; if it returns null or
		/// empty, no leading comma is added. Any group other than 0 throws ApplicationException.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string returnVal = base.SelectFieldsForGroup(groupNumber);
			if (returnVal != null && returnVal.Length > 0)
			{
				returnVal += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// The embedded line break and spaces are only whitespace inside the SQL column
					// list and do not affect column positions.
					returnVal += "lInventId, dtLastSold, dValAtFStr, dValAtClr, dQtyAtFStr, dQtyAtClr, dYTDAmtSld, dPrAmtSld, dYTDUntSld, dPrUntSld, dYTDCOGS, \r\n                        dPriorCOGS, lYTDNumTx, lPrNumTx, lInvLocId, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;

				default:
					throw new System.ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return returnVal;
		}

		#endregion

		#region INSERT methods
		/// <summary>
		/// Column names and "?" placeholders are appended in the same order to the two builders.
		/// The separator test looks only at columnNames, so the base is expected to fill both
		/// builders together.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append("lInventId, dtLastSold, dValAtFStr, dValAtClr, dQtyAtFStr, dQtyAtClr, dYTDAmtSld, dPrAmtSld, dYTDUntSld, dPrUntSld, dYTDCOGS, dPriorCOGS, lYTDNumTx, lPrNumTx, lInvLocId, dtASDate, tmASTime, sASUserId, sASOrgId");
			// These placeholder names must match the names bound in
			// AddInsertCommandParametersForDHO.
			paramStr.Append("?lInventId, ?dtLastSold, ?dValAtFStr, ?dValAtClr, ?dQtyAtFStr, ?dQtyAtClr, ?dYTDAmtSld, ?dPrAmtSld, ?dYTDUntSld, ?dPrUntSld, ?dYTDCOGS, ?dPriorCOGS, ?lYTDNumTx, ?lPrNumTx, ?lInvLocId, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// Binds one parameter per insert placeholder after the base parameters. isReusingCmd is
		/// passed through to AddParameter for every parameter.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			InvExtDHO dho = (InvExtDHO)baseDHO;

			// PreIncrement is called before the audit parameters are read, so the inserted audit
			// columns get the stamp's values after that call.
			dho.AuditStamp.PreIncrement();

			AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
			AddParameter(command, isReusingCmd, "?dtLastSold", DbType.DateTime, dho.LastSold);
			AddParameter(command, isReusingCmd, "?dValAtFStr", DbType.Double, dho.ValAtFStr);
			AddParameter(command, isReusingCmd, "?dValAtClr", DbType.Double, dho.ValAtClr);
			AddParameter(command, isReusingCmd, "?dQtyAtFStr", DbType.Double, dho.QtyAtFStr);
			AddParameter(command, isReusingCmd, "?dQtyAtClr", DbType.Double, dho.QtyAtClr);
			AddParameter(command, isReusingCmd, "?dYTDAmtSld", DbType.Double, dho.YTDAmtSld);
			AddParameter(command, isReusingCmd, "?dPrAmtSld", DbType.Double, dho.PrAmtSld);
			AddParameter(command, isReusingCmd, "?dYTDUntSld", DbType.Double, dho.YTDUntSld);
			AddParameter(command, isReusingCmd, "?dPrUntSld", DbType.Double, dho.PrUntSld);
			AddParameter(command, isReusingCmd, "?dYTDCOGS", DbType.Double, dho.YTDCOGS);
			AddParameter(command, isReusingCmd, "?dPriorCOGS", DbType.Double, dho.PriorCOGS);
			AddParameter(command, isReusingCmd, "?lYTDNumTx", DbType.Int32, dho.YTDNumTx);
			AddParameter(command, isReusingCmd, "?lPrNumTx", DbType.Int32, dho.PrNumTx);
			AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
		}
		#endregion

		#region UPDATE methods
		/// <summary>
		/// For group 0, calls PreIncrement and then binds the SET values, including both key
		/// columns. For any other group, the base call still runs, PreIncrement is skipped and
		/// ApplicationException is thrown.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvExtDHO dho = (InvExtDHO)baseDHO;

			if (0 == groupNumber)
			{
				dho.AuditStamp.PreIncrement();
			}

			switch (groupNumber)
			{
				case 0:
					AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
					AddParameter(command, isReusingCmd, "?dtLastSold", DbType.DateTime, dho.LastSold);
					AddParameter(command, isReusingCmd, "?dValAtFStr", DbType.Double, dho.ValAtFStr);
					AddParameter(command, isReusingCmd, "?dValAtClr", DbType.Double, dho.ValAtClr);
					AddParameter(command, isReusingCmd, "?dQtyAtFStr", DbType.Double, dho.QtyAtFStr);
					AddParameter(command, isReusingCmd, "?dQtyAtClr", DbType.Double, dho.QtyAtClr);
					AddParameter(command, isReusingCmd, "?dYTDAmtSld", DbType.Double, dho.YTDAmtSld);
					AddParameter(command, isReusingCmd, "?dPrAmtSld", DbType.Double, dho.PrAmtSld);
					AddParameter(command, isReusingCmd, "?dYTDUntSld", DbType.Double, dho.YTDUntSld);
					AddParameter(command, isReusingCmd, "?dPrUntSld", DbType.Double, dho.PrUntSld);
					AddParameter(command, isReusingCmd, "?dYTDCOGS", DbType.Double, dho.YTDCOGS);
					AddParameter(command, isReusingCmd, "?dPriorCOGS", DbType.Double, dho.PriorCOGS);
					AddParameter(command, isReusingCmd, "?lYTDNumTx", DbType.Int32, dho.YTDNumTx);
					AddParameter(command, isReusingCmd, "?lPrNumTx", DbType.Int32, dho.PrNumTx);
					AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;

				default:
					throw new System.ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Supplies the "?Wh" parameters that GetWhereClause refers to, with no check of
		/// groupNumber. The key comes from the DHO's current InventId and InvLocId.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvExtDHO dho = (InvExtDHO)baseDHO;

			AddParameter(command, isReusingCmd, "?WhlInventId", DbType.Int32, dho.InventId);
			AddParameter(command, isReusingCmd, "?WhlInvLocId", DbType.Int32, dho.InvLocId);
			// The audit comparisons use PrevAuditStamp, not AuditStamp, whose values were just
			// bound into the SET clause.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// Builds "column = ?column" pairs that must use the same parameter names as
		/// AddUpdateCommandParametersForDHO. A base result is joined with ", ", and any group other
		/// than 0 throws ApplicationException.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string returnVal = base.GetUpdateColumnsForGroup(groupNumber);
			if (returnVal != null && returnVal.Length > 0)
			{
				returnVal += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					returnVal += "lInventId = ?lInventId, dtLastSold = ?dtLastSold, dValAtFStr = ?dValAtFStr, dValAtClr = ?dValAtClr, dQtyAtFStr = ?dQtyAtFStr, dQtyAtClr = ?dQtyAtClr, dYTDAmtSld = ?dYTDAmtSld, dPrAmtSld = ?dPrAmtSld, dYTDUntSld = ?dYTDUntSld, dPrUntSld = ?dPrUntSld, dYTDCOGS = ?dYTDCOGS, dPriorCOGS = ?dPriorCOGS, lYTDNumTx = ?lYTDNumTx, lPrNumTx = ?lPrNumTx, lInvLocId = ?lInvLocId, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;

				default:
					throw new System.ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return returnVal;
		}

		#endregion

		#region WHERE methods

		/// <summary>
		/// Matches the row by key, and by audit columns that either are NULL or equal the previous
		/// stamp. The date is compared to the day and the time to the second. If the base clause is
		/// "X", the result is "(X) AND (lInventId = ?WhlInventId ...)"; an empty or null base
		/// clause yields the revision clause alone.
		/// </summary>
		protected override string GetWhereClause()
		{
			string returnVal = base.GetWhereClause();

			// Add our own stuff to that WHERE clause
			string whereRevision = "lInventId = ?WhlInventId AND lInvLocId = ?WhlInvLocId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if (returnVal == null || returnVal.Length == 0)
			{
				returnVal = whereRevision;
			}
			else
			{
				returnVal = String.Format("({0}) AND ({1})", returnVal, whereRevision);
			}

			return returnVal;
		}
		#endregion

		#region Singleton Pattern
		/// <summary>
		/// Created on first access to Instance and reused afterwards; the protected constructor
		/// keeps outside code from creating other instances.
		/// </summary>
		private static InvExtDLO s_DLO;
		public static InvExtDLO Instance
		{
			get
			{
				if (null == s_DLO) { s_DLO = new InvExtDLO(); }
				return s_DLO;
			}
		}
		#endregion

	}
	#endregion

}
