namespace Sage.Simply.DataAccess
{
    using System;
    using System.Data;
    using System.Text;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataTypes.PropertyEnums;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// Data layer object for InventByLocation
    /// </summary>    
    public class InventByLocationDLO : SimplyDLO
    {
    #region Data Members

        /// <summary>
        /// The shared DLO used to work with EntityDHO.
        /// </summary>
        private static InventByLocationDLO s_DLO = null;

    #endregion

    #region Constructors and Destructors

        /// <summary>
        /// Don't allow anyone to create an instance of this class
        /// </summary>
        protected InventByLocationDLO()
        { }

    #endregion
    
    #region Overrides
        /// <summary>
        /// Returns true if the DLO has the ability to track the audit stamp for the 
        /// table that it is DLO for.
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                // Always true, so every insert and update on this table carries the audit-stamp
                // columns and the where clause below matches the prior stamp.
                return true;
            }
        }
        /// <summary>
        /// Gets the table name.
        /// Most derived classes should override this property to provide the
        /// table name for their DHO.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tInvByLn";
            }
        }
        
        /// <summary>
        /// Gets the names (comma delimited) of the primary key columns in the table. If there are
        /// multiple primary key columns they must be given in the order that they are to be used for sorting.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                // The order here is the sort order and must match the reader positions used by
                // GetKeyFromReader: lInventId at column 0, lInvLocId at column 1.
                return "lInventId, lInvLocId";
            }
        }

        /// <summary>
        /// Gets a string containing a comma delimited list of the columns that comprise the revision columns,
        /// if any.
        /// </summary>
        public override string RevisionColumnNames
        {
            get 
            { 
                // These four columns are written on every insert and update and compared in the
                // where clause, so they must stay in step with GetWhereClause.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }
        
        ///<summary>
        ///Gets a new DHO of the appropriate type created for the database system.
        ///</summary>
        public override EntityDHO CreateDHO()
        {
            return new InventByLocationDHO();
        }

        ///<summary>
        ///Gets the key from the current record of the data reader.
        ///</summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the key by position, so the select that feeds this reader must put lInventId
            // first and lInvLocId second; a null column yields 0.
            int lInventId = EntityDLO.GetInt32(reader, 0, 0 );
            int lInvLocId = EntityDLO.GetInt32(reader, 1, 0 );
            
            // The key type built here must be the same one LookupKeyColumnNames tests for, or
            // lookups by this key throw.
            return new KeyInfo<InvByLnKey>( new InvByLnKey(lInventId, lInvLocId) );
        }
        
        /// <summary>
        /// Given the Enum value that represents some property of the DHO, get the appropriate column name
        /// so that it can be used to build the SQL queries.  This needs to be a description of the proerty
        /// and does not need to be the actual column name.  It can even be the name of a calculation
        /// represented by some SQL, although this might not always work for a custom select.
        /// </summary>
        /// <param name="value">The enum value that represents a DHO property.</param>
        /// <returns>The name of the column that holds the data for that field in the database.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any enum value not listed, so callers get null rather than an
            // exception for an unmapped property.
            string retVal = null;
            
            // The cast assumes the caller passes an InventByLocationProperty; another enum type is
            // converted by its numeric value.
            InventByLocationProperty colEnum = (InventByLocationProperty)value;
            switch(colEnum)
            {
                case InventByLocationProperty.InventId:
                    retVal = "lInventId";
                    break;
                
                case InventByLocationProperty.InvLocId:
                    retVal = "lInvLocId";
                    break;
                
                case InventByLocationProperty.InStock:
                    retVal = "dInStock";
                    break;
                
                case InventByLocationProperty.CostStk:
                    retVal = "dCostStk";
                    break;
                
                case InventByLocationProperty.OrderPt:
                    retVal = "dOrderPt";
                    break;
                
                case InventByLocationProperty.LastCost:
                    retVal = "dLastCost";
                    break;
                
                case InventByLocationProperty.QtyOnOrd:
                    retVal = "dQtyOnOrd";
                    break;
                
                case InventByLocationProperty.LastPPrce:
                    retVal = "dLastPPrce";
                    break;
                
                case InventByLocationProperty.QOnSalOrd:
                    retVal = "dQOnSalOrd";
                    break;
                
                case InventByLocationProperty.HInStock:
                    retVal = "dHInStock";
                    break;
                
                case InventByLocationProperty.HCostStk:
                    retVal = "dHCostStk";
                    break;

                case InventByLocationProperty.Date:
                    retVal = "dtASDate";
                    break;

                case InventByLocationProperty.Time:
                    retVal = "tmASTime";
                    break;

                case InventByLocationProperty.UserId:
                    retVal = "sASUserId";
                    break;

                case InventByLocationProperty.OrgId:
                    retVal = "sASOrgId";
                    break;
            }

            // Date, Time, UserId and OrgId map onto the audit-stamp columns, so sorting or
            // filtering on them uses the revision columns directly.
            return retVal;
        }
        
        /// <summary>
        /// A helper function that should be called when building a command, that adds the appropriately 
        /// named parameter as the Value field of an IDbDataParameter.  This call should also add the 
        /// return parameter to the IDbCommmand.
        /// </summary>
        /// <param name="command">Command object holding the parameters.</param>
        /// <param name="parameterName">Name of the parameter being added.</param>
        /// <param name="sortOrder">SortOrder specification that contains property value to add.</param>
        /// <param name="dho">The object that is receiving the value.</param>
        /// <returns>The IDbDataParameter that was added to the command.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command,
                string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast throws InvalidCastException if the DHO is not an InventByLocationDHO.
            InventByLocationDHO theDHO = (InventByLocationDHO)dho;
            IDbDataParameter param = command.CreateParameter();
            
            InventByLocationProperty colEnum = (InventByLocationProperty)sortOrder.Property;
            switch(colEnum)
            {
                case InventByLocationProperty.InventId:
                    param.Value = theDHO.InventId;
                    param.DbType = DbType.Int32;
                    break;
                
                case InventByLocationProperty.InvLocId:
                    param.Value = theDHO.InvLocId;
                    param.DbType = DbType.Int32;
                    break;
                
                case InventByLocationProperty.InStock:
                    param.Value = theDHO.InStock;
                    param.DbType = DbType.Double;
                    break;
                
                case InventByLocationProperty.CostStk:
                    param.Value = theDHO.CostStk;
                    param.DbType = DbType.Double;
                    break;
                
                case InventByLocationProperty.OrderPt:
                    param.Value = theDHO.OrderPt;
                    param.DbType = DbType.Double;
                    break;
                
                case InventByLocationProperty.LastCost:
                    param.Value = theDHO.LastCost;
                    param.DbType = DbType.Double;
                    break;
                
                case InventByLocationProperty.QtyOnOrd:
                    param.Value = theDHO.QtyOnOrd;
                    param.DbType = DbType.Double;
                    break;
                
                case InventByLocationProperty.LastPPrce:
                    param.Value = theDHO.LastPPrce;
                    param.DbType = DbType.Double;
                    break;
                
                case InventByLocationProperty.QOnSalOrd:
                    param.Value = theDHO.QOnSalOrd;
                    param.DbType = DbType.Double;
                    break;
                
                case InventByLocationProperty.HInStock:
                    param.Value = theDHO.HInStock;
                    param.DbType = DbType.Double;
                    break;
                
                case InventByLocationProperty.HCostStk:
                    param.Value = theDHO.HCostStk;
                    param.DbType = DbType.Double;
                    break;

                case InventByLocationProperty.Date:
                    // Audit-stamp values come from the DHO's stamp, not from separate properties
                    // on the DHO.
                    param.Value = theDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;

                case InventByLocationProperty.Time:
                    param.Value = theDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;

                case InventByLocationProperty.UserId:
                    param.Value = theDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Size is taken from the current string length, so a null UserId throws here
                    // before the parameter is added.
                    param.Size = theDHO.AuditStamp.UserId.Length;
                    break;

                case InventByLocationProperty.OrgId:
                    param.Value = theDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    // Same rule as UserId: a null OrgId throws a NullReferenceException when
                    // reading Length.
                    param.Size = theDHO.AuditStamp.OrgId.Length;
                    break;

                 default:
                    // Unlike ColumnNameFromEnum, an unmapped property here is an error rather than
                    // a null result.
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is set after the switch so a failed lookup never adds a half-built
            // parameter to the command.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);

            return param;
        }

        /// <summary>
        /// Gets the names of the primary key columns given the compound key.
        /// </summary>
        ///
        /// <param name="key">Compound primary key.</param>
        ///
        /// <returns>Array of key column names.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] retVal = null;
            // Only the compound InvByLnKey is accepted; a KeyInfo of any other type is logged and
            // rejected.
            if( key is KeyInfo<InvByLnKey> )
            { 
                retVal = new string[] { "lInventId", "lInvLocId" };
            }
            else 
            { 
                Log.Error(LogCategory.Application, "Bad key type given for InventByLocation");
                throw new ArgumentException( "Unknown key type", "key" );
            }
            return retVal;
        }

        /// <summary>
        /// Fills the DHO with the current record in the given data reader.
        /// </summary>
        ///
        /// <param name="groupNumber">The group that data should be taken from.</param>
        /// <param name="record">The data record that contains this objects data.</param>
        /// <param name="baseDHO">DHO to fill, must be same type returned from CreateDHO().</param>
        /// <param name="currentColumn">The initial column index to read data from.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its columns first and advances currentColumn, so this class's
            // columns start where the base left off.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            InventByLocationDHO theDHO = (InventByLocationDHO)baseDHO;
            
            switch(groupNumber)
            {
                case 0:
                        // The read order must match the column order in SelectFieldsForGroup
                        // exactly; each call consumes one column.
                        theDHO.InventId = EntityDLO.GetInt32(record, currentColumn++, 0);
                        theDHO.InvLocId = EntityDLO.GetInt32(record, currentColumn++, 0);
                        // Null numeric columns come back as 0 instead of failing.
                        theDHO.InStock = EntityDLO.GetDouble(record, currentColumn++, 0);
                        theDHO.CostStk = EntityDLO.GetDouble(record, currentColumn++, 0);
                        theDHO.OrderPt = EntityDLO.GetDouble(record, currentColumn++, 0);
                        theDHO.LastCost = EntityDLO.GetDouble(record, currentColumn++, 0);
                        theDHO.QtyOnOrd = EntityDLO.GetDouble(record, currentColumn++, 0);
                        theDHO.LastPPrce = EntityDLO.GetDouble(record, currentColumn++, 0);
                        theDHO.QOnSalOrd = EntityDLO.GetDouble(record, currentColumn++, 0);
                        theDHO.HInStock = EntityDLO.GetDouble(record, currentColumn++, 0);
                        theDHO.HCostStk = EntityDLO.GetDouble(record, currentColumn++, 0);
                        // Audit dates stay nullable, so a row with no stamp keeps null here and
                        // still matches the IS NULL branches of the where clause.
                        theDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                        theDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                        // Null user and organization ids become String.Empty, which the
                        // AppendValueParameter Size lookups can handle.
                        theDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, String.Empty);
                        theDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, String.Empty);
                        
                        {
                            // A freshly loaded record is marked unchanged so that it is not seen
                            // as dirty and saved again without an edit.
                            theDHO.IsUnchanged = true;
                            return;
                        }
                default:
                        // Only group 0 exists for this table; every group-switched method throws
                        // for any other group.
                        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", 
                                groupNumber.ToString(), GetType().Name ));
            }
        }
        
        /// <summary>
        /// Get the list of columns to select for a single record build.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Add any fields from the base DLO's.
            string retVal = base.SelectFieldsForGroup(groupNumber);
            // The separator is only added when the base returned columns, so an empty base list
            // does not leave a leading comma.
            if(retVal != null && retVal.Length > 0)
            {
                retVal = retVal += ", ";
            }

            // Add the columns for this one.
            switch(groupNumber)
            {
                case 0:
                
                        // The verbatim string spans a line break, which SQL treats as whitespace;
                        // the column order must match FillDHOFromReader.
                        retVal += @"lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dLastCost, dQtyOnOrd, dLastPPrce, dQOnSalOrd, dHInStock, dHCostStk, 
                        dtASDate, tmASTime, sASUserId, sASOrgId";
                        break;
                
                default:
                        throw new ApplicationException(String.Format(
                            "Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name ));
            }
            return retVal;
        }
        
        /// <summary>
        /// Appends the column names and parameter names used to insert a record.
        /// </summary>
        /// <param name="columnNames">Receives the comma delimited column names.</param>
        /// <param name="paramStr">Receives the comma delimited parameter names.</param>
     protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // Add any fields from the base DLO's.
         base.GetInsertColumns(columnNames, paramStr);
            // Checks only columnNames, on the assumption that the base appends to both builders
            // together.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // The columns and the parameter names below are matched by position; a column added to
            // one list must be added to the other in the same slot.
            columnNames.Append("lInventId, lInvLocId, dInStock, dCostStk, dOrderPt, dLastCost, dQtyOnOrd, dLastPPrce, dQOnSalOrd, dHInStock, dHCostStk, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lInventId, ?lInvLocId, ?dInStock, ?dCostStk, ?dOrderPt, ?dLastCost, ?dQtyOnOrd, ?dLastPPrce, ?dQOnSalOrd, ?dHInStock, ?dHCostStk, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }
        
     /// <summary>
     /// Add the parameters that are used to insert/update from the given DHO.
     /// This is more important for providers that need to know the DbType explicitly when passing
     /// a NULL value.
     /// </summary>
        /// <param name="baseDHO">DHO containing data to retrieve upon.</param>
        /// <param name="command">Command to add parameter to.</param>
     protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
         InventByLocationDHO theDHO = (InventByLocationDHO)baseDHO;

             // The stamp is advanced before its values are bound, so the insert stores the new
             // stamp rather than the one the DHO was loaded with.
             theDHO.AuditStamp.PreIncrement();
            EntityDLO.AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, theDHO.InventId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, theDHO.InvLocId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dInStock", DbType.Double, theDHO.InStock);
            EntityDLO.AddParameter(command, isReusingCmd, "?dCostStk", DbType.Double, theDHO.CostStk);
            EntityDLO.AddParameter(command, isReusingCmd, "?dOrderPt", DbType.Double, theDHO.OrderPt);
            EntityDLO.AddParameter(command, isReusingCmd, "?dLastCost", DbType.Double, theDHO.LastCost);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQtyOnOrd", DbType.Double, theDHO.QtyOnOrd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dLastPPrce", DbType.Double, theDHO.LastPPrce);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQOnSalOrd", DbType.Double, theDHO.QOnSalOrd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dHInStock", DbType.Double, theDHO.HInStock);
            EntityDLO.AddParameter(command, isReusingCmd, "?dHCostStk", DbType.Double, theDHO.HCostStk);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
        }
        
        /// <summary>
        /// Update the given command with the parameter values from the given DHO.
     /// This is more important for providers that need to know the DbType explicitly when passing
     /// a NULL value.
        /// </summary>
        /// <param name="groupNumber">Specifies the set of properties that are to be used.</param>
        /// <param name="baseDHO">DHO containing data to retrieve upon.</param>
        /// <param name="command">Command to add parameter to.</param>
     protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         InventByLocationDHO theDHO = (InventByLocationDHO)baseDHO;
         if (groupNumber == 0)
         {
             // Advancing the stamp keeps the loaded values as PrevAuditStamp;
             // AddUpdateWhereParametersForDHO binds those values to match the stored row.
             theDHO.AuditStamp.PreIncrement();
          }

            switch(groupNumber)
            {
                case 0:
                        // The key columns are also rewritten in the SET list; the where clause
                        // finds the row by the old key through the separate Wh parameters.
                        EntityDLO.AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, theDHO.InventId);
                        EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, theDHO.InvLocId);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dInStock", DbType.Double, theDHO.InStock);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dCostStk", DbType.Double, theDHO.CostStk);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dOrderPt", DbType.Double, theDHO.OrderPt);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dLastCost", DbType.Double, theDHO.LastCost);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dQtyOnOrd", DbType.Double, theDHO.QtyOnOrd);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dLastPPrce", DbType.Double, theDHO.LastPPrce);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dQOnSalOrd", DbType.Double, theDHO.QOnSalOrd);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dHInStock", DbType.Double, theDHO.HInStock);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dHCostStk", DbType.Double, theDHO.HCostStk);
                        EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
                        EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
                        EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
                        EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
                        break;
                
                default:
                        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", 
                                groupNumber.ToString(), GetType().Name ));
            }
        }
        
        /// <summary>
        /// Add the parameters that are used for the "where" clause from the DHO. 
        /// This is more important for providers that need to know the DbType explicitly when passing
        /// a NULL value.
        /// </summary>
        /// <param name="groupNumber">GroupNumber being used to build dho with.</param>
        /// <param name="baseDHO">DHO containing data to retrieve upon.</param>
        /// <param name="command">Command to add parameter to.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            InventByLocationDHO theDHO = (InventByLocationDHO)baseDHO;

            EntityDLO.AddParameter(command, isReusingCmd, "?WhlInventId", DbType.Int32, theDHO.InventId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlInvLocId", DbType.Int32, theDHO.InvLocId);
            // These bind the previous stamp, the one read from the database, so the update only
            // hits a row nobody else has changed since it was loaded.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Get the list of columns to be used in an UPDATE statement.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string retVal = base.GetUpdateColumnsForGroup(groupNumber);
            if(retVal != null && retVal.Length > 0)
            {
                // Like SelectFieldsForGroup, the comma is added only when the base produced a
                // non-empty list.
                retVal = retVal += ", ";
            }
            switch(groupNumber)
            {
                case 0:
                
                        // Each ?name here must match a parameter added in
                        // AddUpdateCommandParametersForDHO; a missing one leaves the statement
                        // unbound.
                        retVal += @"lInventId = ?lInventId, lInvLocId = ?lInvLocId, dInStock = ?dInStock, dCostStk = ?dCostStk, dOrderPt = ?dOrderPt, dLastCost = ?dLastCost, dQtyOnOrd = ?dQtyOnOrd, dLastPPrce = ?dLastPPrce, dQOnSalOrd = ?dQOnSalOrd, dHInStock = ?dHInStock, dHCostStk = ?dHCostStk, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                        break;
                
                default:
                        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", 
                                groupNumber.ToString(), GetType().Name ));
            }
            return retVal;
        }

        /// <summary>
        /// Calculate the "where" clause used to update a DHO record.
        /// This is the concurrency id of the base class plus the key values from this class.
        /// </summary>
        protected override string GetWhereClause()
        {
            string retVal = base.GetWhereClause();
            // Optimistic concurrency check: dates compare by day and times by second through
            // TIMESTAMPDIFF, and a NULL stored stamp column always matches, so rows with no stamp
            // can be updated freely.
            string curWhere = @"lInventId = ?WhlInventId AND lInvLocId = ?WhlInvLocId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (retVal == null || retVal.Length == 0)
            {
                  retVal = curWhere;
            }
            else
            {
                  // Both parts are wrapped in parentheses so the ORs inside either clause cannot
                  // bind across the AND.
                  retVal = String.Format( "({0}) AND ({1})", retVal, curWhere );
            }
            return retVal;
        }
    #endregion

    #region Properties and Methods
        /// <summary>
        /// Gets the InventByLocationDLO singleton object.
        /// </summary>
        public static InventByLocationDLO Instance
        {
            get
            { 
                // Lazy creation with no lock; two threads arriving together may each build an
                // instance, and the last one assigned is kept.
                if( s_DLO == null )
                {
                    s_DLO = new InventByLocationDLO();
                }
          
                return s_DLO; 
            }
        }

    #endregion
    }
}
