/*
 * Maps customer transaction detail objects to the tCusTrDt table, keyed by the integer lId column.
 * It supplies the twenty-column lists used for SELECT, INSERT and UPDATE, binds their values as
 * named ?-parameters, and reads rows back into CustTransDetailDHO in the same column order, so
 * those lists must stay in step with one another. Only group 0 is supported: the select, fill,
 * update-parameter and update-column methods throw ApplicationException for any other group.
 * Updates write the current AuditStamp in the SET list and find the row by key plus
 * AuditStamp.PrevAuditStamp in the WHERE clause. Callers reach one shared object through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Layer Object class for CustTransDetail.  Any queries or commands that
    /// act upon this table should be performed through this class.
    /// </summary>
    public class CustTransDetailDLO : SimplyDLO
    {
        /// <summary>
        /// Shared instance behind Instance; it stays null until Instance is first read.
        /// </summary>
        private static CustTransDetailDLO s_DLO;

        /// <summary>
        /// Protected, so code outside this class and its subclasses gets the object through
        /// Instance.
        /// </summary>
        protected CustTransDetailDLO()
        {
        }

        /// <summary>
        /// Returns true all the time.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Kept true because every column list in this class includes the four audit-stamp
            // columns that the update WHERE clause checks.
            get { return true; }
        }
        #region Table information
        ///<summary>
        /// The table name (no USE Database.dbo syntax!)
        /// </summary>
        public override string TableName
        {
            get { return "tCusTrDt"; }
        }

        ///<summary>
        /// Comma delimited list of column names that make up the primary key.
        /// May contain table aliases, for example: "o.order_id"
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // A single integer key column; GetKeyFromReader and LookupKeyColumnNames both rely on
            // it being just this one column.
            get { return "lId"; }
        }

        ///<summary>
        /// Comma delimited list of column names that make up the revision information.
        /// May contain table aliases, for example: "o.order_id"
        /// </summary>
        public override string RevisionColumnNames
        {
            // The same four audit-stamp columns that GetWhereClause compares against the previous
            // stamp, listed in the order they appear in the select and insert lists.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        #endregion Table information

        //------------------------------------------------------------
        // Methods to override
        //------------------------------------------------------------
        #region Overrides

        /// <summary>
        /// Returns a new instance of the DHO for this DLO.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            // Returns an empty object with default values; FillDHOFromReader is what fills it from
            // a row.
            return new CustTransDetailDHO();
        }

        /// <summary>
        /// Parse the data reader's current record, returning the PK columns
        /// in a KeyInfo object.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int id;
            // Reads the key from ordinal 0, so any query feeding this reader must put lId first in
            // the row; the group 0 list in SelectFieldsForGroup does lead with lId.
            id = EntityDLO.GetInt32(reader, 0, 0);

            return new KeyInfo<int>(id);
        }

        /// <summary>
        /// Assigns a new PID value to the given DHO.  This method is only called
        /// if the DLO is flagged for pre-persist-ID assignment.
        /// </summary>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            // The cast throws InvalidCastException if another DHO type is passed; nextID goes
            // straight into ID, which is bound to the lId key column on insert.
            CustTransDetailDHO newObj = (CustTransDetailDHO)dho;
            newObj.ID = nextID;
        }

        /// <summary>
        /// Returns the corresponding column name for the given enum value.
        /// Used by the GenericDataProvider to get column names based on 
        /// property names given from the client app.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any enum value with no case below, and that null is what the method
            // returns.
            string columnName = null;

            CustTransDetailProperty propCase = ((CustTransDetailProperty)(value));
            switch (propCase)
            {
                case CustTransDetailProperty.ID:
                    columnName = "lId";
                    break;
                case CustTransDetailProperty.TransID:
                    columnName = "lCusTrId";
                    break;
                case CustTransDetailProperty.Date:
                    columnName = "dtDate";
                    break;
                case CustTransDetailProperty.Amount:
                    columnName = "dAmount";
                    break;
                case CustTransDetailProperty.AmountHome:
                    columnName = "dAmtHm";
                    break;
                case CustTransDetailProperty.Source:
                    columnName = "sSource";
                    break;
                case CustTransDetailProperty.TransType:
                    columnName = "nTranType";
                    break;
                case CustTransDetailProperty.IsHistTrans:
                    columnName = "bHistTran";
                    break;
                case CustTransDetailProperty.IsCreditCardTrans:
                    columnName = "bCCard";
                    break;
                case CustTransDetailProperty.ExchRate:
                    columnName = "dExchRate";
                    break;
                case CustTransDetailProperty.ChequeID:
                    columnName = "lChqId";
                    break;
                case CustTransDetailProperty.WebStore:
                    columnName = "bWebStore";
                    break;
                case CustTransDetailProperty.AmtOwing:
                    columnName = "dAmtOwg";
                    break;
                case CustTransDetailProperty.IsReversed:
                    columnName = "bReversed";
                    break;
                case CustTransDetailProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case CustTransDetailProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case CustTransDetailProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case CustTransDetailProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
            }

            return columnName;
        }

        /// <summary>
        /// Append a value parameter to the given command, based on the PropertySortOrder given.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            CustTransDetailDHO obj = (CustTransDetailDHO)dho;
            IDbDataParameter param;
            // The command creates its own parameter, so the object matches the command's data
            // provider.
            param = command.CreateParameter();

            // The sort order's Property selects which DHO field supplies the value; these cases
            // cover the same properties as ColumnNameFromEnum.
            CustTransDetailProperty propCase = ((CustTransDetailProperty)(sortOrder).Property);

            switch (propCase)
            {
                case CustTransDetailProperty.ID:
                    param.Value = obj.ID;
                    param.DbType = DbType.Int32;
                    break;
                case CustTransDetailProperty.TransID:
                    param.Value = obj.TransID;
                    param.DbType = DbType.Int32;
                    break;
                case CustTransDetailProperty.Date:
                    param.Value = obj.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case CustTransDetailProperty.Amount:
                    param.Value = obj.Amount;
                    param.DbType = DbType.Double;
                    break;
                case CustTransDetailProperty.AmountHome:
                    param.Value = obj.AmountHome;
                    param.DbType = DbType.Double;
                    break;
                case CustTransDetailProperty.Source:
                    param.Value = obj.Source;
                    param.DbType = DbType.String;
                    // Size is the current length of the string, e.g. a five-character Source gives
                    // Size 5.
                    param.Size = obj.Source.Length;
                    break;
                case CustTransDetailProperty.TransType:
                    param.Value = obj.TransType;
                    param.DbType = DbType.Int16;
                    break;
                case CustTransDetailProperty.IsHistTrans:
                    param.Value = obj.IsHistTrans;
                    // Flag values are sent with DbType.Byte, the same columns FillDHOFromReader
                    // reads back with GetBooleanByte.
                    param.DbType = DbType.Byte;
                    break;
                case CustTransDetailProperty.IsCreditCardTrans:
                    param.Value = obj.IsCreditCardTrans;
                    param.DbType = DbType.Byte;
                    break;
                case CustTransDetailProperty.ExchRate:
                    param.Value = obj.ExchRate;
                    param.DbType = DbType.Double;
                    break;
                case CustTransDetailProperty.ChequeID:
                    param.Value = obj.ChequeID;
                    param.DbType = DbType.Int32;
                    break;
                case CustTransDetailProperty.WebStore:
                    param.Value = obj.WebStore;
                    param.DbType = DbType.Int32;
                    break;
                case CustTransDetailProperty.AmtOwing:
                    param.Value = obj.AmtOwing;
                    param.DbType = DbType.Double;
                    break;
                case CustTransDetailProperty.IsReversed:
                    param.Value = obj.IsReversed;
                    param.DbType = DbType.Byte;
                    break;
                case CustTransDetailProperty.AuditStamp_Date:
                    // Audit cases take the current AuditStamp values, not PrevAuditStamp.
                    param.Value = obj.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case CustTransDetailProperty.AuditStamp_Time:
                    param.Value = obj.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case CustTransDetailProperty.AuditStamp_UserId:
                    param.Value = obj.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    param.Size = obj.AuditStamp.UserId.Length;
                    break;
                case CustTransDetailProperty.AuditStamp_OrgId:
                    param.Value = obj.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = obj.AuditStamp.OrgId.Length;
                    break;


                // Any property without a case throws here, before the parameter is named or added,
                // so the command is left unchanged.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            param.ParameterName = parameterName;
            command.Parameters.Add(param);

            return param;
        }

        /// <summary>
        /// Returns an array of column names matching the given KeyInfo's values.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyProps = null;
            // Only KeyInfo<int> is accepted, matching the single lId column; any other key type,
            // and a null key, fails this test, is logged, and raises ArgumentException.
            if (key is KeyInfo<int>)
            {
                keyProps = new string[] { "lId" };
            }
            else
            {
                Log.Error(LogCategory.DataAccess, "Bad key type given for CustTransDetail");
                throw new ArgumentException("Unknown key type", "key");
            }

            return keyProps;
        }

        //---------------------------------------------
        // Multiple table support:
        // Each query is broken down into multiple "groups",
        // that define the fields returned from the select
        // statement.  ExecuteReader creates one DHO
        // for each group of columns.
        //---------------------------------------------
        #region Multiple groups

        /// <summary>
        /// Fills the given DHO with the current record in the data record.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its own columns first and advances currentColumn by ref, so
            // this group's reads start where it stops, and the caller sees the position after the
            // last column read here.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            CustTransDetailDHO obj = (CustTransDetailDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Reads follow the exact order of the group 0 list in SelectFieldsForGroup;
                    // e.g. starting at 0 with no base columns, lId is read at 0, lBnkAcctId at 7
                    // and sASOrgId at 19, leaving currentColumn at 20.
                    obj.ID = GetInt32(record, currentColumn++);
                    obj.TransID = GetInt32(record, currentColumn++);
                    obj.Date = GetNullableDateTime(record, currentColumn++);
                    obj.Amount = GetDouble(record, currentColumn++);
                    obj.AmountHome = GetDouble(record, currentColumn++);
                    obj.Source = GetString(record, currentColumn++);
                    obj.TransType = GetInt16(record, currentColumn++);
                    obj.BankAcctNumber = GetInt32(record, currentColumn++);
                    obj.IsHistTrans = GetBooleanByte(record, currentColumn++);
                    obj.IsCreditCardTrans = GetBooleanByte(record, currentColumn++);
                    obj.ExchRate = GetDouble(record, currentColumn++);
                    obj.ChequeID = GetInt32(record, currentColumn++);
                    obj.BankDeptID = GetInt32(record, currentColumn++);
                    obj.WebStore = GetInt32(record, currentColumn++);
                    obj.AmtOwing = GetDouble(record, currentColumn++);
                    obj.IsReversed = GetBooleanByte(record, currentColumn++);
                    obj.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    obj.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    obj.AuditStamp.UserId = GetString(record, currentColumn++);
                    obj.AuditStamp.OrgId = GetString(record, currentColumn++);

                    // Set after every field has been assigned, so the loaded object ends up
                    // flagged unchanged.
                    obj.IsUnchanged = true;
                    break;
                default:
                    // Group 0 is the only group; any other number is rejected with the group
                    // number and the runtime class name in the message.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}." , groupNumber, GetType().Name)); 
            }
            
        }

        /// <summary>
        /// Returns a portion of the SELECT statement, the list of columns
        /// that are to be returned from the query.  Add column names
        /// appropriate to the given group number.  Base group
        /// is 0, and each distinctly-DHO-populated group is the next number
        /// (1, 2, etc.).
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base fields come first; the comma is added only when the base returned text, so with
            // an empty or null base the list starts directly at lId.
            string fields = base.SelectFieldsForGroup(groupNumber);

            if (fields != null && fields.Length != 0)
            {
                fields += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // The verbatim string carries a line break and indentation inside the list,
                    // which SQL treats as plain whitespace; the order here fixes the column
                    // positions that FillDHOFromReader reads.
                    fields += @"lId, lCusTrId, dtDate, dAmount, dAmtHm, sSource, nTranType, lBnkAcctId, bHistTran, bCCard, dExchRate, 
                        lChqId, lBankDptId, bWebStore, dAmtOwg, bReversed, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber, GetType().Name));
            }

            return fields;
        }

        #endregion Multiple groups


        //--------------------------------------------------------
        // Insert
        //--------------------------------------------------------

        /// <summary>
        /// Appends the column list and values to insert in the database.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // Get base class column names:
            base.GetInsertColumns(columnNames, paramStr);

            // Separators go into both builders together, so column names and placeholders stay
            // aligned position by position after the base class has written its part.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // The twenty names and the twenty placeholders must keep the same order; each ?name is
            // bound by AddInsertCommandParametersForDHO under exactly that name.
            columnNames.Append("lId, lCusTrId, dtDate, dAmount, dAmtHm, sSource, nTranType, lBnkAcctId, bHistTran, bCCard, dExchRate, lChqId, lBankDptId, bWebStore, dAmtOwg, bReversed, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lId, ?lCusTrId, ?dtDate, ?dAmount, ?dAmtHm, ?sSource, ?nTranType, ?lBnkAcctId, ?bHistTran, ?bCCard, ?dExchRate, ?lChqId, ?lBankDptId, ?bWebStore, ?dAmtOwg, ?bReversed, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Add command parameters to the INSERT command, using the given DHO as the source of
        /// the data.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base class binds its parameters first, before this method touches the audit
            // stamp.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            CustTransDetailDHO dho = (CustTransDetailDHO)baseDHO;

            // Called before any audit value is bound, so the four stamp parameters below take
            // whatever AuditStamp holds after it runs.
            dho.AuditStamp.PreIncrement();

            // Parameter names must match the placeholders built in GetInsertColumns; the DbType of
            // each is fixed here, independent of the value's runtime type.
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, "?lCusTrId", DbType.Int32, dho.TransID);
            AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, dho.Date);
            AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
            AddParameter(command, isReusingCmd, "?dAmtHm", DbType.Double, dho.AmountHome);
            AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
            AddParameter(command, isReusingCmd, "?nTranType", DbType.Int16, dho.TransType);
            AddParameter(command, isReusingCmd, "?lBnkAcctId", DbType.Int32, dho.BankAcctNumber);
            AddParameter(command, isReusingCmd, "?bHistTran", DbType.Byte, dho.IsHistTrans);
            AddParameter(command, isReusingCmd, "?bCCard", DbType.Byte, dho.IsCreditCardTrans);
            AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
            AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, dho.ChequeID);
            AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, dho.BankDeptID);
            AddParameter(command, isReusingCmd, "?bWebStore", DbType.Int32, dho.WebStore);
            AddParameter(command, isReusingCmd, "?dAmtOwg", DbType.Double, dho.AmtOwing);
            AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, dho.IsReversed);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        //--------------------------------------------------------
        // Update
        //--------------------------------------------------------

        //---------------------
        // Add parameters
        //---------------------

        /// <summary>
        /// Add parameters and their values to the given command for the given
        /// group.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base class adds its parameters for this group first.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            CustTransDetailDHO dho = (CustTransDetailDHO)baseDHO;

            // Checked before the switch, so an unsupported group throws without the stamp being
            // advanced.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0: // Main table:
                    // Names and order follow the SET list in GetUpdateColumnsForGroup; lId is
                    // rewritten with its own value, while the row itself is located through
                    // ?WhlId.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
                    AddParameter(command, isReusingCmd, "?lCusTrId", DbType.Int32, dho.TransID);
                    AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, dho.Date);
                    AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
                    AddParameter(command, isReusingCmd, "?dAmtHm", DbType.Double, dho.AmountHome);
                    AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
                    AddParameter(command, isReusingCmd, "?nTranType", DbType.Int16, dho.TransType);
                    AddParameter(command, isReusingCmd, "?lBnkAcctId", DbType.Int32, dho.BankAcctNumber);
                    AddParameter(command, isReusingCmd, "?bHistTran", DbType.Byte, dho.IsHistTrans);
                    AddParameter(command, isReusingCmd, "?bCCard", DbType.Byte, dho.IsCreditCardTrans);
                    AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
                    AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, dho.ChequeID);
                    AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, dho.BankDeptID);
                    AddParameter(command, isReusingCmd, "?bWebStore", DbType.Int32, dho.WebStore);
                    AddParameter(command, isReusingCmd, "?dAmtOwg", DbType.Double, dho.AmtOwing);
                    AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, dho.IsReversed);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber, GetType().Name));
            }
        }

        /// <summary>
        /// Add where clause parameters for a single group to the given command based on the <paramref name="baseDHO"/>.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base class adds its WHERE parameters for this group first.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            CustTransDetailDHO dho = (CustTransDetailDHO)baseDHO;

            // Added for every group number, with no group check; the ?Wh names are the
            // placeholders used in GetWhereClause.
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID );
            // These come from AuditStamp.PrevAuditStamp, while the SET parameters come from
            // AuditStamp, so the WHERE tests the stored stamp against the previous one and the SET
            // writes the new one.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Get the UPDATE table and columns for the given group, in the form [TableName, SET Col1 = ?val1, Col2 = ?val2, ...]
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // The base text comes first; the comma is added only when it is non-empty, the same
            // rule SelectFieldsForGroup follows.
            string columns = base.GetUpdateColumnsForGroup(groupNumber);

            if (columns != null && columns.Length != 0)
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case 0: // Main table:
                    // Each column = ?param pair must match a name bound in
                    // AddUpdateCommandParametersForDHO for group 0.
                    columns += "lId = ?lId, lCusTrId = ?lCusTrId, dtDate = ?dtDate, dAmount = ?dAmount, dAmtHm = ?dAmtHm, sSource = ?sSource, nTranType = ?nTranType, lBnkAcctId = ?lBnkAcctId, bHistTran = ?bHistTran, bCCard = ?bCCard, dExchRate = ?dExchRate, lChqId = ?lChqId, lBankDptId = ?lBankDptId, bWebStore = ?bWebStore, dAmtOwg = ?dAmtOwg, bReversed = ?bReversed, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber, GetType().Name));
            }

            return columns;
        }

        ///<summary>
        /// Returns additional WHERE clause conditions that will be appended for each
        /// group upon an update.
        /// </summary>
        protected override string GetWhereClause()
        {
            // The base clause, if any, is kept and combined with this class's conditions below.
            string where = base.GetWhereClause();

            // Finds the row by key and audit stamp: dates match when TIMESTAMPDIFF in days is 0,
            // times when it is 0 in seconds, and each stamp column also passes if NULL in the row.
            // Example: a stored dtASDate on the same day as ?WhdtASDate gives 0 and passes, but a
            // stored sASUserId that differs from ?WhsASUserId fails, so the update matches no row.
            string myWhereClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // A null or empty base clause is simply replaced; otherwise both are parenthesised and
            // joined, e.g. base X gives "(X) AND (lId = ?WhlId AND ...)".
            if (where == null || where.Length == 0)
            {
                where = myWhereClause;
            }
            else
            {
                where = string.Format("({0}) AND ({1})", where, myWhereClause);
            }

            return where;
        }
        #endregion Overrides

        #region Properties

        /// <summary>
        /// Singleton instance of the CustTransDetailDLO
        /// </summary>
        public static CustTransDetailDLO Instance
        {
            get
            {
                // Created on the first read of Instance; every later read returns that same
                // object.
                if (s_DLO == null)
                {
                    s_DLO = new CustTransDetailDLO();
                }
                return s_DLO;
            }
        }

        #endregion Properties
    }
}
