/*
 * Maps InvLotDHO objects to rows of the tInvLot table: it supplies column names, the SELECT list,
 * INSERT and UPDATE fragments, parameter binding and reading rows back into objects. The base
 * class's columns always come first, and this class appends its own 17 columns after them. The
 * column order in SelectFieldsForGroup must match the read order in FillDHOFromReader. Column
 * group 0 is the only one handled; any other group throws. Updates check concurrency: the SET list
 * writes the current AuditStamp values, while the WHERE clause matches the row by lId and by the
 * PrevAuditStamp values bound under Wh-prefixed names. One shared instance is reached through
 * Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	public class InvLotDLO : SimplyDLO
	{
		/// <summary>
		/// Created on the first read of Instance and reused after that.
		/// </summary>
		private static InvLotDLO s_DLO;
		/// <summary>
		/// Protected, so code outside the class hierarchy gets the object through Instance rather
		/// than by new.
		/// </summary>
		protected InvLotDLO()
		{
		}
		public override bool HasAuditStamp { get { return true; } }
		public override string TableName { get { return "tInvLot"; } }
		public override string PrimaryKeyColumnNames { get { return "lId"; } }
        /// <summary>
        /// The same four audit-stamp columns that GetWhereClause compares against the previous
        /// stamp.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }
		public override EntityDHO CreateDHO( )
		{
			return new InvLotDHO();
		}
		/// <summary>
		/// Reads column index 0 as Int32 and wraps it in KeyInfo&lt;int&gt;. This is the only key
		/// type that LookupKeyColumnNames accepts. It assumes lId is the first column of the
		/// reader.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int id = EntityDLO.GetInt32(reader, 0, 0);
			return new KeyInfo<int>(id);
		}
		/// <summary>
		/// The cast throws InvalidCastException if any other EntityDHO type is passed.
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			InvLotDHO concreteDHO = (InvLotDHO) dho;
			concreteDHO.Id = nextID;
		}
		/// <summary>
		/// There is no default case, so any property not listed returns null rather than throwing.
		/// For example, InvLotProperty.Qty gives "dQty".
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string result = null;
			InvLotProperty property = (InvLotProperty) value;
			switch(property)
			{
				case InvLotProperty.Id:
					result = "lId";
					break;
				case InvLotProperty.InventId:
					result = "lInventId";
					break;
				case InvLotProperty.InvLocId:
					result = "lInvLocId";
					break;
				case InvLotProperty.OrigQty:
					result = "dOrigQty";
					break;
				case InvLotProperty.Qty:
					result = "dQty";
					break;
				case InvLotProperty.Value:
					result = "dValue";
					break;
				case InvLotProperty.UnitCost:
					result = "dUnitCost";
					break;
				case InvLotProperty.EntDate:
					result = "dtEntDate";
					break;
				case InvLotProperty.ITJour:
					result = "nITJour";
					break;
				case InvLotProperty.OrigITId:
					result = "lOrigITId";
					break;
				case InvLotProperty.JourNum:
					result = "lJourNum";
					break;
				case InvLotProperty.Source:
					result = "szSource";
					break;
				case InvLotProperty.TrfLoc:
					result = "bTrfLoc";
					break;
				case InvLotProperty.AuditStamp_Date:
					result = "dtASDate";
					break;
				case InvLotProperty.AuditStamp_Time:
					result = "tmASTime";
					break;
				case InvLotProperty.AuditStamp_UserId:
					result = "sASUserId";
					break;
				case InvLotProperty.AuditStamp_OrgId:
					result = "sASOrgId";
					break;
			}
			return result;
		}
		/// <summary>
		/// Creates one parameter for the property named in sortOrder and takes its value from the
		/// DHO. String cases set Size to the value's current length. With Source "ABC", Size is 3,
		/// and a null Source throws NullReferenceException at the Length read. An unlisted property
		/// throws InvalidCastException before anything is added to the command.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			InvLotDHO concreteDHO = (InvLotDHO)dho;
			IDbDataParameter parameter = command.CreateParameter();
            switch ((InvLotProperty)sortOrder.Property)
			{
				case InvLotProperty.Id:
					parameter.Value = concreteDHO.Id;
					parameter.DbType = DbType.Int32;
					break;
				case InvLotProperty.InventId:
					parameter.Value = concreteDHO.InventId;
					parameter.DbType = DbType.Int32;
					break;
				case InvLotProperty.InvLocId:
					parameter.Value = concreteDHO.InvLocId;
					parameter.DbType = DbType.Int32;
					break;
				case InvLotProperty.OrigQty:
					parameter.Value = concreteDHO.OrigQty;
					parameter.DbType = DbType.Double;
					break;
				case InvLotProperty.Qty:
					parameter.Value = concreteDHO.Qty;
					parameter.DbType = DbType.Double;
					break;
				case InvLotProperty.Value:
					parameter.Value = concreteDHO.Value;
					parameter.DbType = DbType.Double;
					break;
				case InvLotProperty.UnitCost:
					parameter.Value = concreteDHO.UnitCost;
					parameter.DbType = DbType.Double;
					break;
				case InvLotProperty.EntDate:
					parameter.Value = concreteDHO.EntDate;
					parameter.DbType = DbType.DateTime;
					break;
				case InvLotProperty.ITJour:
					parameter.Value = concreteDHO.ITJour;
					parameter.DbType = DbType.Int16;
					break;
				case InvLotProperty.OrigITId:
					parameter.Value = concreteDHO.OrigITId;
					parameter.DbType = DbType.Int32;
					break;
				case InvLotProperty.JourNum:
					parameter.Value = concreteDHO.JourNum;
					parameter.DbType = DbType.Int32;
					break;
				case InvLotProperty.Source:
					parameter.Value = concreteDHO.Source;
					parameter.DbType = DbType.String;
					parameter.Size = concreteDHO.Source.Length;
					break;
				case InvLotProperty.TrfLoc: // this is a byte field and changed to boolean
					parameter.Value = concreteDHO.TrfLoc;
					parameter.DbType = DbType.Byte;
					break;
				case InvLotProperty.AuditStamp_Date:
					parameter.Value = concreteDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				case InvLotProperty.AuditStamp_Time:
					parameter.Value = concreteDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				case InvLotProperty.AuditStamp_UserId:
					parameter.Value = concreteDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					parameter.Size = concreteDHO.AuditStamp.UserId.Length;
					break;
				case InvLotProperty.AuditStamp_OrgId:
					parameter.Value = concreteDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = concreteDHO.AuditStamp.OrgId.Length;
					break;
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			// The name is assigned and the parameter added only after the switch succeeds, so a
			// failed lookup leaves the command's parameter list untouched.
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);	
			return parameter;
		}
		/// <summary>
		/// Only an int key maps to a column, and that column is lId. Any other key type is logged
		/// and rejected with ArgumentException.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNameArray = null;
			if (key is KeyInfo<int>)
			{
				columnNameArray = new string[] { "lId" };
			}
			else
			{
				Log.Error(LogCategory.Database, "Bad key type given for InvLot");
				throw new ArgumentException("Unknown key type", "key");
			}
			return columnNameArray;
		}
		/// <summary>
		/// The base fills its own fields first and advances currentColumn past them. This method
		/// then reads 17 columns in exactly the order SelectFieldsForGroup lists them. For example,
		/// if the base reads no columns, currentColumn goes from 0 to 17.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			InvLotDHO dho = (InvLotDHO) baseDHO;
			switch (groupNumber)
			{
				case 0:
					dho.Id = EntityDLO.GetInt32(record, currentColumn++, 0); 
					dho.InventId = EntityDLO.GetInt32(record, currentColumn++, 0); 
					dho.InvLocId = EntityDLO.GetInt32(record, currentColumn++, 0); 
					dho.OrigQty = EntityDLO.GetDouble(record, currentColumn++, 0); 
					dho.Qty = EntityDLO.GetDouble(record, currentColumn++, 0); 
					dho.Value = EntityDLO.GetDouble(record, currentColumn++, 0); 
					dho.UnitCost = EntityDLO.GetDouble(record, currentColumn++, 0); 
					// The entry date and both audit-stamp date parts are read as nullable, with no
					// fallback value.
					dho.EntDate = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.ITJour = EntityDLO.GetInt16(record, currentColumn++, 0); 
					dho.OrigITId = EntityDLO.GetInt32(record, currentColumn++, 0); 
					dho.JourNum = EntityDLO.GetInt32(record, currentColumn++, 0); 
					dho.Source = EntityDLO.GetString(record, currentColumn++, String.Empty); 
					// The bTrfLoc column goes through GetBooleanByte, matching the DbType.Byte
					// used when the value is written back.
					dho.TrfLoc = EntityDLO.GetBooleanByte(record, currentColumn++, false); 
					dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, String.Empty);
					dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, String.Empty);
					// Set only after every field has been filled, so an object just loaded from a
					// row reports itself unchanged.
					dho.IsUnchanged = true;
					break;
				// Any group other than 0 is rejected here, as it is in the SELECT, UPDATE and
				// parameter methods.
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
		}
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base column list is joined with ", " only when it is non-empty. This avoids a
			// leading comma when the base adds nothing.
			string columnNames = base.SelectFieldsForGroup(groupNumber);
			if (columnNames != null && columnNames.Length > 0)
				columnNames += ", ";
			switch (groupNumber)
			{
				case 0:
					// The embedded line break and spaces are just whitespace inside the SQL text.
					// The order here is the contract that FillDHOFromReader reads by.
					columnNames += "lId, lInventId, lInvLocId, dOrigQty, dQty, dValue, dUnitCost, dtEntDate, nITJour, lOrigITId, lJourNum, \r\n                        szSource, bTrfLoc, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}						
			return columnNames;
		}		
		/// <summary>
		/// The column names and ?-prefixed placeholders are appended in the same order. Each
		/// placeholder name must equal a name bound in AddInsertCommandParametersForDHO.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{            
			base.GetInsertColumns(columnNames, paramStr);
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lId, lInventId, lInvLocId, dOrigQty, dQty, dValue, dUnitCost, dtEntDate, nITJour, lOrigITId, lJourNum, szSource, bTrfLoc, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lId, ?lInventId, ?lInvLocId, ?dOrigQty, ?dQty, ?dValue, ?dUnitCost, ?dtEntDate, ?nITJour, ?lOrigITId, ?lJourNum, ?szSource, ?bTrfLoc, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			InvLotDHO dho = (InvLotDHO)baseDHO;
			// Called before any audit-stamp value is bound, so the parameters below carry the
			// stamp as it stands after this call.
			dho.AuditStamp.PreIncrement();
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.Id);
            AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
            AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId);
            AddParameter(command, isReusingCmd, "?dOrigQty", DbType.Double, dho.OrigQty);
            AddParameter(command, isReusingCmd, "?dQty", DbType.Double, dho.Qty);
            AddParameter(command, isReusingCmd, "?dValue", DbType.Double, dho.Value);
            AddParameter(command, isReusingCmd, "?dUnitCost", DbType.Double, dho.UnitCost);
            AddParameter(command, isReusingCmd, "?dtEntDate", DbType.DateTime, dho.EntDate);
            AddParameter(command, isReusingCmd, "?nITJour", DbType.Int16, dho.ITJour);
            AddParameter(command, isReusingCmd, "?lOrigITId", DbType.Int32, dho.OrigITId);
            AddParameter(command, isReusingCmd, "?lJourNum", DbType.Int32, dho.JourNum);
            AddParameter(command, isReusingCmd, "?szSource", DbType.String, dho.Source);
            AddParameter(command, isReusingCmd, "?bTrfLoc", DbType.Byte, dho.TrfLoc);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
		}
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvLotDHO dho = (InvLotDHO)baseDHO;
			// Called only for group 0. Any other group gets no call and then throws in the switch
			// below.
			if (groupNumber == 0)
			{
				dho.AuditStamp.PreIncrement();
			}
			switch (groupNumber)
			{
				case 0:
					AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.Id);
					AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
					AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId);
					AddParameter(command, isReusingCmd, "?dOrigQty", DbType.Double, dho.OrigQty);
					AddParameter(command, isReusingCmd, "?dQty", DbType.Double, dho.Qty);
					AddParameter(command, isReusingCmd, "?dValue", DbType.Double, dho.Value);
					AddParameter(command, isReusingCmd, "?dUnitCost", DbType.Double, dho.UnitCost);
					AddParameter(command, isReusingCmd, "?dtEntDate", DbType.DateTime, dho.EntDate);
					AddParameter(command, isReusingCmd, "?nITJour", DbType.Int16, dho.ITJour);
					AddParameter(command, isReusingCmd, "?lOrigITId", DbType.Int32, dho.OrigITId);
					AddParameter(command, isReusingCmd, "?lJourNum", DbType.Int32, dho.JourNum);
					AddParameter(command, isReusingCmd, "?szSource", DbType.String, dho.Source);
					AddParameter(command, isReusingCmd, "?bTrfLoc", DbType.Byte, dho.TrfLoc);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
		}
		/// <summary>
		/// Binds the row id and the PrevAuditStamp fields to the Wh-prefixed names used by
		/// GetWhereClause. These are kept apart from the new AuditStamp values that the SET list
		/// binds under the plain names.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvLotDHO dho = (InvLotDHO) baseDHO;

            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.Id);
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}
		/// <summary>
		/// lId is also in the SET list, written back with its bound value. The row itself is found
		/// through ?WhlId in the WHERE clause.
		/// </summary>
		protected override String GetUpdateColumnsForGroup(int groupNumber)
		{
			string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
			if (updateColumns != null && updateColumns.Length > 0)
				updateColumns += ", ";			
			switch (groupNumber)
			{
				case 0:
					updateColumns += "lId = ?lId, lInventId = ?lInventId, lInvLocId = ?lInvLocId, dOrigQty = ?dOrigQty, dQty = ?dQty, dValue = ?dValue, dUnitCost = ?dUnitCost, dtEntDate = ?dtEntDate, nITJour = ?nITJour, lOrigITId = ?lOrigITId, lJourNum = ?lJourNum, szSource = ?szSource, bTrfLoc = ?bTrfLoc, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));		
			}
			return updateColumns;
		}
		/// <summary>
		/// Each audit column passes when the stored value is NULL or matches the previous stamp.
		/// The date is compared to the day and the time to the second, by TIMESTAMPDIFF returning
		/// 0. If the stored stamp differs, no row matches and the UPDATE changes nothing.
		/// </summary>
		protected override String GetWhereClause()
		{
			string whereClause = base.GetWhereClause();		
			const string whereForSubclasses =
				"lId = ?WhlId AND " +
				"(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
				"(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
			    "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
			    "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			
			// With an empty base clause, the result is just this clause. With a base clause X, it
			// becomes "(X) AND (lId = ?WhlId AND ...)".
			if (whereClause == null || whereClause.Length == 0)
				whereClause = whereForSubclasses;
			else
				whereClause = string.Format("({0}) AND ({1})",
					whereClause, whereForSubclasses);
			return whereClause;
		}
		/// <summary>
		/// Lazily creates the single shared instance on first access and returns the same object
		/// afterwards.
		/// </summary>
		public static InvLotDLO Instance
		{
			get
			{
				if (s_DLO == null)
					s_DLO = new InvLotDLO();
				return s_DLO;
				}
		}
	}
}
