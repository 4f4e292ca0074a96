/*
 * Maps VendTransDHO objects to rows of the tVenTr table, keyed by the integer lId column. The base
 * SimplyDLO calls these overrides to build SQL text and bind values: SelectFieldsForGroup and
 * FillDHOFromReader must agree column for column when reading, GetInsertColumns must match
 * AddInsertCommandParametersForDHO, and GetUpdateColumnsForGroup plus GetWhereClause must match
 * the two update parameter methods. Only group 0 is supported, and it covers all 22 columns. Each
 * override first calls the base version and then appends its own columns or parameters after what
 * the base produced. One shared instance is handed out through Instance.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    public class VendTransDLO : SimplyDLO
    {
        /// <summary>
        /// Holds the single instance that Instance creates on first access.
        /// </summary>
        private static VendTransDLO s_DLO;

        /// <summary>
        /// Protected, so code outside the class hierarchy gets an object only through Instance.
        /// </summary>
        protected VendTransDLO()
        {
        }

        public override string TableName
        {
            get { return "tVenTr"; }
        }

        public override string PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        public override string RevisionColumnNames
        {
            get { return ""; }
        }

        public override EntityDHO CreateDHO()
        {
            return new VendTransDHO();
        }

        /// <summary>
        /// Reads ordinal 0 of the record as the id, so the reader passed in must have lId as its
        /// first column.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int id = GetInt32(reader, 0);
            return new KeyInfo<int>(id);
        }


        /// <summary>
        /// Writes the id chosen by the base into the object's ID; the cast throws if the object is
        /// not a VendTransDHO.
        /// </summary>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            VendTransDHO currDHO = (VendTransDHO) dho;
            currDHO.ID = nextID;
        }

        /// <summary>
        /// Translates a VendTransProperty value into its tVenTr column name. Any value with no case
        /// here leaves columnName null and returns null instead of throwing, unlike
        /// AppendValueParameter, which throws for an unknown property.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            VendTransProperty enumValue = (VendTransProperty) value;

            switch (enumValue)
            {
                case VendTransProperty.ID:
                    columnName = "lId";    
                    break;
                case VendTransProperty.APARLedgerID:
                    columnName = "lVenId";    
                    break;
                case VendTransProperty.Date:
                    columnName = "dtDate";    
                    break;
                case VendTransProperty.Source:
                    columnName = "sSource";    
                    break;
                case VendTransProperty.TransType:
                    columnName = "nTranType";    
                    break;
                case VendTransProperty.PreTaxAmt:
                    columnName = "dPreTaxAmt";    
                    break;
                case VendTransProperty.DiscPercent:
                    columnName = "dDiscPer";    
                    break;
                case VendTransProperty.DiscDay:
                    columnName = "nDiscDay";    
                    break;
                case VendTransProperty.NetDay:
                    columnName = "nNetDay";    
                    break;
                case VendTransProperty.HasDetail:
                    columnName = "bHasDetail";    
                    break;
                case VendTransProperty.NotReceived:
                    columnName = "bNotRecd";    
                    break;
                case VendTransProperty.DiscBeforeTax:
                    columnName = "bDiscBfrTx";    
                    break;
                case VendTransProperty.IsCash:
                    columnName = "bIsCash";    
                    break;
                case VendTransProperty.IsForeign:
                    columnName = "bIsForCurr";    
                    break;
                case VendTransProperty.CurrencyID:
                    columnName = "lCurrncyId";    
                    break;
                case VendTransProperty.ExchRate:
                    columnName = "dExchRate";    
                    break;
                case VendTransProperty.JECashID:
                    columnName = "lJECashId";    
                    break;
                case VendTransProperty.Reference:
                    columnName = "sRef";    
                    break;
                case VendTransProperty.OrderID:
                    columnName = "lOrdId";    
                    break;
                case VendTransProperty.PaidType:
                    columnName = "nPdType";    
                    break;
                case VendTransProperty.CreditCardName:
                    columnName = "sCreditNam";    
                    break;
                case VendTransProperty.IsPrepaidOrderFilled:
                    columnName = "bPPFilled";    
                    break;
            }

            return columnName;
        }
        


        /// <summary>
        /// Creates one parameter on the command for the property named in sortOrder, fills in its
        /// value and DbType from the object, names it, adds it to the command and returns it.
        /// Because string parameters take their Size from the value's Length, Source, Reference or
        /// CreditCardName must be non-null when they are requested; for example, a Reference of
        /// "ABC" yields Size 3.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            VendTransDHO currDHO = (VendTransDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();

            VendTransProperty prop = (VendTransProperty) sortOrder.Property;

            switch (prop)
            {
                case VendTransProperty.ID:
                    parameter.Value = currDHO.ID;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransProperty.APARLedgerID:
                    parameter.Value = currDHO.APARLedgerID;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransProperty.Date:
                    parameter.Value = currDHO.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VendTransProperty.Source:
                    parameter.Value = currDHO.Source;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.Source.Length;
                    break;
                case VendTransProperty.TransType:
                    parameter.Value = currDHO.TransType;
                    parameter.DbType = DbType.Int16;
                    break;
                case VendTransProperty.PreTaxAmt:
                    parameter.Value = currDHO.PreTaxAmt;
                    parameter.DbType = DbType.Double;
                    break;
                case VendTransProperty.DiscPercent:
                    parameter.Value = currDHO.DiscPercent;
                    parameter.DbType = DbType.Double;
                    break;
                case VendTransProperty.DiscDay:
                    parameter.Value = currDHO.DiscDay;
                    parameter.DbType = DbType.Int16;
                    break;
                case VendTransProperty.NetDay:
                    parameter.Value = currDHO.NetDay;
                    parameter.DbType = DbType.Int16;
                    break;
                // The flag properties are all bound as DbType.Byte, matching the byte columns that
                // FillDHOFromReader reads back with GetBooleanByte.
                case VendTransProperty.HasDetail:
                    parameter.Value = currDHO.HasDetail;
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTransProperty.NotReceived:
                    parameter.Value = currDHO.NotReceived;
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTransProperty.DiscBeforeTax:
                    parameter.Value = currDHO.DiscBeforeTax;
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTransProperty.IsCash:
                    parameter.Value = currDHO.IsCash;
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTransProperty.IsForeign:
                    parameter.Value = currDHO.IsForeign;
                    parameter.DbType = DbType.Byte;
                    break;
                case VendTransProperty.CurrencyID:
                    parameter.Value = currDHO.CurrencyID;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransProperty.ExchRate:
                    parameter.Value = currDHO.ExchRate;
                    parameter.DbType = DbType.Double;
                    break;
                case VendTransProperty.JECashID:
                    parameter.Value = currDHO.JECashID;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransProperty.Reference:
                    parameter.Value = currDHO.Reference;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.Reference.Length;
                    break;
                case VendTransProperty.OrderID:
                    parameter.Value = currDHO.OrderID;
                    parameter.DbType = DbType.Int32;
                    break;
                case VendTransProperty.PaidType:
                    parameter.Value = currDHO.PaidType;
                    parameter.DbType = DbType.Int16;
                    break;
                case VendTransProperty.CreditCardName:
                    parameter.Value = currDHO.CreditCardName;
                    parameter.DbType = DbType.String;
                    parameter.Size = currDHO.CreditCardName.Length;
                    break;
                case VendTransProperty.IsPrepaidOrderFilled:
                    parameter.Value = currDHO.IsPrepaidOrderFilled;
                    parameter.DbType = DbType.Byte;
                    break;
                // Any property that is not one of the 22 mapped here stops the call before a
                // parameter is named or added to the command.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set only after the switch, so a failed lookup never leaves an unnamed
            // parameter on the command.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Only integer keys are accepted, and they always map to the single lId column; any other
        /// key type is logged and then rejected with an ArgumentException.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] foundKeys = null;

            if (key is KeyInfo<int>)
            {
                foundKeys = new string[] { "lId" };
            }
            else
            {
                Log.Error(LogCategory.Application, "Bad key type given for VendTrans");
                throw new ArgumentException("Unknown key type", "key");
            }

            return foundKeys;
        }

        /// <summary>
        /// Fills the object from one row. The base reads its own columns first and moves
        /// currentColumn past them; this method then reads the 22 group-0 columns in exactly the
        /// order SelectFieldsForGroup lists them, moving currentColumn by one each time. For
        /// example, if the base consumed no columns, currentColumn goes from 0 to 22, and a caller
        /// reading further columns carries on from there.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            VendTransDHO dho = (VendTransDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    dho.ID = GetInt32(record, currentColumn++);
                    dho.APARLedgerID = GetInt32(record, currentColumn++);
                    // The date is read as nullable, so a row with no date loads without throwing.
                    dho.Date = GetNullableDateTime(record, currentColumn++);
                    dho.Source = GetString(record, currentColumn++);
                    dho.TransType = GetInt16(record, currentColumn++);
                    dho.PreTaxAmt = GetDouble(record, currentColumn++);
                    dho.DiscPercent = GetDouble(record, currentColumn++);
                    dho.DiscDay = GetInt16(record, currentColumn++);
                    dho.NetDay = GetInt16(record, currentColumn++);
                    dho.HasDetail = GetBooleanByte(record, currentColumn++);
                    dho.NotReceived = GetBooleanByte(record, currentColumn++);
                    dho.DiscBeforeTax = GetBooleanByte(record, currentColumn++);
                    dho.IsCash = GetBooleanByte(record, currentColumn++);
                    dho.IsForeign = GetBooleanByte(record, currentColumn++);
                    dho.CurrencyID = GetInt32(record, currentColumn++);
                    dho.ExchRate = GetDouble(record, currentColumn++);
                    dho.JECashID = GetInt32(record, currentColumn++);
                    dho.Reference = GetString(record, currentColumn++);
                    dho.OrderID = GetInt32(record, currentColumn++);
                    dho.PaidType = GetInt16(record, currentColumn++);
                    dho.CreditCardName = GetString(record, currentColumn++);
                    dho.IsPrepaidOrderFilled = GetBooleanByte(record, currentColumn++);

                    // Set last, after every property has been assigned, so the values just loaded
                    // from the database count as the object's unchanged state.
                    dho.IsUnchanged = true;
                    break;
                
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Builds the select list for a group by appending the 22 tVenTr columns to whatever the
        /// base returns. A comma is inserted only when the base list is non-empty: an empty base
        /// gives "lId, lVenId, ...", and a base of "x" gives "x, lId, lVenId, ...". The column
        /// order here fixes the read order in FillDHOFromReader.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string columns = base.SelectFieldsForGroup(groupNumber);
            
            if (columns != null && columns.Length > 0)
                columns += ", ";
            
            switch (groupNumber)
            {
                case 0:
                    columns += "lId, lVenId, dtDate, sSource, nTranType, dPreTaxAmt, dDiscPer, nDiscDay, nNetDay, bHasDetail, bNotRecd, " +
                        "bDiscBfrTx, bIsCash, bIsForCurr, lCurrncyId, dExchRate, lJECashId, sRef, lOrdId, nPdType, sCreditNam, bPPFilled";
                    break;
                
                default :
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        
            return columns;
        }

        /// <summary>
        /// Appends the insert column list and the matching "?"-prefixed placeholder list in
        /// parallel, so the Nth column lines up with the Nth placeholder. Only columnNames is
        /// checked before the separating comma is added, so the base must fill both builders
        /// together.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lId, lVenId, dtDate, sSource, nTranType, dPreTaxAmt, dDiscPer, nDiscDay, nNetDay, bHasDetail, bNotRecd, " +
                              "bDiscBfrTx, bIsCash, bIsForCurr, lCurrncyId, dExchRate, lJECashId, sRef, lOrdId, nPdType, sCreditNam, bPPFilled");
            paramStr.Append("?lId, ?lVenId, ?dtDate, ?sSource, ?nTranType, ?dPreTaxAmt, ?dDiscPer, ?nDiscDay, ?nNetDay, ?bHasDetail, ?bNotRecd, " +
                            "?bDiscBfrTx, ?bIsCash, ?bIsForCurr, ?lCurrncyId, ?dExchRate, ?lJECashId, ?sRef, ?lOrdId, ?nPdType, ?sCreditNam, ?bPPFilled");
        }

        /// <summary>
        /// Binds one value for each placeholder written by GetInsertColumns, using the same names,
        /// after any parameters the base adds. A name that differs from its placeholder would leave
        /// that placeholder without a value.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            VendTransDHO dho = (VendTransDHO)baseDHO;

            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.APARLedgerID);
            AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, dho.Date);
            AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
            AddParameter(command, isReusingCmd, "?nTranType", DbType.Int16, dho.TransType);
            AddParameter(command, isReusingCmd, "?dPreTaxAmt", DbType.Double, dho.PreTaxAmt);
            AddParameter(command, isReusingCmd, "?dDiscPer", DbType.Double, dho.DiscPercent);
            AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, dho.DiscDay);
            AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, dho.NetDay);
            AddParameter(command, isReusingCmd, "?bHasDetail", DbType.Byte, dho.HasDetail);
            AddParameter(command, isReusingCmd, "?bNotRecd", DbType.Byte, dho.NotReceived);
            AddParameter(command, isReusingCmd, "?bDiscBfrTx", DbType.Byte, dho.DiscBeforeTax);
            AddParameter(command, isReusingCmd, "?bIsCash", DbType.Byte, dho.IsCash);
            AddParameter(command, isReusingCmd, "?bIsForCurr", DbType.Byte, dho.IsForeign);
            AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.CurrencyID);
            AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
            AddParameter(command, isReusingCmd, "?lJECashId", DbType.Int32, dho.JECashID);
            AddParameter(command, isReusingCmd, "?sRef", DbType.String, dho.Reference);
            AddParameter(command, isReusingCmd, "?lOrdId", DbType.Int32, dho.OrderID);
            AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, dho.PaidType);
            AddParameter(command, isReusingCmd, "?sCreditNam", DbType.String, dho.CreditCardName);
            AddParameter(command, isReusingCmd, "?bPPFilled", DbType.Byte, dho.IsPrepaidOrderFilled);
        }

        /// <summary>
        /// Binds the SET values for the update statement built by GetUpdateColumnsForGroup. lId is
        /// bound here too, because the SET list assigns lId as well; its value is the object's
        /// current ID.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            VendTransDHO dho = (VendTransDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
                    AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.APARLedgerID);
                    AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, dho.Date);
                    AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
                    AddParameter(command, isReusingCmd, "?nTranType", DbType.Int16, dho.TransType);
                    AddParameter(command, isReusingCmd, "?dPreTaxAmt", DbType.Double, dho.PreTaxAmt);
                    AddParameter(command, isReusingCmd, "?dDiscPer", DbType.Double, dho.DiscPercent);
                    AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, dho.DiscDay);
                    AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, dho.NetDay);
                    AddParameter(command, isReusingCmd, "?bHasDetail", DbType.Byte, dho.HasDetail);
                    AddParameter(command, isReusingCmd, "?bNotRecd", DbType.Byte, dho.NotReceived);
                    AddParameter(command, isReusingCmd, "?bDiscBfrTx", DbType.Byte, dho.DiscBeforeTax);
                    AddParameter(command, isReusingCmd, "?bIsCash", DbType.Byte, dho.IsCash);
                    AddParameter(command, isReusingCmd, "?bIsForCurr", DbType.Byte, dho.IsForeign);
                    AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.CurrencyID);
                    AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
                    AddParameter(command, isReusingCmd, "?lJECashId", DbType.Int32, dho.JECashID);
                    AddParameter(command, isReusingCmd, "?sRef", DbType.String, dho.Reference);
                    AddParameter(command, isReusingCmd, "?lOrdId", DbType.Int32, dho.OrderID);
                    AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, dho.PaidType);
                    AddParameter(command, isReusingCmd, "?sCreditNam", DbType.String, dho.CreditCardName);
                    AddParameter(command, isReusingCmd, "?bPPFilled", DbType.Byte, dho.IsPrepaidOrderFilled);
                    break;
                
                // Groups other than 0 are rejected in the same way as in SelectFieldsForGroup and
                // GetUpdateColumnsForGroup, so all of these methods accept the same groups.
                default :
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Binds the key used by the WHERE clause from GetWhereClause. It uses the separate name
        /// ?WhlId so that the WHERE key and the SET value for lId are two different parameters,
        /// even though both come from dho.ID.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            VendTransDHO dho = (VendTransDHO)baseDHO;

            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
        }

        /// <summary>
        /// Returns the "column = ?param" pairs for an update, appended to the base's pairs with a
        /// comma only when the base returned something. Each placeholder name must match a
        /// parameter added in AddUpdateCommandParametersForDHO.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);

            if (columns != null && columns.Length > 0)
                columns += ", ";
            
            switch (groupNumber)
            {
                case 0:
                    columns += "lId = ?lId, lVenId = ?lVenId, dtDate = ?dtDate, sSource = ?sSource, nTranType = ?nTranType, dPreTaxAmt = ?dPreTaxAmt, " +
                        "dDiscPer = ?dDiscPer, nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, bHasDetail = ?bHasDetail, bNotRecd = ?bNotRecd, bDiscBfrTx = ?bDiscBfrTx, " +
                        "bIsCash = ?bIsCash, bIsForCurr = ?bIsForCurr, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, lJECashId = ?lJECashId, sRef = ?sRef, " +
                        "lOrdId = ?lOrdId, nPdType = ?nPdType, sCreditNam = ?sCreditNam, bPPFilled = ?bPPFilled";
                    break;
                
                default :
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        
            return columns;
        }

        /// <summary>
        /// Limits updates to the row whose lId equals ?WhlId. When the base supplies its own
        /// condition, both are wrapped in parentheses and joined with AND, so operator precedence
        /// is kept; for example, a base of "a OR b" gives "(a OR b) AND (lId = ?WhlId)".
        /// </summary>
        protected override string GetWhereClause()
        {
            string parentClause = base.GetWhereClause();
            string where = "lId = ?WhlId";
            
            if (parentClause == null || parentClause.Length == 0)
            {
                parentClause = where;
            }
            else
            {
                parentClause = string.Format("({0}) AND ({1})", parentClause, where);
            }

            return parentClause;
        }

        #region Static Methods
        /// <summary>
        /// Creates the instance on the first read and returns that same object on every later read.
        /// </summary>
        public static VendTransDLO Instance
        {
            get
            {
                if (s_DLO == null)
                    s_DLO = new VendTransDLO();

                return s_DLO;
            }
        }
        #endregion
    }
}
