using System;
using System.Data;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess {
    
    /// <summary>
    /// Data Logic Object (DLO) for SOLineT.
    /// </summary>
    public class SOLineTDLO : SimplyDLO
    {
           
        /// <summary>
        /// s_DLO is a static reference that may be used to access members of the DLO.
        /// </summary>
        private static SOLineTDLO s_DLO;

        /// <summary>
        /// Constructor.
        /// </summary>
        protected SOLineTDLO()
        {
            // Empty; no further implementation needed at this time.
        }

        /// <summary>
        /// Gets the name of table for use in queries.
        /// </summary>
        public override string TableName
        {
            // Table name used for every statement this DLO builds.
            get { return "tSOLineT"; }
        }
            
        /// <summary>
        /// Gets the column names comprising the primary key.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // Three-column key; it must match the key columns in LookupKeyColumnNames,
            // GetKeyFromReader and GetWhereClause.
            get { return "lSORecId, nLineNum, lTaxAuth"; }
        }
            
        /// <summary>
        /// Gets the column names containing the revision date and time.
        /// </summary>
        public override string RevisionColumnNames
        {
            // No revision columns, so updates are matched on the key alone and a concurrent edit
            // is not detected here.
            get { return ""; }
        }
   
        /// <summary>
        /// Creates an empty instance of the DHO we represent.
        /// </summary>
        /// <returns>The EntityDHO.</returns> 
        public override EntityDHO CreateDHO()
        {
            return new SOLineTDHO();
        }
            
        /// <summary>
        /// Returns a key which will point to the single matching
        /// underlying record, set to reflect the data in the current
        /// position of the passed-in reader.
        /// </summary>
        /// <param name="reader">The IDataReader.</param>
        /// <returns>The KeyInfoBase.</returns>
        public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
        {
            // Reads by fixed position 0, 1 and 2, so the reader must return lSORecId, nLineNum and
            // lTaxAuth first and in that order; a null reads as 0.
            int recordId = GetInt32( reader, 0, 0);
            short lineNum = GetInt16( reader, 1, 0);
            int taxAuth = GetInt32( reader, 2, 0);
            SOLineTKey key = new SOLineTKey(recordId, lineNum, taxAuth);
            
            return new KeyInfo<SOLineTKey>(key);
        }
        
        /// <summary>
        /// Given an enumerated value, convert it to the corresponding
        /// column name.
        /// </summary>
        /// <param name="value">System.Enum</param>
        /// <returns>Column name.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // An enum value with no case leaves this null rather than throwing, unlike
            // AppendValueParameter.
            string columnName = null;

            SOLineTProperty Property = (SOLineTProperty)value;

            switch( Property) 
            {
                case SOLineTProperty.RecId:
                    columnName = "lSORecId";
                    break;
                case SOLineTProperty.LineNum:
                    columnName = "nLineNum";
                    break;
                case SOLineTProperty.taxAuth:
                    columnName = "lTaxAuth";
                    break;
                case SOLineTProperty.Exempt:
                    columnName = "bExempt";
                    break;
                case SOLineTProperty.TaxAmtDef:
                    columnName = "bTaxAmtDef";
                    break;
                case SOLineTProperty.TaxAmount:
                    columnName = "dTaxAmt";
                    break;
            }
            
            return columnName;
        }
        
        /// <summary>
        /// Create a parameter from the value of the specified column on the DHO.  This may return null
        /// in certain cases, which indicates that no parameters of that column should be sent to the db.
        /// </summary>
        /// <param name="command">IDbCommand whose parameters we are going to append.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="sortOrder">Indicating which column to get the value from on the DHO.</param>
        /// <param name="dho">Dho with the newer data.</param>
        /// <returns>IDataParameter.</returns>
        protected override System.Data.IDbDataParameter AppendValueParameter(System.Data.IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast throws if the DHO is of another type; this DLO only handles SOLineTDHO.
            SOLineTDHO callerDHO = (SOLineTDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();
            SOLineTProperty Property = (SOLineTProperty)sortOrder.Property;
            
            switch( Property) 
            {
                case SOLineTProperty.RecId:
                    parameter.Value = callerDHO.RecordId;
                    parameter.DbType = System.Data.DbType.Int32;
                    break;
                case SOLineTProperty.LineNum:
                    parameter.Value = callerDHO.LineNum;
                    parameter.DbType = System.Data.DbType.Int16;
                    break;
                case SOLineTProperty.taxAuth:
                    parameter.Value = callerDHO.taxAuth;
                    parameter.DbType = System.Data.DbType.Int32;
                    break;
                case SOLineTProperty.Exempt:
                    parameter.Value = callerDHO.Exempt;
                    // The two flags go to the database as Byte, matching GetBooleanByte when they
                    // are read back.
                    parameter.DbType = System.Data.DbType.Byte;
                    break;
                case SOLineTProperty.TaxAmtDef:
                    parameter.Value = callerDHO.TaxAmtDef;
                    parameter.DbType = System.Data.DbType.Byte;
                    break;
                case SOLineTProperty.TaxAmount:
                    parameter.Value = callerDHO.TaxAmount;
                    parameter.DbType = System.Data.DbType.Double;
                    break;
                default:
                    // Unknown properties throw here, so a new enum member needs a case in both
                    // this switch and ColumnNameFromEnum.
                    throw new InvalidCastException("Unknown property given.");
            }
            
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);

            return parameter;
        }
        
        
        /// <summary>
        /// Lookup the column names associated with the specified key.
        /// </summary>
        /// <param name="key">KeyInfoBase</param>
        /// <returns>String array of associated columns.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;

            if( key is KeyInfo<SOLineTKey>)
            {
                // Column order here must match the SOLineTKey constructor order: record id, line
                // number, tax authority.
                columnNames = new string[] { "lSORecId", "nLineNum", "lTaxAuth"};
            }
            else
            {
                Log.Error(LogCategory.InternalUse, "Bad key type given for SOLineT");
                // The error is logged before throwing so a wrong key type is recorded even if the
                // caller catches the exception.
                throw new System.ArgumentException("Unknown key type", "key");
            }
            
            return columnNames;
        }
        
        /// <summary>
        /// Fill a DHO from a SELECT.
        /// </summary>
        /// <param name="groupNumber">Number of group to fill in.</param>
        /// <param name="record">IDataRecord containing the DHO data.</param>
        /// <param name="baseDHO">EntityDHO to fill.</param>
        /// <param name="currentColumn">Starting offset and out param.</param>
        protected override void FillDHOFromReader( int groupNumber, System.Data.IDataRecord record, EntityDHO baseDHO, ref int currentColumn )
        {
            // Fill our base objects
            base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );
            
            // clearly, only one group is supported for this TableName, but still, we compare to the group
            // number in the off chance that we get a crazy passed-in groupNumber.

            SOLineTDHO Object = (SOLineTDHO )baseDHO;
            // Column reads advance currentColumn, so their order must match SelectFieldsForGroup
            // exactly; for example, with base columns taking 0 to 2, lSORecId is read at 3 and
            // dTaxAmt at 8.
            switch( groupNumber)
            {
                case 0: // base group.  we add (1) to increment AFTER assignment
                    Object.RecordId = GetInt32( record, currentColumn++, 0);
                    Object.LineNum = GetInt16( record, currentColumn++, 0);
                    Object.taxAuth = GetInt32( record, currentColumn++, 0);
                    Object.Exempt = GetBooleanByte( record, currentColumn++, false);
                    Object.TaxAmtDef = GetBooleanByte( record, currentColumn++, false);
                    // A null amount reads as 0 and a null flag as false, so a null and a zero
                    // cannot be told apart after loading.
                    Object.TaxAmount = GetDouble( record, currentColumn++, 0);
                    break ;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                                                 groupNumber.ToString(), this.GetType().Name)); 
            }
            
            // Freshly loaded data is marked unchanged so the load itself does not count as an
            // edit.
            baseDHO.IsUnchanged = true;
        }

        /// <summary>
        /// This method allows construction of SELECT statement pieces.  An SELECT statement is (conceptually) built like this:
        /// SELECT + SelectFieldsForGroup(group 0) + SelectFieldsForGroup(group 1) + ... SelectFieldsForGroup(group n)
        /// Implementers can restrict which groups they allow queries on.  This method is also used by queries which initiate
        /// server-side SELECTs, as opposed to straightforward SELECTs which return data in the same tables as queried, and which
        /// use the method GetFieldsToSelect instead.
        /// </summary>
        /// <param name="groupNumber">Group number.</param>
        /// <returns>String constructed.</returns>
        protected override string SelectFieldsForGroup( int groupNumber )
        {
            // get the base values.
            string fields = base.SelectFieldsForGroup( groupNumber );
            // The separator is added only when the base returned columns, so an empty base yields
            // no leading comma.
            if( fields != null && fields.Length > 0 ) fields += ", ";

            switch( groupNumber)
            {
                case 0: // base group
                    // This list order is the read order in FillDHOFromReader; reordering one
                    // without the other shifts every value.
                    fields += "lSORecId, nLineNum, lTaxAuth, bExempt, bTaxAmtDef, dTaxAmt";
                    break ;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                                                 groupNumber.ToString(), this.GetType().Name)); 
            }
            
            return fields;
        }

        /// <summary>
        /// When doing an insert, we append the columns we're to insert into to "columnNames", along with command-specific placeholder tags
        /// to "paramStr".
        /// </summary>
        /// <param name="columnNames">StringBuilder with column names.</param>
        /// <param name="paramStr">Parameter values.</param>
        protected override void GetInsertColumns( System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
        {
            // Add in any columns we're keeping track of in our ancestors
            base.GetInsertColumns(columnNames, paramStr );

            // Both builders get a separator together so the column list and placeholder list stay
            // aligned one to one.
            if( columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            
            columnNames.Append("lSORecId, nLineNum, lTaxAuth, bExempt, bTaxAmtDef, dTaxAmt");
            // Placeholder names must match the names given to AddParameter in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lSORecId, ?nLineNum, ?lTaxAuth, ?bExempt, ?bTaxAmtDef, ?dTaxAmt");
        }
        
        /// <summary>
        /// Add to the supplied parameters collection those parameters used by insert statement in GetInsertStatement.
        /// </summary>
        /// <param name="baseDHO">DHO to work with.</param>
        /// <param name="command">Command to use.</param>
        /// <param name="dbOperation">DBOperationContext.</param>
        /// <param name="isReusingCmd">True if we're reusing the SPROC, false otherwise.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, System.Data.IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Add in any columns we're keeping track of in our ancestors
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd );
            SOLineTDHO callerDHO = (SOLineTDHO)baseDHO;
            // Parameters are added under the same names as the placeholders in GetInsertColumns;
            // the base adds its own first.
            AddParameter(command, isReusingCmd, "?lSORecId", System.Data.DbType.Int32, callerDHO.RecordId );
            AddParameter(command, isReusingCmd, "?nLineNum", System.Data.DbType.Int16, callerDHO.LineNum );
            AddParameter(command, isReusingCmd, "?lTaxAuth", System.Data.DbType.Int32, callerDHO.taxAuth );
            AddParameter(command, isReusingCmd, "?bExempt", System.Data.DbType.Byte, callerDHO.Exempt );
            AddParameter(command, isReusingCmd, "?bTaxAmtDef", System.Data.DbType.Byte, callerDHO.TaxAmtDef );
            AddParameter(command, isReusingCmd, "?dTaxAmt", System.Data.DbType.Double, callerDHO.TaxAmount );
        }
   
        /// <summary>
        /// Add to the supplied parameters collection those parameters used by update statement in GetUpdateStatement.
        /// </summary>
        /// <param name="groupNumber">Group number.</param>
        /// <param name="baseDHO">DHO to work with.</param>
        /// <param name="command">Command to use.</param>
        /// <param name="dbOperation">DBOperationContext.</param>
        /// <param name="isReusingCmd">True if we're reusing the SPROC, false otherwise.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)            
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd );
    
            SOLineTDHO callerDHO = (SOLineTDHO)baseDHO;
            switch( groupNumber)
            {
                case 0: // base group
                    // The key columns are also written in the SET list, so an update can move a
                    // row to new key values while the WHERE uses the values passed below.
                    AddParameter(command, isReusingCmd, "?lSORecId", System.Data.DbType.Int32, callerDHO.RecordId );
                    AddParameter(command, isReusingCmd, "?nLineNum", System.Data.DbType.Int16, callerDHO.LineNum );
                    AddParameter(command, isReusingCmd, "?lTaxAuth", System.Data.DbType.Int32, callerDHO.taxAuth );
                    AddParameter(command, isReusingCmd, "?bExempt", System.Data.DbType.Byte, callerDHO.Exempt );
                    AddParameter(command, isReusingCmd, "?bTaxAmtDef", System.Data.DbType.Byte, callerDHO.TaxAmtDef );
                    AddParameter(command, isReusingCmd, "?dTaxAmt", System.Data.DbType.Double, callerDHO.TaxAmount );
                    break ;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                                                 groupNumber.ToString(), this.GetType().Name)); 
            }
        }

        /// <summary>
        /// Add to the supplied parameters collection those parameters used by where clause in GetUpdateStatement.
        /// </summary>
        /// <param name="groupNumber">Group number.</param>
        /// <param name="baseDHO">DHO to work with.</param>
        /// <param name="command">Command to use.</param>
        /// <param name="dbOperation">DBOperationContext.</param>
        /// <param name="isReusingCmd">True if we're reusing the SPROC, false otherwise.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Add in any columns we're keeping track of in our ancestors
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd );
            
            SOLineTDHO callerDHO  = (SOLineTDHO) baseDHO;
            // The Wh prefix keeps these WHERE parameters apart from the SET parameters of the same
            // columns; both are taken from the same DHO fields.
            AddParameter(command, isReusingCmd, "?WhlSORecId", System.Data.DbType.Int32, callerDHO.RecordId );
            AddParameter(command, isReusingCmd, "?WhnLineNum", System.Data.DbType.Int16, callerDHO.LineNum );
            AddParameter(command, isReusingCmd, "?WhlTaxAuth", System.Data.DbType.Int32, callerDHO.taxAuth );
        }
        
        /// <summary>
        /// This method allows construction of the UPDATE statement's SET sub clause.  The update statement
        /// is conceptually built like this:
        ///  UPDATE tableName SET + GetUpdateColumnsForGroup(0) + GetUpdateColumnsForGroup(1) + ... GetUpdateColumnsForGroup(n);
        ///  and WHERE + GetWhereClause().
        /// </summary>
        /// <param name="groupNumber">Group number.</param>
        /// <returns>String of update columns.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            if(columns != null && columns.Length > 0)
            {
                columns += ", ";
            }
            switch( groupNumber)
            {
                case 0: // base groupNumber
                    columns += "lSORecId = ?lSORecId, nLineNum = ?nLineNum, lTaxAuth = ?lTaxAuth, bExempt = ?bExempt, bTaxAmtDef = ?bTaxAmtDef, dTaxAmt = ?dTaxAmt";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                                                groupNumber.ToString(), this.GetType().Name));
            }

            return columns;
        }
        
        /// <summary>
        /// This method allows construction of the UPDATE statement's WHERE sub clause.  The update statement
        /// is conceptually built like this:
        /// UPDATE tableName SET GetUpdateColumnsForGroup(0) + GetUpdateColumnsForGroup(1) + ... GetUpdateColumnsForGroup(n);
        ///                  WHERE GetWhereClause().
        /// </summary>
        /// <returns>String.</returns>
        protected override string GetWhereClause()
        {
            string oldWhere = base.GetWhereClause();
            // Only this exact key is matched, so an update touches at most one row when the three
            // columns form the table key.
            string newWhere = "lSORecId = ?WhlSORecId AND nLineNum = ?WhnLineNum AND lTaxAuth = ?WhlTaxAuth";
            // With no base condition this clause stands alone; otherwise both are parenthesised
            // and joined with AND so neither can loosen the other.
            if( oldWhere == null || oldWhere.Length == 0)
                oldWhere = newWhere;
            else
                oldWhere = string.Format("({0}) AND ({1})", oldWhere, newWhere);        
            return oldWhere;
        }
    
        /// <summary>
        /// The static instance of the DLO.
        /// </summary>
        public static SOLineTDLO Instance 
        {
            get
            {
                // Lazily created with no lock, so two threads on first use could each build an
                // instance; the class holds no state of its own.
                if( s_DLO == null) {
                    s_DLO = new SOLineTDLO();
                }
                return s_DLO;
            }
        }
            
    }
}
