/*
 * Maps VendTransDetailDHO objects to and from rows of the tVenTrDt table, using MySQL-style
 * "?name" parameters, through one lazily created shared instance. Each override first calls its
 * base method, then appends its own part. SelectFieldsForGroup and FillDHOFromReader must list and
 * read the same columns in the same order. GetInsertColumns pairs with
 * AddInsertCommandParametersForDHO, and GetUpdateColumnsForGroup pairs with
 * AddUpdateCommandParametersForDHO. GetWhereClause and AddUpdateWhereParametersForDHO together
 * make an update match only a row whose audit stamp still equals the previously loaded one. Only
 * group 0 is supported; any other group number throws.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    ///  Data abstraction for the tVenTrDt database table.
    /// </summary>
    public class VendTransDetailDLO : SimplyDLO
    {
        /// <summary>
        /// Shared instance, built on the first read of Instance and then returned to every caller.
        /// </summary>
        private static VendTransDetailDLO s_DLO;

        #region Construction
        /// <summary>
        /// Single instance of VendTransDetailDLO
        /// </summary>
        public static VendTransDetailDLO Instance
        {
            get
            {
                // Lazy creation: the first call constructs the object and later calls reuse it, so
                // the protected constructor runs once in single-threaded use.
                if (s_DLO == null)
                {
                    s_DLO = new VendTransDetailDLO();
                }
                return s_DLO;
            }
        }

        /// <summary>
        /// Construction
        /// </summary>
        protected VendTransDetailDLO()
        {
        }
        #endregion

        #region Public properties and methods
        /// <summary>
        /// Whether this table has an audit stamp
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                // The table carries the four audit columns named in RevisionColumnNames, and the
                // insert, update and where methods below read and write them.
                return true;
            }
        }

        /// <summary>
        /// Table name in database
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tVenTrDt";
            }
        }

        /// <summary>
        /// Table PK column names
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                // A single integer key column; GetKeyFromReader and LookupKeyColumnNames both work
                // with KeyInfo<int> to match it.
                return "lId";
            }
        }

        /// <summary>
        /// Revision column names
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // These are the same four columns that GetWhereClause compares against the
                // previously loaded stamp.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        public override EntityDHO  CreateDHO()
        {
            return new VendTransDetailDHO();
        }

        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the key from reader column 0, so the record must have lId first; 0 is the
            // fallback passed for a null value.
            int iKey = GetInt32(reader, 0, 0);
            return new KeyInfo<int>(iKey);
        }
        #endregion

        #region Internal properties and methods
        protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// The cast throws InvalidCastException if any other DHO type is passed in.
			VendTransDetailDHO myDHO = (VendTransDetailDHO)dho;
			myDHO.ID = nextID;
		}

        /// <summary>
        /// Convert property enumeration into column name
        /// </summary>
        protected override string ColumnNameFromEnum(System.Enum value)
        {
            // Stays null for any enum value with no case below, and null is what the method then
            // returns.
            string colName = null;
            VendTransDetailProperty prop = (VendTransDetailProperty)value;

            switch (prop)
            {
                // No case here maps to lBnkAcctId or lBankDptId, even though both columns are
                // read, inserted and updated elsewhere in this class.
                case VendTransDetailProperty.LID:
                    colName = "lId";
                    break;
                case VendTransDetailProperty.VendTransID:
                    colName = "lVenTrId";
                    break;
                case VendTransDetailProperty.Date:
                    colName = "dtDate";
                    break;
                case VendTransDetailProperty.Amount:
                    colName = "dAmount";
                    break;
                case VendTransDetailProperty.AmountHm:
                    colName = "dAmtHm";
                    break;
                case VendTransDetailProperty.Source:
                    colName = "sSource";
                    break;
                case VendTransDetailProperty.TransType:
                    colName = "nTranType";
                    break;
                case VendTransDetailProperty.HistTran:
                    colName = "bHistTran";
                    break;
                case VendTransDetailProperty.IsCreditCardTrans:
                    colName = "bCCard";
                    break;
                case VendTransDetailProperty.ExchRate:
                    colName = "dExchRate";
                    break;
                case VendTransDetailProperty.ChequeID:
                    colName = "lChqId";
                    break;
                case VendTransDetailProperty.spare:
                    colName = "spare";
                    break;
                case VendTransDetailProperty.AmtOwing:
                    colName = "dAmtOwg";
                    break;
                case VendTransDetailProperty.Reversed:
                    colName = "bReversed";
                    break;
                case VendTransDetailProperty.AuditStamp_Date:
                    colName = "dtASDate";
                    break;
                case VendTransDetailProperty.AuditStamp_Time:
                    colName = "tmASTime";
                    break;
                case VendTransDetailProperty.AuditStamp_UserId:
                    colName = "sASUserId";
                    break;
                case VendTransDetailProperty.AuditStamp_OrgId:
                    colName = "sASOrgId";
                    break;
                default:
                    break;
            }

            return colName;
        }

        /// <summary>
        /// Append next sort-order value parameter for given property enumeration
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command,
            string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            VendTransDetailDHO myDHO = (VendTransDetailDHO)dho;

            // The parameter is created by the command itself, so it has the provider type that the
            // command expects.
            IDbDataParameter parameter = command.CreateParameter();
            // The property in the sort order is cast to VendTransDetailProperty, so a sort order
            // built on another enum type throws here.
            VendTransDetailProperty prop = (VendTransDetailProperty)sortOrder.Property;

            switch (prop)
            {
                case VendTransDetailProperty.LID:
                    parameter.Value = myDHO.ID;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransDetailProperty.VendTransID:
                    parameter.Value = myDHO.TransID;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransDetailProperty.Date:
                    parameter.Value = myDHO.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VendTransDetailProperty.Amount:
                    parameter.Value = myDHO.Amount;
                    parameter.DbType = DbType.Double;
                    break;
                case VendTransDetailProperty.AmountHm:
                    parameter.Value = myDHO.AmountHome;
                    parameter.DbType = DbType.Double;
                    break;
                case VendTransDetailProperty.Source:
                    parameter.Value = myDHO.Source;
                    parameter.DbType = DbType.String;
                    // Size is set to the current length, so a five-character Source gives Size 5;
                    // a value loaded by FillDHOFromReader is never null because it falls back to
                    // string.Empty.
                    parameter.Size = myDHO.Source.Length;
                    break;
                case VendTransDetailProperty.TransType:
                    parameter.Value = myDHO.TransType;
                    parameter.DbType = DbType.Int16;
                    break;
                case VendTransDetailProperty.HistTran:
                    parameter.Value = myDHO.IsHistTrans;
                    // The boolean is sent with DbType.Byte, which matches the way
                    // FillDHOFromReader reads it back with GetBooleanByte.
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTransDetailProperty.IsCreditCardTrans:
                    parameter.Value = myDHO.IsCreditCardTrans;
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTransDetailProperty.ExchRate:
                    parameter.Value = myDHO.ExchRate;
                    parameter.DbType = DbType.Double;
                    break;
                case VendTransDetailProperty.ChequeID:
                    parameter.Value = myDHO.ChequeID;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransDetailProperty.spare:
                    parameter.Value = myDHO.spare;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransDetailProperty.AmtOwing:
                    parameter.Value = myDHO.AmtOwing;
                    parameter.DbType = DbType.Double;
                    break;
                case VendTransDetailProperty.Reversed:
                    parameter.Value = myDHO.IsReversed;
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTransDetailProperty.AuditStamp_Date:
                    parameter.Value = myDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VendTransDetailProperty.AuditStamp_Time:
                    // The time column also uses DbType.DateTime; GetWhereClause later compares it
                    // to the second.
                    parameter.Value = myDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VendTransDetailProperty.AuditStamp_UserId:
                    parameter.Value = myDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = myDHO.AuditStamp.UserId.Length;
                    break;
                case VendTransDetailProperty.AuditStamp_OrgId:
                    parameter.Value = myDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = myDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    // An unmatched property throws rather than returning a parameter with no
                    // value; nothing has been added to the command yet at this point.
                    throw new InvalidCastException("Unknown property given.");
            }

            // The parameter is named and added only after the switch succeeds, so an unknown
            // property leaves command.Parameters unchanged.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] colNames = null;

            // The as cast yields null for any key that is not KeyInfo<int>, and that sends control
            // to the error branch.
            KeyInfo<int> keyInt = key as KeyInfo<int>;
            if (keyInt != null)
            {
                // Every integer key maps to the single lId column, whatever its value.
                colNames = new string[] { "lId" };
            }
            else
            {
                // The error is logged before the ArgumentException is thrown, so the failure is
                // recorded even if a caller catches the exception.
                Log.Error(LogCategory.FatalError, "Bad key type given for VendTransDetail");
                throw new ArgumentException("Unknown key type", "key");
            }

            return colNames;
        }

        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO,
            ref int currentColumn)
        {
            // The base class reads its own columns first and advances currentColumn past them.
            // This matches SelectFieldsForGroup, which puts the base fields before this class's
            // fields.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            VendTransDetailDHO dho = (VendTransDetailDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Each read increments currentColumn, so the order must match the group-0 list
                    // in SelectFieldsForGroup exactly. For example, with no base columns, lId is
                    // column 0 and sASOrgId is column 19.
                    dho.ID = GetInt32(record, currentColumn++, 0);
                    dho.TransID = GetInt32(record, currentColumn++, 0);
                    // Date and the audit date and time are read as nullable, so NULL columns stay
                    // null instead of getting a default date.
                    dho.Date = GetNullableDateTime(record, currentColumn++);
                    dho.Amount = GetDouble(record, currentColumn++, 0d);
                    dho.AmountHome = GetDouble(record, currentColumn++, 0d);
                    dho.Source = GetString(record, currentColumn++, string.Empty);
                    dho.TransType = GetInt16(record, currentColumn++, 0);
                    // BankAcctNumber and BankDeptID are filled from columns lBnkAcctId and
                    // lBankDptId, which have no case in ColumnNameFromEnum or
                    // AppendValueParameter.
                    dho.BankAcctNumber = GetInt32(record, currentColumn++, 0);
                    dho.IsHistTrans = GetBooleanByte(record, currentColumn++, false);
                    dho.IsCreditCardTrans = GetBooleanByte(record, currentColumn++, false);
                    dho.ExchRate = GetDouble(record, currentColumn++, 0d);
                    dho.ChequeID = GetInt32(record, currentColumn++, 0);
                    dho.BankDeptID = GetInt32(record, currentColumn++, 0);
                    dho.spare = GetInt32(record, currentColumn++, 0);
                    dho.AmtOwing = GetDouble(record, currentColumn++, 0d);
                    dho.IsReversed = GetBooleanByte(record, currentColumn++, false);
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    // This is set after every assignment so that the object ends up flagged
                    // unchanged once it is loaded.
                    dho.IsUnchanged = true;
                    break;
            
                default:
                    // Only group 0 exists; any other number fails here, as it does in every other
                    // group-based method in this class.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string strRet = base.SelectFieldsForGroup(groupNumber);
            // The ", " separator is added only when the base returned fields, so the list never
            // starts with a comma.
            if(strRet != null && strRet.Length > 0)
            {
                strRet += ", ";
            }

            switch(groupNumber)
            {
                case 0:
                    // These are 20 columns in the read order of FillDHOFromReader; the line break
                    // inside the verbatim string is only whitespace to SQL.
                    strRet += @"lId, lVenTrId, dtDate, dAmount, dAmtHm, sSource, nTranType, lBnkAcctId, bHistTran, bCCard, dExchRate, 
                        lChqId, lBankDptId, spare, dAmtOwg, bReversed, dtASDate, tmASTime, sASUserId, sASOrgId";
                        break;
            
                default:
                throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
            
            return strRet;
        }

        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// The separator is added to both builders together, so the column and placeholder
			// lists stay aligned position by position.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			// There are 20 columns, and each is paired by position with the placeholder of the
			// same name in paramStr; both lists must change together.
			columnNames.Append(@"lId, lVenTrId, dtDate, dAmount, dAmtHm, sSource, nTranType, lBnkAcctId, bHistTran, bCCard, dExchRate, lChqId, lBankDptId, spare, dAmtOwg, bReversed, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lId, ?lVenTrId, ?dtDate, ?dAmount, ?dAmtHm, ?sSource, ?nTranType, ?lBnkAcctId, ?bHistTran, ?bCCard, ?dExchRate, ?lChqId, ?lBankDptId, ?spare, ?dAmtOwg, ?bReversed, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			VendTransDetailDHO dho = (VendTransDetailDHO) baseDHO;
            // This is called before the audit-stamp parameters are added, so the values inserted
            // come from the stamp as it stands after this call.
            dho.AuditStamp.PreIncrement();

            // Each parameter name must match a placeholder written by GetInsertColumns; lId is
            // supplied explicitly from dho.ID, which AssignNextPID sets.
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, "?lVenTrId", DbType.Int32, dho.TransID);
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
            AddParameter(command, isReusingCmd, "?spare", DbType.Int32, dho.spare);
            AddParameter(command, isReusingCmd, "?dAmtOwg", DbType.Double, dho.AmtOwing);
            AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, dho.IsReversed);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			VendTransDetailDHO dho = (VendTransDetailDHO) baseDHO;
			// The stamp is advanced only for group 0; any other group throws in the switch below
			// with the stamp untouched.
			if (groupNumber == 0)
			{
				dho.AuditStamp.PreIncrement();
			}


            switch (groupNumber)
            {
                case 0:
					// lId is set from the same dho.ID that the where clause matches through
					// ?WhlId, so the key value never changes in an update.
					AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
					AddParameter(command, isReusingCmd, "?lVenTrId", DbType.Int32, dho.TransID);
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
					AddParameter(command, isReusingCmd, "?spare", DbType.Int32, dho.spare);
					AddParameter(command, isReusingCmd, "?dAmtOwg", DbType.Double, dho.AmtOwing);
					AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, dho.IsReversed);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					// The four audit parameters carry the stamp after PreIncrement, while the
					// where clause uses PrevAuditStamp.
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
		}

		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            VendTransDetailDHO dho = (VendTransDetailDHO) baseDHO;

			// The Wh prefix keeps these names apart from the SET parameters of the same columns
			// that share this command.
			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
			// The where parameters come from PrevAuditStamp rather than the current stamp, so the
			// row is matched against the values that were last loaded.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}

        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string strRet = base.GetUpdateColumnsForGroup(groupNumber);
            // The update column list is joined to the base list in the same way as in
            // SelectFieldsForGroup.
            if (strRet != null && strRet.Length > 0)
            {
                strRet += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // Every assignment must have a matching AddParameter call in
                    // AddUpdateCommandParametersForDHO.
                    strRet += @"lId = ?lId, lVenTrId = ?lVenTrId, dtDate = ?dtDate, dAmount = ?dAmount, dAmtHm = ?dAmtHm, sSource = ?sSource, nTranType = ?nTranType, lBnkAcctId = ?lBnkAcctId, bHistTran = ?bHistTran, bCCard = ?bCCard, dExchRate = ?dExchRate, lChqId = ?lChqId, lBankDptId = ?lBankDptId, spare = ?spare, dAmtOwg = ?dAmtOwg, bReversed = ?bReversed, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }

            return strRet;
        }

        protected override string GetWhereClause()
        {
            string strRet = base.GetWhereClause();

            // The row matches only if lId is equal and each audit column is either NULL or the
            // same as the previous stamp. Dates are compared by whole days and times by whole
            // seconds. For example, a stored time of 10:15:30 and a parameter of 10:15:30.4 differ
            // by 0 seconds and still match. If another save has changed the stamp, no row matches
            // and the update affects nothing.
            string strTemp = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            if (strRet == null || strRet.Length == 0)
            {
                // With no base clause, this clause stands alone.
                strRet = strTemp;
            }
            else
            {
                // Both parts are wrapped in brackets so that an OR in the base clause cannot bind
                // across the AND.
                strRet = "(" + strRet + ") AND (" + strTemp + ")";
            }

            return strRet;
        }
        #endregion
    }
}
