using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Provides database access to ITRLine table.
    /// </summary>
    public class ITRLineDLO : SimplyDLO
    {
        /// <summary>
        /// Singleton instance of data layer object.
        /// </summary>
        private static ITRLineDLO s_DLO;

        /// <summary>
        /// Protected constructor to enforce singleton use.
        /// </summary>
        protected ITRLineDLO()
        {
        }

        #region Overrides of EntityDLO

        /// <summary>
        /// Gets destination table name.
        /// </summary>
        public override string TableName
        {
            get { return "tITRLine"; }
        }

        /// <summary>
        /// Gets fields names in the destination table that form the primary key.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The order here matches LookupKeyColumnNames and the ordinals read in
            // GetKeyFromReader.
            get { return "lITRecId, nLineNum"; }
        }

        /// <summary>
        /// Gets column names used for the optimistic concurrency check, otherwise returns an empty string.
        /// </summary>
        public override string RevisionColumnNames
        {
            // An empty value means no revision column is checked, so updates match on the key
            // alone and a later write replaces an earlier one.
            get { return string.Empty; }
        }

        /// <summary>
        /// Create a new EntityDHO object.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new ITRLineDHO();
        }

        /// <summary>
        /// Given a fresh reader record, extract the key from the record.
        /// </summary>
        /// <param name="reader">Record from which to extract the key fields</param>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Key fields are read at ordinals 0 and 1, so the select list must start with lITRecId
            // then nLineNum. SelectFieldsForGroup keeps that order.
            int lITRecId = GetInt32(reader, 0);
            short nLineNum = GetInt16(reader, 1);
            return new KeyInfo<ITRLineKey>(new ITRLineKey(lITRecId, nLineNum));
        }

        /// <summary>
        /// Converts an instance from PropertyEnums.ITRLineProperty (an IEnum) into a corresponding database column
        /// </summary>
        /// <param name="value">IEnum to convert to corresponding database column name</param>
        /// <returns>The column name, or null for an unknown IEnum.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any property with no case below, and null is returned to the caller.
            string columnName = null;

            // The cast assumes the caller passes an ITRLineProperty value; any other enum type
            // throws InvalidCastException here.
            PropertyEnums.ITRLineProperty dbValue = (PropertyEnums.ITRLineProperty) value;
            switch (dbValue)
            {
                case PropertyEnums.ITRLineProperty.ITRecId:
                    columnName = "lITRecId";
                    break;
                case PropertyEnums.ITRLineProperty.LineNum:
                    columnName = "nLineNum";
                    break;
                case PropertyEnums.ITRLineProperty.Source:
                    columnName = "sSource";
                    break;
                case PropertyEnums.ITRLineProperty.InventId:
                    columnName = "lInventId";
                    break;
                case PropertyEnums.ITRLineProperty.AcctId:
                    columnName = "lAcctId";
                    break;
                case PropertyEnums.ITRLineProperty.Qty:
                    columnName = "dQty";
                    break;
                case PropertyEnums.ITRLineProperty.Price:
                    columnName = "dPrice";
                    break;
                case PropertyEnums.ITRLineProperty.Amt:
                    columnName = "dAmt";
                    break;
                case PropertyEnums.ITRLineProperty.Cost:
                    columnName = "dCost";
                    break;
                case PropertyEnums.ITRLineProperty.Rev:
                    columnName = "dRev";
                    break;
                case PropertyEnums.ITRLineProperty.TsfIn:
                    columnName = "bTsfIn";
                    break;
                case PropertyEnums.ITRLineProperty.VarLine:
                    columnName = "bVarLine";
                    break;
                case PropertyEnums.ITRLineProperty.Reversal:
                    columnName = "bReversal";
                    break;
                case PropertyEnums.ITRLineProperty.Service:
                    columnName = "bService";
                    break;
                case PropertyEnums.ITRLineProperty.AcctDptId:
                    columnName = "lAcctDptId";
                    break;
                case PropertyEnums.ITRLineProperty.InvLocId:
                    columnName = "lInvLocId";
                    break;
                case PropertyEnums.ITRLineProperty.DefPrc:
                    columnName = "bDefPrc";
                    break;
                case PropertyEnums.ITRLineProperty.PrcListId:
                    columnName = "lPrcListId";
                    break;
                case PropertyEnums.ITRLineProperty.BasePrice:
                    columnName = "dBasePrice";
                    break;
                case PropertyEnums.ITRLineProperty.LineDisc:
                    columnName = "dLineDisc";
                    break;
                case PropertyEnums.ITRLineProperty.DefBsPric:
                    columnName = "bDefBsPric";
                    break;
            }
            return columnName;
        }

        /// <summary>
        /// Appends a index parameter for the given ACS sort order; versus the database name.
        /// </summary>
        /// <param name="command">Data command object to append parameter onto.</param>
        /// <param name="parameterName">Logical column name to append.</param>
        /// <param name="sortOrder">Acs sort order containing the value.</param>
        /// <param name="dho">Entity DHO to use for the value.</param>
        /// <returns>The IDbDataParameter which was appended.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The DHO must be an ITRLineDHO; any other type throws InvalidCastException on the
            // cast.
            ITRLineDHO myDHO = (ITRLineDHO) dho;
            IDbDataParameter paramValue = command.CreateParameter();

            PropertyEnums.ITRLineProperty dboValue = (PropertyEnums.ITRLineProperty) sortOrder.Property;
            switch (dboValue)
            {
                case PropertyEnums.ITRLineProperty.ITRecId:
                    paramValue.Value = myDHO.ITRecId;
                    paramValue.DbType = DbType.Int32;
                    break;
                case PropertyEnums.ITRLineProperty.LineNum:
                    paramValue.Value = myDHO.LineNum;
                    paramValue.DbType = DbType.Int16;
                    break;
                case PropertyEnums.ITRLineProperty.Source:
                    paramValue.Value = myDHO.Source;
                    paramValue.DbType = DbType.String;
                    // Size is set to the current string length, so the parameter carries exactly
                    // the characters of this value.
                    paramValue.Size = myDHO.Source.Length;
                    break;
                case PropertyEnums.ITRLineProperty.InventId:
                    paramValue.Value = myDHO.InventId;
                    paramValue.DbType = DbType.Int32;
                    break;
                case PropertyEnums.ITRLineProperty.AcctId:
                    paramValue.Value = myDHO.AcctId;
                    paramValue.DbType = DbType.Int32;
                    break;
                case PropertyEnums.ITRLineProperty.Qty:
                    paramValue.Value = myDHO.Qty;
                    paramValue.DbType = DbType.Double;
                    break;
                case PropertyEnums.ITRLineProperty.Price:
                    paramValue.Value = myDHO.Price;
                    paramValue.DbType = DbType.Double;
                    break;
                case PropertyEnums.ITRLineProperty.Amt:
                    paramValue.Value = myDHO.Amt;
                    paramValue.DbType = DbType.Double;
                    break;
                case PropertyEnums.ITRLineProperty.Cost:
                    paramValue.Value = myDHO.Cost;
                    paramValue.DbType = DbType.Double;
                    break;
                case PropertyEnums.ITRLineProperty.Rev:
                    paramValue.Value = myDHO.Rev;
                    paramValue.DbType = DbType.Double;
                    break;
                case PropertyEnums.ITRLineProperty.TsfIn:
                    // Flags are sent as DbType.Byte, the same type the insert and update paths
                    // use.
                    paramValue.Value = myDHO.TsfIn;
                    paramValue.DbType = DbType.Byte;
                    break;
                case PropertyEnums.ITRLineProperty.VarLine:
                    paramValue.Value = myDHO.VarLine;
                    paramValue.DbType = DbType.Byte;
                    break;
                case PropertyEnums.ITRLineProperty.Reversal:
                    paramValue.Value = myDHO.Reversal;
                    paramValue.DbType = DbType.Byte;
                    break;
                case PropertyEnums.ITRLineProperty.Service:
                    paramValue.Value = myDHO.Service;
                    paramValue.DbType = DbType.Byte;
                    break;
                case PropertyEnums.ITRLineProperty.AcctDptId:
                    paramValue.Value = myDHO.AcctDptId;
                    paramValue.DbType = DbType.Int32;
                    break;
                case PropertyEnums.ITRLineProperty.InvLocId:
                    paramValue.Value = myDHO.InvLocId;
                    paramValue.DbType = DbType.Int32;
                    break;
                case PropertyEnums.ITRLineProperty.DefPrc:
                    paramValue.Value = myDHO.DefPrc;
                    paramValue.DbType = DbType.Byte;
                    break;
                case PropertyEnums.ITRLineProperty.PrcListId:
                    paramValue.Value = myDHO.PrcListId;
                    paramValue.DbType = DbType.Int32;
                    break;
                case PropertyEnums.ITRLineProperty.BasePrice:
                    paramValue.Value = myDHO.BasePrice;
                    paramValue.DbType = DbType.Double;
                    break;
                case PropertyEnums.ITRLineProperty.LineDisc:
                    paramValue.Value = myDHO.LineDisc;
                    paramValue.DbType = DbType.Double;
                    break;
                case PropertyEnums.ITRLineProperty.DefBsPric:
                    paramValue.Value = myDHO.DefBsPric;
                    paramValue.DbType = DbType.Byte;
                    break;
                // Unlike ColumnNameFromEnum, which returns null, an unmapped property is an error
                // here, because there is no value to bind.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name comes from the caller, not from the column mapping, so the caller must use
            // the same name in its SQL text.
            paramValue.ParameterName = parameterName;
            command.Parameters.Add(paramValue);

            return paramValue;
        }

        /// <summary>
        /// Gets the key column names as a string array, given the key value.
        /// </summary>
        /// <param name="key">Key info object to convert from.</param>
        /// <returns>Key info object converted to a string array.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyColumns = null;
            // Only the composite transfer id and line number key is accepted for this table.
            if (key is KeyInfo<ITRLineKey>)
            {
                // The order matches PrimaryKeyColumnNames: transfer id first, then line number.
                keyColumns = new string[2];
                keyColumns[0] = "lITRecId";
                keyColumns[1] = "nLineNum";
            }
            else
            {
                // The bad key is logged before the throw so the failure is recorded even if the
                // caller swallows the exception.
                Log.Error(LogCategory.DataAccess, "Bad key type given for ITRLine");
                throw new ArgumentException("Unknown key type", "key");
            }
            return keyColumns;
        }

        #endregion

        #region Dynamic Select/Insert/Update Construction

        /// <summary>
        /// Gets the object properties from the reader into the DHO object.
        /// If any properties already have values, those values will be overwritten.
        /// </summary>
        /// <param name="groupNumber">Group of columns that we selected.</param>
        /// <param name="record">Reader containing the fresh properties from the data source.</param>
        /// <param name="baseDHO">DHO to fill from the data reader.</param>
        /// <param name="currentColumn">Current column we're using from within the reader.</param>
        /// <exception cref="ApplicationException">When given an unsupported group number.</exception>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
             base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
// The base class reads its own columns first and advances currentColumn past them, so the reads
// below start where its columns end.
ITRLineDHO myDHO = (ITRLineDHO) baseDHO;
switch (groupNumber)
{
    case 0:
        // These reads go by position and must follow the column order in SelectFieldsForGroup
        // group 0 exactly. Adding, removing or reordering a column in one place without the other
        // shifts every later value into the wrong property.
        myDHO.ITRecId = GetInt32(record, currentColumn++);
        myDHO.LineNum = GetInt16(record, currentColumn++);
        myDHO.Source = GetString(record, currentColumn++);
        myDHO.InventId = GetInt32(record, currentColumn++);
        myDHO.AcctId = GetInt32(record, currentColumn++);
        myDHO.Qty = GetDouble(record, currentColumn++);
        myDHO.Price = GetDouble(record, currentColumn++);
        myDHO.Amt = GetDouble(record, currentColumn++);
        myDHO.Cost = GetDouble(record, currentColumn++);
        myDHO.Rev = GetDouble(record, currentColumn++);
        // Flag columns are read as bytes and written back with DbType.Byte, so a flag changed here
        // must change in all the insert, update and parameter methods as well.
        myDHO.TsfIn = GetBooleanByte(record, currentColumn++);
        myDHO.VarLine = GetBooleanByte(record, currentColumn++);
        myDHO.Reversal = GetBooleanByte(record, currentColumn++);
        myDHO.Service = GetBooleanByte(record, currentColumn++);
        myDHO.AcctDptId = GetInt32(record, currentColumn++);
        myDHO.InvLocId = GetInt32(record, currentColumn++);
        myDHO.DefPrc = GetBooleanByte(record, currentColumn++);
        myDHO.PrcListId = GetInt32(record, currentColumn++);
        myDHO.BasePrice = GetDouble(record, currentColumn++);
        myDHO.LineDisc = GetDouble(record, currentColumn++);
        myDHO.DefBsPric = GetBooleanByte(record, currentColumn++);
        // A row just read from the table matches the database, so it is marked unchanged. Without
        // this, a loaded line would look modified and could be written back needlessly.
        myDHO.IsUnchanged = true;
        break;
    default:
        // Only group 0 exists. Any other group number fails here, and the same holds for the
        // select, update-column and update-parameter methods, so a new group must be added to all
        // four together.
        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
}
        }

        /// <summary>
        /// Returns the needed columns to select to reconstruct an DHO for the given group number.
        /// </summary>
        /// <param name="groupNumber">Group to select columns for.</param>
        /// <returns>Columns to select</returns>
        /// <exception cref="ApplicationException">If the given group number is unknown/unsupported</exception>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first and this class's columns are appended after them, which is
            // the order FillDHOFromReader consumes them in.
            string fields = base.SelectFieldsForGroup(groupNumber);
            // The separator is added only when the base returned columns, so an empty base list
            // does not leave a leading comma.
            if (!String.IsNullOrEmpty(fields)) fields += ", ";
            switch (groupNumber)
            {
                case 0:
                    // This order is the contract with FillDHOFromReader; keep both lists in step.
                    fields += @"lITRecId, nLineNum, sSource, lInventId, lAcctId, dQty, dPrice, dAmt, dCost, dRev, bTsfIn, 
                        bVarLine, bReversal, bService, lAcctDptId, lInvLocId, bDefPrc, lPrcListId, dBasePrice, dLineDisc, bDefBsPric";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return fields;
        }

        /// <summary>
        /// Customizes the INSERT query with the specific fields and parameters for insertion of a new ITRLine record.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The base columns and placeholders go first; the comma goes on both builders together
            // so the column list and value list stay the same length.
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Each column pairs by position with the placeholder on the next line. A mismatch puts
            // values into the wrong columns, or fails when the types clash.
            columnNames.Append("lITRecId, nLineNum, sSource, lInventId, lAcctId, dQty, dPrice, dAmt, dCost, dRev, bTsfIn, bVarLine, bReversal, bService, lAcctDptId, lInvLocId, bDefPrc, lPrcListId, dBasePrice, dLineDisc, bDefBsPric");
            // The "?" prefix is the MySQL Connector/NET parameter marker. Each name must match one
            // passed to AddParameter in AddInsertCommandParametersForDHO.
            paramStr.Append("?lITRecId, ?nLineNum, ?sSource, ?lInventId, ?lAcctId, ?dQty, ?dPrice, ?dAmt, ?dCost, ?dRev, ?bTsfIn, ?bVarLine, ?bReversal, ?bService, ?lAcctDptId, ?lInvLocId, ?bDefPrc, ?lPrcListId, ?dBasePrice, ?dLineDisc, ?bDefBsPric");
        }

        /// <summary>
        /// Customizes the INSERT query with the properties from the specific DHO for insertion of a 
        /// new ITRLine record.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // isReusingCmd is passed through so a reused command has its existing parameters
            // handled instead of receiving duplicate names.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            ITRLineDHO myDHO = (ITRLineDHO) baseDHO;
            // One parameter per placeholder in GetInsertColumns, with DbType matching the column
            // type used when reading.
            AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, myDHO.ITRecId);
            AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, myDHO.LineNum);
            AddParameter(command, isReusingCmd, "?sSource", DbType.String, myDHO.Source);
            AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, myDHO.InventId);
            AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, myDHO.AcctId);
            AddParameter(command, isReusingCmd, "?dQty", DbType.Double, myDHO.Qty);
            AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, myDHO.Price);
            AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, myDHO.Amt);
            AddParameter(command, isReusingCmd, "?dCost", DbType.Double, myDHO.Cost);
            AddParameter(command, isReusingCmd, "?dRev", DbType.Double, myDHO.Rev);
            AddParameter(command, isReusingCmd, "?bTsfIn", DbType.Byte, myDHO.TsfIn);
            AddParameter(command, isReusingCmd, "?bVarLine", DbType.Byte, myDHO.VarLine);
            AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, myDHO.Reversal);
            AddParameter(command, isReusingCmd, "?bService", DbType.Byte, myDHO.Service);
            AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, myDHO.AcctDptId);
            AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, myDHO.InvLocId);
            AddParameter(command, isReusingCmd, "?bDefPrc", DbType.Byte, myDHO.DefPrc);
            AddParameter(command, isReusingCmd, "?lPrcListId", DbType.Int32, myDHO.PrcListId);
            AddParameter(command, isReusingCmd, "?dBasePrice", DbType.Double, myDHO.BasePrice);
            AddParameter(command, isReusingCmd, "?dLineDisc", DbType.Double, myDHO.LineDisc);
            AddParameter(command, isReusingCmd, "?bDefBsPric", DbType.Byte, myDHO.DefBsPric);
        }
        
        /// <summary>
        /// Customizes the UPDATE query with the properties for the specific DHO record provided and
        /// the specified group of columns to update.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ITRLineDHO myDHO = (ITRLineDHO) baseDHO;
switch (groupNumber)
{
    case 0:
        // The SET list also assigns the key columns, so a changed line number or transfer id in
        // the DHO is written to the row.
        AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, myDHO.ITRecId);
        AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, myDHO.LineNum);
        AddParameter(command, isReusingCmd, "?sSource", DbType.String, myDHO.Source);
        AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, myDHO.InventId);
        AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, myDHO.AcctId);
        AddParameter(command, isReusingCmd, "?dQty", DbType.Double, myDHO.Qty);
        AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, myDHO.Price);
        AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, myDHO.Amt);
        AddParameter(command, isReusingCmd, "?dCost", DbType.Double, myDHO.Cost);
        AddParameter(command, isReusingCmd, "?dRev", DbType.Double, myDHO.Rev);
        AddParameter(command, isReusingCmd, "?bTsfIn", DbType.Byte, myDHO.TsfIn);
        AddParameter(command, isReusingCmd, "?bVarLine", DbType.Byte, myDHO.VarLine);
        AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, myDHO.Reversal);
        AddParameter(command, isReusingCmd, "?bService", DbType.Byte, myDHO.Service);
        AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, myDHO.AcctDptId);
        AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, myDHO.InvLocId);
        AddParameter(command, isReusingCmd, "?bDefPrc", DbType.Byte, myDHO.DefPrc);
        AddParameter(command, isReusingCmd, "?lPrcListId", DbType.Int32, myDHO.PrcListId);
        AddParameter(command, isReusingCmd, "?dBasePrice", DbType.Double, myDHO.BasePrice);
        AddParameter(command, isReusingCmd, "?dLineDisc", DbType.Double, myDHO.LineDisc);
        AddParameter(command, isReusingCmd, "?bDefBsPric", DbType.Byte, myDHO.DefBsPric);
        break;
    default:
        // Only group 0 has update parameters; see GetUpdateColumnsForGroup for the matching SET
        // list.
        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
}
        }

        /// <summary>
        /// Customizes the WHERE clause parameters of the UPDATE query with the key properties of
        /// the specific DHO record provided.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ITRLineDHO myDHO = (ITRLineDHO) baseDHO;
            // The WHERE values use a "Wh" prefix so they stay separate parameters from the SET
            // values of the same columns in one command.
            AddParameter(command, isReusingCmd, "?WhlITRecId", DbType.Int32, myDHO.ITRecId);
            AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, myDHO.LineNum);
        }

        /// <summary>
        /// Defines a set of columns to be used in an UPDATE query on the particular set of columns as
        /// represented by the given group number.
        /// </summary>
        /// <param name="groupNumber">Identifier used to decided which columns are to be included.</param>
        /// <returns>Comma separated string of columns and their paramaterized variables for use in an UPDATE query.</returns>
        /// <exception cref="ApplicationException">If the given group number is unknown/unsupported.</exception>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Base SET assignments come first, joined with a comma only when the base gave any.
            string updateString = base.GetUpdateColumnsForGroup(groupNumber);
            if (!String.IsNullOrEmpty(updateString)) updateString += ", ";
            switch(groupNumber)
            {
                case 0:
                    // Each "?name" here must be supplied by AddUpdateCommandParametersForDHO group
                    // 0, or the command runs with an unbound parameter.
                    updateString += "lITRecId = ?lITRecId, nLineNum = ?nLineNum, sSource = ?sSource, lInventId = ?lInventId, lAcctId = ?lAcctId, dQty = ?dQty, dPrice = ?dPrice, dAmt = ?dAmt, dCost = ?dCost, dRev = ?dRev, bTsfIn = ?bTsfIn, bVarLine = ?bVarLine, bReversal = ?bReversal, bService = ?bService, lAcctDptId = ?lAcctDptId, lInvLocId = ?lInvLocId, bDefPrc = ?bDefPrc, lPrcListId = ?lPrcListId, dBasePrice = ?dBasePrice, dLineDisc = ?dLineDisc, bDefBsPric = ?bDefBsPric";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return updateString;
        }

        /// <summary>
        /// Customizes the WHERE clause of the UPDATE query to match the specific key fields of the ITRLine table.
        /// </summary>
        protected override String GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // The row is matched on the full primary key, the same two columns named in
            // PrimaryKeyColumnNames.
            string whereComponentOne = "lITRecId = ?WhlITRecId AND nLineNum = ?WhnLineNum";
            if (String.IsNullOrEmpty(whereClause))
            {
                whereClause = whereComponentOne;
            }
            else
            {
                // Both parts are wrapped in parentheses so an OR inside the base clause cannot
                // bind across the key match. For example, base "a OR b" becomes "(a OR b) AND (key
                // match)".
                whereClause = String.Format("({0}) AND ({1})", whereClause, whereComponentOne);
            }
            return whereClause;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the singleton instance of data layer object
        /// </summary>
        public static ITRLineDLO Instance
        {
            get
            {
                // The instance is created on first access and the same one is returned afterwards.
                if (s_DLO == null)
                {
                    s_DLO = new ITRLineDLO();
                }
                return s_DLO;
            }
        }
        #endregion
    }
}
