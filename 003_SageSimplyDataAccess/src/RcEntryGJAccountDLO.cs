/*
 * Maps rows of table tRCGenL to RcEntryGJAccountDHO objects keyed by the pair lRCGenId and
 * nLineNum, by overriding the SimplyDLO hooks that build select, insert, update and where SQL and
 * their parameters. The SQL-building overrides call the base first and then append this table's
 * part, so base columns always come first and the ordinal reads in FillDHOFromReader must follow
 * the order in SelectFieldsForGroup. The group-based methods handle only group 0 and throw
 * ApplicationException for any other. ResolveParentRelationships links a line to its journal by
 * copying the parent's ID into RCGenId, and DeleteForParent removes all lines of one parent in a
 * single statement.
 */
#region Namespaces

using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;

#endregion

namespace Sage.Simply.DataAccess
{
    public class RcEntryGJAccountDLO : SimplyDLO
    {
        #region Instance

        /// <summary>
        /// Built on first access and reused after that; the constructor is protected, so other code
        /// reaches the DLO through this property.
        /// </summary>
        public static RcEntryGJAccountDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new RcEntryGJAccountDLO();
                }
                return s_DLO;
            }
        }
        private static RcEntryGJAccountDLO s_DLO;

        #endregion

        #region Constructor(s)

        protected RcEntryGJAccountDLO()
        {
        }

        #endregion

		public override string TableName
		{
			get { return "tRCGenL"; }
		}
		public override string PrimaryKeyColumnNames
		{
			get { return "lRCGenId, nLineNum"; }
		}
		public override string RevisionColumnNames
		{
			get { return ""; }
		}
        
        public override EntityDHO CreateDHO()
        {
            return new RcEntryGJAccountDHO();
        }

        /// <summary>
        /// Reads ordinals 0 and 1, so the reader must return lRCGenId and nLineNum as its first two
        /// columns, with 0 passed as the default for each. For example, a row starting with 42 and
        /// 3 gives an RCGenLKey of 42 and 3.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int RCGenId = GetInt32(reader, 0, 0);
			short LineNum = GetInt16(reader, 1, 0);
            
            return new KeyInfo<KeyInfoWrapper.RCGenLKey>(new KeyInfoWrapper.RCGenLKey(RCGenId, LineNum));
        }

        /// <summary>
        /// Any property not listed here yields null, whereas AppendValueParameter throws for an
        /// unknown property.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            RcEntryGJAccountProperty prop = (RcEntryGJAccountProperty)value;
            switch (prop)
            {
                case RcEntryGJAccountProperty.RCGenId:
                    columnName = "lRCGenId";
                    break;
                case RcEntryGJAccountProperty.LineNum:
                    columnName = "nLineNum";
                    break;
                case RcEntryGJAccountProperty.AcctId:
                    columnName = "lAcctId";
                    break;
                case RcEntryGJAccountProperty.Amt:
                    columnName = "dAmt";
                    break;
                case RcEntryGJAccountProperty.Comment:
                    columnName = "szComment";
                    break;
                case RcEntryGJAccountProperty.AcctDptId:
                    columnName = "lAcctDptId";
                    break;
            }
            return columnName;
        }

        /// <summary>
        /// Creates one parameter for the property in sortOrder, taking its value and DbType from
        /// the DHO, names it parameterName, adds it to the command and returns it.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            RcEntryGJAccountDHO rcEntryGJAccount = (RcEntryGJAccountDHO)dho;
            IDbDataParameter parm = command.CreateParameter();
            RcEntryGJAccountProperty prop = (RcEntryGJAccountProperty)sortOrder.Property;
            switch (prop)
            {
                case RcEntryGJAccountProperty.RCGenId:
                    parm.Value = rcEntryGJAccount.RCGenId;
                    parm.DbType = DbType.Int32;
                    break;
                case RcEntryGJAccountProperty.LineNum:
                    parm.Value = rcEntryGJAccount.LineNum;
                    parm.DbType = DbType.Int16;
                    break;
                case RcEntryGJAccountProperty.AcctId:
                    parm.Value = rcEntryGJAccount.AcctId;
                    parm.DbType = DbType.Int32;
                    break;
                case RcEntryGJAccountProperty.Amt:
                    parm.Value = rcEntryGJAccount.Amt;
                    parm.DbType = DbType.Double;
                    break;
                case RcEntryGJAccountProperty.Comment:
                    parm.Value = rcEntryGJAccount.Comment;
                    parm.DbType = DbType.String;
                    // Size follows the current text length, so Comment must not be null at this
                    // point or reading Length throws.
                    parm.Size = rcEntryGJAccount.Comment.Length;
                    break;
                case RcEntryGJAccountProperty.AcctDptId:
                    parm.Value = rcEntryGJAccount.AcctDptId;
                    parm.DbType = DbType.Int32;
                    break;
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            parm.ParameterName = parameterName;
            command.Parameters.Add(parm);
            return parm;
        }

        /// <summary>
        /// Only the composite RCGenLKey is accepted, and it maps to the two primary key columns in
        /// key order; any other key type is logged and rejected with ArgumentException.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyColumns = null;
            if (key is KeyInfo<KeyInfoWrapper.RCGenLKey>)
            {
                keyColumns = new string[]
                {
                    "lRCGenId", 
					"nLineNum"                    
                };
            }
            else
            {
                Log.Error(LogCategory.DataAccess, "Bad key type given for RcEntryGJAccount");
                throw new ArgumentException("Unknown key type", "key");
            }
            return keyColumns;
        }
        
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base reads its own columns first and advances currentColumn, so the reads below
            // start just after them.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            RcEntryGJAccountDHO rcEntryGJAccountDHO = (RcEntryGJAccountDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Each read takes the next ordinal, in the same order as the group 0 list in
                    // SelectFieldsForGroup. A null Comment becomes String.Empty, and the numeric
                    // columns fall back to 0.
                    rcEntryGJAccountDHO.RCGenId = GetInt32(record, currentColumn++, 0);
					rcEntryGJAccountDHO.LineNum = GetInt16(record, currentColumn++, 0);
					rcEntryGJAccountDHO.AcctId = GetInt32(record, currentColumn++, 0);
					rcEntryGJAccountDHO.Amt = GetDouble(record, currentColumn++, 0);
					rcEntryGJAccountDHO.Comment = GetString(record, currentColumn++, String.Empty);
					rcEntryGJAccountDHO.AcctDptId = GetInt32(record, currentColumn++, 0);
                    // Set after all the setters have run, so the freshly loaded object counts as
                    // matching its row.
                    rcEntryGJAccountDHO.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", 
                        groupNumber.ToString(), GetType().Name));
            }
        }

        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string selectFields = base.SelectFieldsForGroup(groupNumber);
            // The comma is added only when the base returned fields, so an empty base result
            // leaves just this table's list.
            if ((selectFields != null) && (selectFields.Length > 0))
            {
                selectFields += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    selectFields += "lRCGenId, nLineNum, lAcctId, dAmt, szComment, lAcctDptId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
            return selectFields;
        }
        
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // The names and their ?-prefixed placeholders are appended in the same order. The
            // placeholder names must match those bound in AddInsertCommandParametersForDHO.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lRCGenId, nLineNum, lAcctId, dAmt, szComment, lAcctDptId");
            paramStr.Append("?lRCGenId, ?nLineNum, ?lAcctId, ?dAmt, ?szComment, ?lAcctDptId");
        }

        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            RcEntryGJAccountDHO rcEntryGJAccountDHO = (RcEntryGJAccountDHO)baseDHO;

            // The names and types match the placeholders written by GetInsertColumns, one
            // parameter per inserted column.
            AddParameter(command, isReusingCmd, "?lRCGenId", DbType.Int32, rcEntryGJAccountDHO.RCGenId);
			AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, rcEntryGJAccountDHO.LineNum);
			AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, rcEntryGJAccountDHO.AcctId);
			AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, rcEntryGJAccountDHO.Amt);
			AddParameter(command, isReusingCmd, "?szComment", DbType.String, rcEntryGJAccountDHO.Comment);
			AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, rcEntryGJAccountDHO.AcctDptId);
        }

        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            RcEntryGJAccountDHO rcEntryGJAccountDHO = (RcEntryGJAccountDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Group 0 sets every column, including both key columns, from the DHO's
                    // current values. The row to update is chosen by the separate ?Wh parameters.
                    AddParameter(command, isReusingCmd, "?lRCGenId", DbType.Int32, rcEntryGJAccountDHO.RCGenId);
					AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, rcEntryGJAccountDHO.LineNum);
					AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, rcEntryGJAccountDHO.AcctId);
					AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, rcEntryGJAccountDHO.Amt);
					AddParameter(command, isReusingCmd, "?szComment", DbType.String, rcEntryGJAccountDHO.Comment);
					AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, rcEntryGJAccountDHO.AcctDptId);
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            RcEntryGJAccountDHO rcEntryGJAccountDHO = (RcEntryGJAccountDHO)baseDHO;

            // The Wh prefix keeps these key values apart from the ?lRCGenId and ?nLineNum
            // parameters that carry the new column values. These names must match GetWhereClause.
            AddParameter(command, isReusingCmd, "?WhlRCGenId", DbType.Int32, rcEntryGJAccountDHO.RCGenId);
            AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, rcEntryGJAccountDHO.LineNum);
        }
        
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columnNames = base.GetUpdateColumnsForGroup(groupNumber);
            if ((columnNames != null) && (columnNames.Length > 0))
            {
                columnNames += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // The placeholders here must match the parameter names added in
                    // AddUpdateCommandParametersForDHO for group 0.
                    columnNames += "lRCGenId = ?lRCGenId, nLineNum = ?nLineNum, lAcctId = ?lAcctId, dAmt = ?dAmt, szComment = ?szComment, lAcctDptId = ?lAcctDptId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
            
            return columnNames;
        }

        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            string localWhereClause = "lRCGenId = ?WhlRCGenId AND nLineNum = ?WhnLineNum";

            // For example, if the base returns a = 1, the result is (a = 1) AND (lRCGenId =
            // ?WhlRCGenId AND nLineNum = ?WhnLineNum). If the base returns null or an empty
            // string, the local clause is used alone.
            if ((whereClause == null) || (whereClause.Length == 0))
            {
                whereClause = localWhereClause;
            }
            else
            {
                whereClause = String.Format("({0}) AND ({1})", whereClause, localWhereClause);
            }
            return whereClause;
        }

		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			RcEntryGJAccountDHO rcEntryGJAccount = (RcEntryGJAccountDHO)child;
			
			// A line under an RcEntryGJDHO takes that parent's ID as its RCGenId. Any other parent
			// type is passed to the base.
			if (parent is RcEntryGJDHO)
			{
			    RcEntryGJDHO parentRcEntryGJ = (RcEntryGJDHO)parent;
			    rcEntryGJAccount.RCGenId = parentRcEntryGJ.ID;
            }
            else
            {
                base.ResolveParentRelationships(parent, child);
            }
		}

		/// <summary>
		/// Removes every tRCGenL row whose lRCGenId equals the parent's ID in one statement and
		/// returns the count reported by ExecuteNonQuery. It does not load or track the deleted
		/// DHOs.
		/// </summary>
		public int DeleteForParent(RcEntryGJDHO parentDHO, DbOperationContext dbOperation)
		{
			int rowsDeleted;
			
            // The message is built only when debug logging and the DataAccess category are both
            // enabled.
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
                Log.DebugFormat(LogCategory.DataAccess, "Deleting rcEntryGJAccounts for RcEntryGJ = {0}", parentDHO.Key.ToString());

			rowsDeleted = 0;
			IDbCommand command = dbOperation.CreateCommand();
			try
			{
				command.CommandType = System.Data.CommandType.Text;
				int RCGenId = parentDHO.ID;
				AddParameter(command, false, "?RCGenId", DbType.Int32, RCGenId);
				
				// The table name comes from TableName inside backquotes, and the ID is bound as
				// ?RCGenId rather than written into the text.
				command.CommandText = String.Format("DELETE FROM `{0}` WHERE lRCGenId=?RCGenId", TableName);
				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SQL))
                    Log.DebugFormat(LogCategory.SQL, "Deleting rcEntryGJAccounts: {0}", Helpers.DumpCommandAndParameters(command));
				rowsDeleted = command.ExecuteNonQuery();
			}
			finally
			{
				// Runs even when ExecuteNonQuery throws, so the command is disposed on every path.
				// In that case the exception propagates and no count is returned.
				if (command != null)
				{
					command.Dispose();
				}
			}
			
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
                Log.DebugFormat(LogCategory.DataAccess, "Deleted {0} rcEntryGJAccounts.", rowsDeleted.ToString());
            
			return rowsDeleted;
		}
	}
}
