using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
namespace Sage.Simply.DataAccess
{
    public partial class GroupExpenseUDEAcctsDLO : SimplyDLO
    {
        /// <summary>
        /// The single instance is created lazily without a lock, so two threads reading Instance at
        /// the same moment can each build one.
        /// </summary>
        private static GroupExpenseUDEAcctsDLO s_DLO;


        protected GroupExpenseUDEAcctsDLO()
        {
        }

        public override string TableName
        {
            get
            {
                return "tGrpUDE";
            }
        }


        /// <summary>
        /// Returns the table's primary key.
        /// </summary>
        /// <remarks>
        /// If there is more than one primary key column use a comma to separate the columns.
        /// </remarks>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return  "lGrpExpId";
            }
        }


        /// <summary>
        /// Returns the revision columns.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // The empty string means this table has no revision columns to check on update.
                return "";
            }
        }


        public override EntityDHO CreateDHO()
        {
            return new GroupExpenseUDEAcctsDHO();
        }

        /// <summary>
        /// Gets the key for the current row of the reader.
        /// </summary>
        /// <param name="reader">The reader currently being iterated over in a select.</param>
        /// <returns>Returns the KeyInfo for this object's primary key.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Column 0 is read as the key, so every select must list lGrpExpId first; the final
            // argument is used as the fallback value for that read.
            int rexp = EntityDLO.GetInt32(reader, 0, 0);

            return new KeyInfo<int>(rexp);
        }

        #region Protected Overridden Methods

        /// <summary>
        /// Get the column name.
        /// </summary>
        /// <param name="value">Identifies the property column name to lookup.</param>
        /// <returns>Returns the column name.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // An enum value with no case here comes back as a null column name rather than an
            // exception.
            string columnName = null;
            GroupExpenseUDEAcctsProperty property = (GroupExpenseUDEAcctsProperty)value;
            switch (property)
            {
                case GroupExpenseUDEAcctsProperty.GrpExpId: columnName = "lGrpExpId"; break;
                case GroupExpenseUDEAcctsProperty.UDAEAcId: columnName = "lUDAEAcId"; break;
                case GroupExpenseUDEAcctsProperty.UDAEDpId: columnName = "lUDAEDpId"; break;
                case GroupExpenseUDEAcctsProperty.UDBEAcId: columnName = "lUDBEAcId"; break;
                case GroupExpenseUDEAcctsProperty.UDBEDpId: columnName = "lUDBEDpId"; break;
                case GroupExpenseUDEAcctsProperty.UDCEAcId: columnName = "lUDCEAcId"; break;
                case GroupExpenseUDEAcctsProperty.UDCEDpId: columnName = "lUDCEDpId"; break;
                case GroupExpenseUDEAcctsProperty.UDDEAcId: columnName = "lUDDEAcId"; break;
                case GroupExpenseUDEAcctsProperty.UDDEDpId: columnName = "lUDDEDpId"; break;
                case GroupExpenseUDEAcctsProperty.UDEEAcId: columnName = "lUDEEAcId"; break;
                case GroupExpenseUDEAcctsProperty.UDEEDpId: columnName = "lUDEEDpId"; break;
            }
            return columnName;
        }

        /// <summary>
        /// Create a parameter based on whether search is configured for sql and the property/column.
        /// </summary>
        /// <param name="command">The command to add the parameter to.</param>
        /// <param name="parameterName">The name of the parameter.</param>
        /// <param name="sortOrder">Property/column and sort order.</param>
        /// <param name="dho">The DHO of values.</param>
        /// <returns>An IDbDataParameter, or null if no parameter to add.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            GroupExpenseUDEAcctsDHO Dho = (GroupExpenseUDEAcctsDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();
            GroupExpenseUDEAcctsProperty property = (GroupExpenseUDEAcctsProperty)sortOrder.Property;
            switch (property)
            {
                case GroupExpenseUDEAcctsProperty.GrpExpId: parameter.Value = Dho.GrpExpId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDAEAcId: parameter.Value = Dho.UDAEAcId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDAEDpId: parameter.Value = Dho.UDAEDpId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDBEAcId: parameter.Value = Dho.UDBEAcId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDBEDpId: parameter.Value = Dho.UDBEDpId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDCEAcId: parameter.Value = Dho.UDCEAcId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDCEDpId: parameter.Value = Dho.UDCEDpId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDDEAcId: parameter.Value = Dho.UDDEAcId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDDEDpId: parameter.Value = Dho.UDDEDpId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDEEAcId: parameter.Value = Dho.UDEEAcId; parameter.DbType = DbType.Int32; break;
                case GroupExpenseUDEAcctsProperty.UDEEDpId: parameter.Value = Dho.UDEEDpId; parameter.DbType = DbType.Int32; break;
                // Unlike the column lookup, an unknown property throws, so callers never receive a
                // parameter without a value.
                default: throw new InvalidCastException("Unknown property given.");
            }
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }


        /// <summary>
        /// Determines the column(s) that correspond to the property group.
        /// </summary>
        /// <param name="key">The property group identifier.</param>
        /// <returns>The column names.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;
           
            // Only KeyInfo<int> is accepted; any other key type is logged and rejected, so lookups
            // with a composite key are not possible.
            if (key is KeyInfo<int>)
            {
                columnNames = new string[] {"lGrpExpId"};
            }
            else
            {
                Log.Error(LogCategory.Data, "Bad key type given for GroupExpenseUDEAccts");
                throw new ArgumentException("Unknown key type", "key");
            }

            return columnNames;
        }

        /// <summary>
        /// Fills a DHO object with data from a reader.
        /// </summary>
        /// <param name="groupNumber">The property group to load.</param>
        /// <param name="record">The reader.</param>
        /// <param name="baseDHO">The DHO to fill.</param>
        /// <param name="currentColumn">Returns the column number for the row that was not loaded.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its own columns first and advances currentColumn, so the
            // columns read here follow straight after them.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            GroupExpenseUDEAcctsDHO dho = (GroupExpenseUDEAcctsDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    // The order of these reads must match the column list in SelectFieldsForGroup;
                    // with eleven columns, currentColumn ends eleven places further on.
                    dho.GrpExpId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDAEAcId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDAEDpId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDBEAcId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDBEDpId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDCEAcId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDCEDpId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDDEAcId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDDEDpId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDEEAcId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UDEEDpId = EntityDLO.GetInt32(record, currentColumn++);
                    // Freshly loaded rows are marked unchanged, so the assignments above do not
                    // count as edits.
                    dho.IsUnchanged = true;
                    break;
                default:
                    {
                        throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
                    }
            }
        }

        /// <summary>
        /// Selects the fields for a group. Does not include "select" or "from".  This should
        /// contain the list of fields, including ones from the underlying tables that
        /// make up a view.
        /// </summary>
        /// <param name="groupNumber"></param>
        /// <returns>
        /// The fields for a group to include in the SQL.
        /// </returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string commandText = base.SelectFieldsForGroup(groupNumber);
            // The comma is added only when the base class supplied columns, which avoids a leading
            // comma in the select list.
            if (commandText != null && commandText.Length > 0)
            {
                commandText += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // Keep this order in step with FillDHOFromReader, because the values are read
                    // back by position and not by name.
                    commandText += "lGrpExpId, lUDAEAcId, lUDAEDpId, lUDBEAcId, lUDBEDpId, lUDCEAcId, lUDCEDpId, lUDDEAcId, lUDDEDpId, lUDEEAcId, lUDEEDpId";
                    break;
                default:
                    {
                        throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
                    }
            }
            return commandText;
        }

        /// <summary>
        /// Appends column names and parameter string for the insert operation.
        /// </summary>
        /// <param name="columnNames">The column names.</param>
        /// <param name="paramStr">The parameter string.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // Both builders get the separator together, so the column names and the "?"
            // placeholders stay paired one for one.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
           columnNames.Append("lGrpExpId, lUDAEAcId, lUDAEDpId, lUDBEAcId, lUDBEDpId, lUDCEAcId, lUDCEDpId, lUDDEAcId, lUDDEDpId, lUDEEAcId, lUDEEDpId");
           // Each placeholder name must match a name passed to AddParameter in
           // AddInsertCommandParametersForDHO.
           paramStr.Append("?lGrpExpId, ?lUDAEAcId, ?lUDAEDpId, ?lUDBEAcId, ?lUDBEDpId, ?lUDCEAcId, ?lUDCEDpId, ?lUDDEAcId, ?lUDDEDpId, ?lUDEEAcId, ?lUDEEDpId");
        }

        /// <summary>
        /// This method appends the default DB parameter values for all group properties.
        /// </summary>
        /// <param name="baseDHO">The DHO of values.</param>
        /// <param name="command">The command to work with.</param>
        /// <param name="dbOperation">The DB operation this command is being used within.</param>
        /// <param name="isReusingCmd">Whether the command is just being reused, and the names/types
        /// of the parameters are set already.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Every one of the eleven columns is written on insert, so an id left unset is stored
            // as zero.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            GroupExpenseUDEAcctsDHO dho = (GroupExpenseUDEAcctsDHO)baseDHO;
            EntityDLO.AddParameter(command, isReusingCmd, "?lGrpExpId", DbType.Int32, dho.GrpExpId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDAEAcId", DbType.Int32, dho.UDAEAcId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDAEDpId", DbType.Int32, dho.UDAEDpId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDBEAcId", DbType.Int32, dho.UDBEAcId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDBEDpId", DbType.Int32, dho.UDBEDpId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDCEAcId", DbType.Int32, dho.UDCEAcId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDCEDpId", DbType.Int32, dho.UDCEDpId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDDEAcId", DbType.Int32, dho.UDDEAcId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDDEDpId", DbType.Int32, dho.UDDEDpId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDEEAcId", DbType.Int32, dho.UDEEAcId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUDEEDpId", DbType.Int32, dho.UDEEDpId);
        }

        /// <summary>
        /// This method appends the default DB parameter values for all group properties.
        /// </summary>
        /// <param name="groupNumber">The property group to add to the parameter collection.</param>
        /// <param name="baseDHO">The DHO of values.</param>
        /// <param name="command">The command to work with.</param>
        /// <param name="dbOperation">The DB operation this command is being used within.</param>
        /// <param name="isReusingCmd">Whether the command is just being reused, and the names/types
        /// of the parameters are set already.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            GroupExpenseUDEAcctsDHO dho = (GroupExpenseUDEAcctsDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    // The key column is also in the SET list, so an update writes lGrpExpId again
                    // alongside the other ids.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lGrpExpId", DbType.Int32, dho.GrpExpId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDAEAcId", DbType.Int32, dho.UDAEAcId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDAEDpId", DbType.Int32, dho.UDAEDpId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDBEAcId", DbType.Int32, dho.UDBEAcId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDBEDpId", DbType.Int32, dho.UDBEDpId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDCEAcId", DbType.Int32, dho.UDCEAcId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDCEDpId", DbType.Int32, dho.UDCEDpId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDDEAcId", DbType.Int32, dho.UDDEAcId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDDEDpId", DbType.Int32, dho.UDDEDpId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDEEAcId", DbType.Int32, dho.UDEEAcId); 
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUDEEDpId", DbType.Int32, dho.UDEEDpId); 
                    break;
                default:
                    {
                        throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
                    }
            }
        }

        /// <summary>
        /// This method appends the default DB parameter values for all group properties.
        /// </summary>
        /// <param name="groupNumber">The property group to add to the parameter collection.</param>
        /// <param name="baseDHO">The DHO of values.</param>
        /// <param name="command">The command to work with.</param>
        /// <param name="dbOperation">The DB operation this command is being used within.</param>
        /// <param name="isReusingCmd">Whether the command is just being reused, and the names/types
        /// of the parameters are set already.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            GroupExpenseUDEAcctsDHO dho = (GroupExpenseUDEAcctsDHO)baseDHO;
            // The where parameter carries a separate "Wh" name so it does not collide with the
            // ?lGrpExpId value in the SET list. It holds the DHO's current GrpExpId, so a GrpExpId
            // changed before saving aims the update at the new id and not the stored row.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlGrpExpId", DbType.Int32, dho.GrpExpId);
        }

        /// <summary>
        /// Determines the update columns while taking into account which property group to load.
        /// </summary>
        /// <param name="groupNumber">The property group to load.</param>
        /// <returns>A comma-separated list of columns to update.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string commandText = base.GetUpdateColumnsForGroup(groupNumber);
            if (commandText != null && commandText.Length > 0)
            {
                commandText += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // Each "= ?name" here must have a parameter of the same name added in
                    // AddUpdateCommandParametersForDHO.
                    commandText += "lGrpExpId = ?lGrpExpId, lUDAEAcId = ?lUDAEAcId, lUDAEDpId = ?lUDAEDpId, lUDBEAcId = ?lUDBEAcId, lUDBEDpId = ?lUDBEDpId, lUDCEAcId = ?lUDCEAcId, lUDCEDpId = ?lUDCEDpId, lUDDEAcId = ?lUDDEAcId, lUDDEDpId = ?lUDDEDpId, lUDEEAcId = ?lUDEEAcId, lUDEEDpId = ?lUDEEDpId";
                    break;
                default:
                    {
                        throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
                    }
            }
            return commandText;
        }

        /// <summary>
        /// Appends the view's where clause.  This does not include the "where" keyword.
        /// </summary>
        /// <returns>
        /// Returns the view's where clause.
        /// </returns>
        protected override string GetWhereClause()
        {
            string currentWhereClause = base.GetWhereClause();
            // The ?WhlGrpExpId placeholder is filled by AddUpdateWhereParametersForDHO.
            string lookupTableList = "lGrpExpId = ?WhlGrpExpId";
            if (currentWhereClause == null || currentWhereClause.Length == 0)
            {
                currentWhereClause = lookupTableList;
            }
            else
            {
                // Both clauses are wrapped in parentheses so that an OR inside the base clause
                // cannot change how the AND binds.
                currentWhereClause = string.Format("({0}) AND ({1})", currentWhereClause, lookupTableList);
            }
            return currentWhereClause;
        }
        #endregion

        public static GroupExpenseUDEAcctsDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new GroupExpenseUDEAcctsDLO();
                }
                return s_DLO;
            }
        }
    }
}
