/*
 * Maps deposit records between the tDeposit table and DepositDHO objects, supplying the table
 * name, key, audit-stamp columns, SQL column lists and the matching named parameters that a
 * generic data-access base class needs. Reads pair SelectFieldsForGroup with FillDHOFromReader,
 * which must list the same 24 columns in the same order after whatever the base class contributes.
 * Inserts and updates pair a column or SET list with methods that bind parameters under the same
 * ?-prefixed names. Updates are further narrowed by GetWhereClause, whose ?Wh parameters carry the
 * row id and the previous audit stamp, so the statement only matches a row whose stored stamp
 * still agrees with it or is null. Only group 0 is handled; every group-based method throws for
 * any other group number, and one shared instance is reached through Instance.
 */
#pragma warning disable 1591

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    public class DepositDLO : SimplyDLO
    {
        /// <summary>
        /// Shared instance, created on first use by Instance and returned on every later call.
        /// </summary>
        static DepositDLO s_DLO;

        #region constructors, DHO creation, ColumnNameFromEnum

        /// <summary>
        /// Protected so callers outside the class hierarchy obtain the object through Instance
        /// rather than building their own.
        /// </summary>
        protected DepositDLO()
        {
        }

        /// <summary>
        /// Tells the base class that tDeposit carries the four audit-stamp columns listed in
        /// RevisionColumnNames, which this class binds on insert and update and checks in the
        /// update WHERE clause.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        public override string TableName
        {
            get { return "tDeposit"; }
        }

        /// <summary>
        /// A single integer key column; it agrees with the KeyInfo&lt;int&gt; built in
        /// GetKeyFromReader and the only key type LookupKeyColumnNames accepts.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lId";
            }
        }

        /// <summary>
        /// The same four columns appear at the end of the insert and update lists and, as ?Wh
        /// parameters, in GetWhereClause; renaming one means changing every one of those strings.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        /// <summary>
        /// Returns an empty DepositDHO; FillDHOFromReader and AssignNextPID both cast the
        /// base-typed DHO back to DepositDHO, so any DHO reaching them must be of this type.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new DepositDHO();
        }

        /// <summary>
        /// Wraps the integer in column 0 of the record as the key, passing 0 as the default value;
        /// the record must therefore hold the id in its first column.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase GetKeyFromReader(System.Data.IDataRecord reader)
        {
            int columnNum = 0;
            return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(EntityDLO.GetInt32(reader, columnNum, 0));
        }

        /// <summary>
        /// Stores the id supplied by the caller in the DHO; the cast throws InvalidCastException if
        /// a DHO of another type is passed.
        /// </summary>
        protected override void AssignNextPID(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho, int nextID)
        {
            DepositDHO currDHO = (DepositDHO)dho;
            currDHO.ID = nextID;
        }

        /// <summary>
        /// Translates a DepositProperty value into its tDeposit column name, for example Amount to
        /// dAmount and ID to lId.
        /// </summary>
        protected override string ColumnNameFromEnum(System.Enum value)
        {
            // Stays null when no case matches, so an unlisted property value yields a null column
            // name rather than an exception.
            string colName = null;
            switch ((PropertyEnums.DepositProperty)value)
            {
                case PropertyEnums.DepositProperty.AcctId:
                    colName = "lAcctId";
                    break;
                case PropertyEnums.DepositProperty.AcctName:
                    colName = "sAcctName";
                    break;
                case PropertyEnums.DepositProperty.AcctNum:
                    colName = "sAcctNum";
                    break;
                case PropertyEnums.DepositProperty.Amount:
                    colName = "dAmount";
                    break;
                case PropertyEnums.DepositProperty.AuditStamp_Date:
                    colName = "dtASDate";
                    break;
                case PropertyEnums.DepositProperty.AuditStamp_Time:
                    colName = "tmASTime";
                    break;
                case PropertyEnums.DepositProperty.AuditStamp_UserId:
                    colName = "sASUserId";
                    break;
                case PropertyEnums.DepositProperty.AuditStamp_OrgId:
                    colName = "sASOrgId";
                    break;
                case PropertyEnums.DepositProperty.BrchName:
                    colName = "sBrchName";
                    break;
                case PropertyEnums.DepositProperty.CashAmt:
                    colName = "dCashAmt";
                    break;
                case PropertyEnums.DepositProperty.ChqAmt:
                    colName = "dChqAmt";
                    break;
                case PropertyEnums.DepositProperty.Comment:
                    colName = "sComment";
                    break;
                case PropertyEnums.DepositProperty.CurrId:
                    colName = "lCurrId";
                    break;
                case PropertyEnums.DepositProperty.Date:
                    colName = "dtDate";
                    break;
                case PropertyEnums.DepositProperty.Dscnd:
                    colName = "bDscnd";
                    break;
                case PropertyEnums.DepositProperty.ID:
                    colName = "lId";
                    break;
                case PropertyEnums.DepositProperty.JEntId:
                    colName = "lJEntId";
                    break;
                case PropertyEnums.DepositProperty.Posted:
                    colName = "bPosted";
                    break;
                case PropertyEnums.DepositProperty.Printed:
                    colName = "bPrinted";
                    break;
                case PropertyEnums.DepositProperty.RmBPLst:
                    colName = "bRmBPLst";
                    break;
                case PropertyEnums.DepositProperty.Source:
                    colName = "sSource";
                    break;
                case PropertyEnums.DepositProperty.SrtBy:
                    colName = "nSrtBy";
                    break;
                case PropertyEnums.DepositProperty.TranNum:
                    colName = "sTranNum";
                    break;
                case PropertyEnums.DepositProperty.User:
                    colName = "sUser";
                    break;
            }
            // Callers receive null for any DepositProperty value not handled above and must allow
            // for it.
            return colName;
        }
        #endregion

        #region AppendValueParameter
        /// <summary>
        /// Builds one parameter holding the DHO's current value of the property named by
        /// sortOrder.Property, adds it to the command under parameterName and returns it. The
        /// DbType in each case follows the column prefix: l to Int32, d to Double, dt and tm to
        /// DateTime, n to Int16, b to Byte and s to String. An unlisted property throws before
        /// anything is added to the command.
        /// </summary>
        protected override System.Data.IDbDataParameter AppendValueParameter(System.Data.IDbCommand command, string parameterName, Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder sortOrder, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
        {
            // The cast requires a DepositDHO; any other DHO type throws InvalidCastException here.
            DepositDHO currDHO = (DepositDHO)dho;

            // The parameter comes from the command itself so it has the provider's own parameter
            // type.
            System.Data.IDbDataParameter param = command.CreateParameter();
            switch ((PropertyEnums.DepositProperty)sortOrder.Property)
            {
                case PropertyEnums.DepositProperty.AcctId:
                    param.Value = currDHO.AcctId;
                    param.DbType = System.Data.DbType.Int32;
                    break;
                case PropertyEnums.DepositProperty.AcctName:
                    param.Value = currDHO.AcctName;
                    param.DbType = System.Data.DbType.String;
                    // Size is set to the current string length, so a name of "Main" gives Size 4;
                    // the property must be non-null because Length is read.
                    param.Size = currDHO.AcctName.Length;
                    break;
                case PropertyEnums.DepositProperty.AcctNum:
                    param.Value = currDHO.AcctNum;
                    param.DbType = System.Data.DbType.String;
                    param.Size = currDHO.AcctNum.Length;
                    break;
                case PropertyEnums.DepositProperty.Amount:
                    param.Value = currDHO.Amount;
                    param.DbType = System.Data.DbType.Double;
                    break;
                case PropertyEnums.DepositProperty.AuditStamp_Date:
                    // The audit-stamp date and time go into separate parameters, matching the
                    // separate dtASDate and tmASTime columns.
                    param.Value = currDHO.AuditStamp.Date;
                    param.DbType = System.Data.DbType.DateTime;
                    break;
                case PropertyEnums.DepositProperty.AuditStamp_Time:
                    param.Value = currDHO.AuditStamp.Time;
                    param.DbType = System.Data.DbType.DateTime;
                    break;
                case PropertyEnums.DepositProperty.AuditStamp_UserId:
                    param.Value = currDHO.AuditStamp.UserId;
                    param.DbType = System.Data.DbType.String;
                    // As with the other string cases, the UserId value must be non-null for Length
                    // to be read.
                    param.Size = currDHO.AuditStamp.UserId.Length;
                    break;
                case PropertyEnums.DepositProperty.AuditStamp_OrgId:
                    param.Value = currDHO.AuditStamp.OrgId;
                    param.DbType = System.Data.DbType.String;
                    param.Size = currDHO.AuditStamp.OrgId.Length;
                    break;
                case PropertyEnums.DepositProperty.BrchName:
                    param.Value = currDHO.BrchName;
                    param.DbType = System.Data.DbType.String;
                    param.Size = currDHO.BrchName.Length;
                    break;
                case PropertyEnums.DepositProperty.CashAmt:
                    param.Value = currDHO.CashAmt;
                    param.DbType = System.Data.DbType.Double;
                    break;
                case PropertyEnums.DepositProperty.ChqAmt:
                    param.Value = currDHO.ChqAmt;
                    param.DbType = System.Data.DbType.Double;
                    break;
                case PropertyEnums.DepositProperty.Comment:
                    param.Value = currDHO.Comment;
                    param.DbType = System.Data.DbType.String;
                    param.Size = currDHO.Comment.Length;
                    break;
                case PropertyEnums.DepositProperty.CurrId:
                    param.Value = currDHO.CurrId;
                    param.DbType = System.Data.DbType.Int32;
                    break;
                case PropertyEnums.DepositProperty.Date:
                    param.Value = currDHO.Date;
                    param.DbType = System.Data.DbType.DateTime;
                    break;
                case PropertyEnums.DepositProperty.Dscnd:
                    param.Value = currDHO.Dscnd;
                    // The DHO holds this flag as a boolean, read back by GetBooleanByte, while the
                    // column type is given as Byte.
                    param.DbType = System.Data.DbType.Byte;
                    break;
                case PropertyEnums.DepositProperty.ID:
                    param.Value = currDHO.ID;
                    param.DbType = System.Data.DbType.Int32;
                    break;
                case PropertyEnums.DepositProperty.JEntId:
                    param.Value = currDHO.JEntId;
                    param.DbType = System.Data.DbType.Int32;
                    break;
                case PropertyEnums.DepositProperty.Posted:
                    param.Value = currDHO.Posted;
                    param.DbType = System.Data.DbType.Byte;
                    break;
                case PropertyEnums.DepositProperty.Printed:
                    param.Value = currDHO.Printed;
                    param.DbType = System.Data.DbType.Byte;
                    break;
                case PropertyEnums.DepositProperty.RmBPLst:
                    param.Value = currDHO.RmBPLst;
                    param.DbType = System.Data.DbType.Byte;
                    break;
                case PropertyEnums.DepositProperty.Source:
                    param.Value = currDHO.Source;
                    param.DbType = System.Data.DbType.String;
                    param.Size = currDHO.Source.Length;
                    break;
                case PropertyEnums.DepositProperty.SrtBy:
                    param.Value = currDHO.SrtBy;
                    // nSrtBy is the only Int16 column, matching GetInt16 in FillDHOFromReader.
                    param.DbType = System.Data.DbType.Int16;
                    break;
                case PropertyEnums.DepositProperty.TranNum:
                    param.Value = currDHO.TranNum;
                    param.DbType = System.Data.DbType.String;
                    param.Size = currDHO.TranNum.Length;
                    break;
                case PropertyEnums.DepositProperty.User:
                    param.Value = currDHO.User;
                    param.DbType = System.Data.DbType.String;
                    param.Size = currDHO.User.Length;
                    break;
                default:
                    // Reached for any property value missing from the cases above; no parameter is
                    // added to the command in that case.
                    throw new System.InvalidCastException("Unknown property given.");
            }
            // Name and command registration come after the switch so they apply to every case that
            // set a value.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);

            return param;
        }
        #endregion

        #region LookupKeyColumnNames
        /// <summary>
        /// Returns the key column names for a key object; only KeyInfo&lt;int&gt; is accepted,
        /// giving the single column lId.
        /// </summary>
        protected override string[] LookupKeyColumnNames(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase key)
        {
            string[] keyNames = null;
            if (key is Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>)
            {
                keyNames = new string[] { "lId" };
            }
            else
            {
                // Any other key type is logged under the DLO category and then rejected with an
                // ArgumentException naming the key argument.
                Log.Error(Sage.DALRONO.RALNONO.Framework.Common.LogCategory.DLO, "Bad key type given for Deposit");
                throw new System.ArgumentException("Unknown key type", "key");
            }

            return keyNames;
        }
        #endregion

        #region FillDHOFromReader
        /// <summary>
        /// Populates a DepositDHO from one record row, advancing currentColumn past each value it
        /// consumes so the caller sees where this class's columns ended.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, System.Data.IDataRecord record, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its own leading columns first and moves currentColumn past
            // them; this matches SelectFieldsForGroup, which puts the base fields ahead of this
            // class's list.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            DepositDHO currDHO = (DepositDHO)baseDHO;

            // Only group 0 is defined; any other group throws after the base class has already
            // read its columns.
            switch (groupNumber)
            {
                case 0:
                    // Reads follow the group-0 SELECT order exactly: lAcctId, sAcctName and so on
                    // up to sUser, 24 columns in all. If the base class consumed 2 columns,
                    // currentColumn enters at 2, AcctId is read from column 2 and the value left
                    // in currentColumn is 26.
                    currDHO.AcctId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    currDHO.AcctName = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    currDHO.AcctNum = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    currDHO.Amount = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    // Audit dates and times are read as nullable values with no default, unlike
                    // the string and number columns, which take the defaults passed here.
                    currDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    currDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    currDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    currDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    currDHO.BrchName = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    currDHO.CashAmt = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    currDHO.ChqAmt = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    currDHO.Comment = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    currDHO.CurrId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    currDHO.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    // Byte flag columns are read as booleans with false as the default.
                    currDHO.Dscnd = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    // The id sits in the sixteenth position of this class's list, after the audit
                    // columns, not first.
                    currDHO.ID = EntityDLO.GetInt32(record, currentColumn++, 0);
                    currDHO.JEntId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    currDHO.Posted = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    currDHO.Printed = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    currDHO.RmBPLst = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    currDHO.Source = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    currDHO.SrtBy = EntityDLO.GetInt16(record, currentColumn++, 0);
                    currDHO.TranNum = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    currDHO.User = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    // Marks the freshly loaded DHO as matching the stored row.
                    currDHO.IsUnchanged = true;
                break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }
        #endregion

        #region SelectFieldsForGroup
        /// <summary>
        /// Builds the SELECT field list for a group, putting the base class's fields first and then
        /// this class's 24 columns for group 0.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string result = base.SelectFieldsForGroup(groupNumber);

            // The comma is only added when the base returned something, so an empty or null base
            // result gives just this class's list; += on a null string yields only the appended
            // text.
            if (result != null && result.Length > 0)
            {
                result += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // The order here must stay identical to the reads in FillDHOFromReader. The
                    // line breaks and spaces inside this verbatim string become part of the SQL
                    // text.
                    result += @"lAcctId, sAcctName, sAcctNum, dAmount, dtASDate, tmASTime, sASUserId, sASOrgId, sBrchName, dCashAmt, dChqAmt, 
                        sComment, lCurrId, dtDate, bDscnd, lId, lJEntId, bPosted, bPrinted, bRmBPLst, sSource, nSrtBy, 
                        sTranNum, sUser";
                break;
                default:
                    // Any group other than 0 throws instead of returning a partial field list.
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return result;
        }
        #endregion

        #region GetInsertColumns
        /// <summary>
        /// Appends the insert column names and their parameter placeholders to two builders kept in
        /// step, one entry in each builder per column.
        /// </summary>
        protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // The separator goes on both builders together so the column list and the placeholder
            // list keep the same length.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Column order differs from the SELECT list; each placeholder carries the column name
            // with a ? prefix, and those names must match the ones bound in
            // AddInsertCommandParametersForDHO.
            columnNames.Append("lId, dtDate, lAcctId, sAcctName, sBrchName, sTranNum, sAcctNum, sComment, sSource, nSrtBy, bDscnd, dAmount, lCurrId, dChqAmt, dCashAmt, bPrinted, sUser, lJEntId, bPosted, bRmBPLst, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lId, ?dtDate, ?lAcctId, ?sAcctName, ?sBrchName, ?sTranNum, ?sAcctNum, ?sComment, ?sSource, ?nSrtBy, ?bDscnd, ?dAmount, ?lCurrId, ?dChqAmt, ?dCashAmt, ?bPrinted, ?sUser, ?lJEntId, ?bPosted, ?bRmBPLst, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }
        #endregion

        #region AddInsertCommandParametersForDHO
        /// <summary>
        /// Binds every insert placeholder from the DHO's values under the same ?-prefixed names
        /// used in GetInsertColumns, passing isReusingCmd through to each call.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            DepositDHO currDHO = (DepositDHO)baseDHO;

            // Runs before any audit-stamp value is read, so the four ?dtASDate, ?tmASTime,
            // ?sASUserId and ?sASOrgId values reflect the stamp after PreIncrement.
            currDHO.AuditStamp.PreIncrement();

            // The id is bound from the DHO as it stands; AssignNextPID is one place in this class
            // that sets it.
            EntityDLO.AddParameter(command, isReusingCmd, "?lId", System.Data.DbType.Int32, currDHO.ID);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", System.Data.DbType.DateTime, currDHO.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", System.Data.DbType.Int32, currDHO.AcctId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAcctName", System.Data.DbType.String, currDHO.AcctName);
            EntityDLO.AddParameter(command, isReusingCmd, "?sBrchName", System.Data.DbType.String, currDHO.BrchName);
            EntityDLO.AddParameter(command, isReusingCmd, "?sTranNum", System.Data.DbType.String, currDHO.TranNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAcctNum", System.Data.DbType.String, currDHO.AcctNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?sComment", System.Data.DbType.String, currDHO.Comment);
            EntityDLO.AddParameter(command, isReusingCmd, "?sSource", System.Data.DbType.String, currDHO.Source);
            EntityDLO.AddParameter(command, isReusingCmd, "?nSrtBy", System.Data.DbType.Int16, currDHO.SrtBy);
            // Booleans are passed with DbType.Byte, consistent with the b-prefixed columns being
            // read back through GetBooleanByte.
            EntityDLO.AddParameter(command, isReusingCmd, "?bDscnd", System.Data.DbType.Byte, currDHO.Dscnd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", System.Data.DbType.Double, currDHO.Amount);
            EntityDLO.AddParameter(command, isReusingCmd, "?lCurrId", System.Data.DbType.Int32, currDHO.CurrId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dChqAmt", System.Data.DbType.Double, currDHO.ChqAmt);
            EntityDLO.AddParameter(command, isReusingCmd, "?dCashAmt", System.Data.DbType.Double, currDHO.CashAmt);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", System.Data.DbType.Byte, currDHO.Printed);
            EntityDLO.AddParameter(command, isReusingCmd, "?sUser", System.Data.DbType.String, currDHO.User);
            EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", System.Data.DbType.Int32, currDHO.JEntId);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPosted", System.Data.DbType.Byte, currDHO.Posted);
            EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", System.Data.DbType.Byte, currDHO.RmBPLst);
            // The audit-stamp date and time are bound as two separate DateTime parameters to match
            // the split dtASDate and tmASTime columns.
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, currDHO.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, currDHO.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, currDHO.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, currDHO.AuditStamp.OrgId);
        }
        #endregion

        #region AddUpdateCommandParametersForDHO
        /// <summary>
        /// Binds the SET-list parameters for an update of the given group, under the names used by
        /// GetUpdateColumnsForGroup.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            DepositDHO currDHO = (DepositDHO)baseDHO;

            // The stamp is advanced only for group 0 and before binding, so the SET list writes
            // the advanced stamp while the WHERE parameters use PrevAuditStamp.
            if (groupNumber == 0)
            {
                currDHO.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    // The id is written back in the SET list as well as used in the WHERE clause
                    // through ?WhlId.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lId", System.Data.DbType.Int32, currDHO.ID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", System.Data.DbType.DateTime, currDHO.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", System.Data.DbType.Int32, currDHO.AcctId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sAcctName", System.Data.DbType.String, currDHO.AcctName);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sBrchName", System.Data.DbType.String, currDHO.BrchName);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sTranNum", System.Data.DbType.String, currDHO.TranNum);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sAcctNum", System.Data.DbType.String, currDHO.AcctNum);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sComment", System.Data.DbType.String, currDHO.Comment);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sSource", System.Data.DbType.String, currDHO.Source);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nSrtBy", System.Data.DbType.Int16, currDHO.SrtBy);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bDscnd", System.Data.DbType.Byte, currDHO.Dscnd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", System.Data.DbType.Double, currDHO.Amount);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCurrId", System.Data.DbType.Int32, currDHO.CurrId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dChqAmt", System.Data.DbType.Double, currDHO.ChqAmt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dCashAmt", System.Data.DbType.Double, currDHO.CashAmt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", System.Data.DbType.Byte, currDHO.Printed);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sUser", System.Data.DbType.String, currDHO.User);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lJEntId", System.Data.DbType.Int32, currDHO.JEntId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPosted", System.Data.DbType.Byte, currDHO.Posted);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", System.Data.DbType.Byte, currDHO.RmBPLst);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, currDHO.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, currDHO.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, currDHO.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, currDHO.AuditStamp.OrgId);
                    break;
                default:
                    // Any other group throws; no parameters from this class are added in that
                    // case.
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }
        #endregion

        #region AddUpdateWhereParametersForDHO
        /// <summary>
        /// Binds the ?Wh parameters used by GetWhereClause: the row id and the four fields of the
        /// previous audit stamp. These do not depend on groupNumber.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            DepositDHO currDHO = (DepositDHO)baseDHO;

            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", System.Data.DbType.Int32, currDHO.ID);
            // PrevAuditStamp is read here, not the current stamp, so the WHERE clause compares the
            // stored row against the stamp that was in place before the pending change.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", System.Data.DbType.DateTime, currDHO.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", System.Data.DbType.DateTime, currDHO.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", System.Data.DbType.String, currDHO.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", System.Data.DbType.String, currDHO.AuditStamp.PrevAuditStamp.OrgId);
        }
        #endregion

        #region GetUpdateColumnsForGroup
        /// <summary>
        /// Builds the SET clause for a group from the base class's assignments plus this class's 24
        /// column = ?column pairs for group 0.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string result = base.GetUpdateColumnsForGroup(groupNumber);

            // Same separator rule as SelectFieldsForGroup: a comma only follows a non-empty base
            // result.
            if (result != null && result.Length > 0)
            {
                result += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // Each right-hand name must match a parameter bound in
                    // AddUpdateCommandParametersForDHO.
                    result += "lId = ?lId, dtDate = ?dtDate, lAcctId = ?lAcctId, sAcctName = ?sAcctName, sBrchName = ?sBrchName, sTranNum = ?sTranNum, sAcctNum = ?sAcctNum, sComment = ?sComment, sSource = ?sSource, nSrtBy = ?nSrtBy, bDscnd = ?bDscnd, dAmount = ?dAmount, lCurrId = ?lCurrId, dChqAmt = ?dChqAmt, dCashAmt = ?dCashAmt, bPrinted = ?bPrinted, sUser = ?sUser, lJEntId = ?lJEntId, bPosted = ?bPosted, bRmBPLst = ?bRmBPLst, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return result;
        }
        #endregion

        #region GetWhereClause
        /// <summary>
        /// Combines the base class's WHERE text with this class's id and audit-stamp condition.
        /// </summary>
        protected override string GetWhereClause()
        {
            string result = base.GetWhereClause();

            // Each audit column either is NULL in the stored row or equals the previous stamp.
            // Dates and times are compared with TIMESTAMPDIFF, so dates only need to fall within
            // the same whole-day difference of zero and times within a zero whole-second
            // difference; values 23 hours apart still give a day difference of 0.
            string auditStampWhere = @"lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With no base condition the audit condition stands alone.
            if (result == null || result.Length == 0)
            {
                result = auditStampWhere;
            }
            else
            {
                // Both parts are wrapped in parentheses so any OR inside the base text cannot bind
                // across the AND; a base of "a = 1" gives "(a = 1) AND (lId = ?WhlId AND ...)".
                result = string.Format("({0}) AND ({1})", result, auditStampWhere);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Creates the shared DepositDLO on the first call and returns that same object afterwards;
        /// the null check and the assignment are not guarded by a lock.
        /// </summary>
        public static DepositDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new DepositDLO();
                }
                return s_DLO;
            }
        }
    }
}
#pragma warning restore 1591
