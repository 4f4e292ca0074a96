/*
 * Maps rows of the tCompVC table, keyed by the integer column lCompId, to and from CompVCDHO
 * objects by overriding the SimplyDLO members that supply table-specific pieces. Reading goes
 * through SelectFieldsForGroup, which names the columns, and FillDHOFromReader, which takes them
 * back by position in that same order. Writing goes through GetInsertColumns or
 * GetUpdateColumnsForGroup, whose ?name placeholders are bound by AddInsertCommandParametersForDHO
 * or AddUpdateCommandParametersForDHO, and both advance the audit stamp with PreIncrement before
 * binding it. GetWhereClause matches a row by key and by the previous audit stamp, whose values
 * AddUpdateWhereParametersForDHO binds under ?Wh names. Group 0 is the only group the group-based
 * methods accept, and a lazily created shared object is exposed through Instance.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Resources;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using DALRONODataTypes = Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Each override below supplies one table-specific piece: a name, a column list, a parameter
    /// value or a row read. Column names often differ from property names, so ColumnNameFromEnum
    /// and the binders are where to look up which property feeds which column. The constructor is
    /// protected, so code outside subclasses gets this object through Instance rather than with
    /// new.
    /// </summary>
    public class CompVCDLO : SimplyDLO
    {
        /// <summary>
        /// Create a new instance of the CompVCDLO class.
        /// </summary>
        protected CompVCDLO()
            : base()
        {
        }

        // <summary>
        // Gets a value indicating if this class has an audit stamp.
        // </summary>
        public override bool HasAuditStamp
        {
            get
            {
                // Returning true agrees with the rest of this class. Inserts and group-0 updates
                // bind dtASDate, tmASTime, sASUserId and sASOrgId after AuditStamp.PreIncrement,
                // and GetWhereClause compares those four columns with the previous stamp.
                return true;
            }
        }

        /// <summary>
        /// Gets a string indicating the table name that is
        /// used for this business object.
        /// </summary>
        public override string TableName
        {
            get
            {
                // The SQL fragments built in this class hold only column names, placeholders and
                // conditions, never the table name, so this string is the only place here where
                // tCompVC appears.
                return "tCompVC";
            }
        }

        /// <summary>
        /// Gets a comma seperated list of columns that form the primary key.
        /// The list should be sorted in the same order as the KeyInfo class
        /// stores them.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                // The key has one column, so KeyInfo<int> is the key type. GetKeyFromReader builds
                // it from one integer and LookupKeyColumnNames accepts only that type and returns
                // this same name. A composite key would need all three changed together, with the
                // columns in the same order.
                return "lCompId";
            }
        }

        /// <summary>
        /// Gets the comma seperated string list of columns names for
        /// attributes to check for revision/date-time changes.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // These four names are the audit stamp columns. The same four appear in the
                // select, insert and update lists and are compared with the previous stamp in
                // GetWhereClause, so a rename has to reach every one of those strings as well.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        /// <summary>
        /// Creates a new CompVCDHO object.
        /// </summary>
        /// <returns>
        /// A new CompVCDHO object.
        /// </returns>
        public override EntityDHO CreateDHO()
        {
            // FillDHOFromReader and the parameter methods cast their EntityDHO argument to
            // CompVCDHO, so the objects they receive need to be of this type. A DHO of another
            // class makes those casts throw InvalidCastException.
            CompVCDHO newObject = new CompVCDHO();
            return newObject;
        }

        /// <summary>
        /// Gets a key object with values derived from the given reader.
        /// The values are taken based on the order of columns specified
        /// in the PrimaryKeyColumnNames method.  Note that this class does
        /// not advance the reader.  It is up to the caller to call Read.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads column 0 of the current record and passes 0 as the fallback, so the caller's
            // query must put lCompId first. For example, a record whose first column holds 7 gives
            // KeyInfo<int>(7), and if another integer column came first its value would become the
            // key.
            int compId = GetInt32(reader, 0, 0);
            KeyInfo<int> newKey = new KeyInfo<int>(compId);
            return newKey;
        }

        /// <summary>
        /// Gets a column name based on a given enumeration
        /// value.
        /// </summary>
        /// <param name="value">
        /// The enum value indicating a particular property/column.
        /// The value is expected to be a PropertyEnums.CompVCProperty
        /// value.
        /// </param>
        /// <returns>
        /// The column name associated with the given enum
        /// value.
        /// </returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
     
            // columnName starts as null and stays null for any enum value without a case. Callers
            // therefore get null rather than an exception for a property this switch does not
            // know, unlike AppendValueParameter, which throws in that situation.
            string columnName = null;
            PropertyEnums.CompVCProperty convertedValue = (PropertyEnums.CompVCProperty)value;

            switch (convertedValue)
            {
            // The first letters of each column name give its parameter type throughout this class:
            // n for Int16, l for Int32, f for Double, s for String, b for Byte flags, and dt or tm
            // for DateTime. AppendValueParameter and the insert and update binders follow that
            // pattern.
            case PropertyEnums.CompVCProperty.APAgePrd1:
                columnName = "nAPAgePrd1";
                break;
            case PropertyEnums.CompVCProperty.APAgePrd2:
                columnName = "nAPAgePrd2";
                break;
            case PropertyEnums.CompVCProperty.APAgePrd3:
                columnName = "nAPAgePrd3";
                break;
            case PropertyEnums.CompVCProperty.ARAgePrd1:
                columnName = "nARAgePrd1";
                break;
            case PropertyEnums.CompVCProperty.ARAgePrd2:
                columnName = "nARAgePrd2";
                break;
            case PropertyEnums.CompVCProperty.ARAgePrd3:
                columnName = "nARAgePrd3";
                break;
            // The four AuditStamp_ properties come from the nested AuditStamp object on the DHO,
            // not from flat properties, as AppendValueParameter shows. Their columns are the ones
            // in RevisionColumnNames.
            case PropertyEnums.CompVCProperty.AuditStamp_Date:
                columnName = "dtASDate";
                break;
            case PropertyEnums.CompVCProperty.AuditStamp_Time:
                columnName = "tmASTime";
                break;
            case PropertyEnums.CompVCProperty.AuditStamp_UserId:
                columnName = "sASUserId";
                break;
            case PropertyEnums.CompVCProperty.AuditStamp_OrgId:
                columnName = "sASOrgId";
                break;
            // From here on, many property names are not a direct spelling of their columns, for
            // example BatchCheques to bBatchChqs and BatchSalesInvcs to bBatchInvs. To trace a
            // column back to its property, search this switch by column name.
            case PropertyEnums.CompVCProperty.BatchCheques:
                columnName = "bBatchChqs";
                break;
            case PropertyEnums.CompVCProperty.BatchDeposits:
                columnName = "bBatchDpts";
                break;
            case PropertyEnums.CompVCProperty.BatchDepositSlip:
                columnName = "bBatchDSlp";
                break;
            case PropertyEnums.CompVCProperty.BatchSalesInvcs:
                columnName = "bBatchInvs";
                break;
            case PropertyEnums.CompVCProperty.BatchPurOrders:
                columnName = "bBatchPOs";
                break;
            case PropertyEnums.CompVCProperty.BatchPSlp:
                columnName = "bBatchPSlp";
                break;
            case PropertyEnums.CompVCProperty.BatchReceipts:
                columnName = "bBatchRcpt";
                break;
            case PropertyEnums.CompVCProperty.BatchSalesOrders:
                columnName = "bBatchSOs";
                break;
            case PropertyEnums.CompVCProperty.BatchSalesQuotes:
                columnName = "bBatchSQs";
                break;
            case PropertyEnums.CompVCProperty.BatchStatements:
                columnName = "bBatchStmt";
                break;
            case PropertyEnums.CompVCProperty.BatchTimeSlips:
                columnName = "bBatchTSlp";
                break;
            // The name CustomerDiscountBeforeTax gives no hint of its column, bCDiscBfTx. The
            // vendor counterpart VDiscBfTx keeps the column's own spelling.
            case PropertyEnums.CompVCProperty.CustomerDiscountBeforeTax:
                columnName = "bCDiscBfTx";
                break;
            case PropertyEnums.CompVCProperty.CDiscLine:
                columnName = "bCDiscLine";
                break;
            case PropertyEnums.CompVCProperty.CenDSAdd:
                columnName = "bCenDSAdd";
                break;
            // The CompAddrOn properties map to columns with different prefixes: bCenInvAdd and
            // bCenStaAdd here, but bPrintQTAd, bPrntPOAdd, bPrntRcAdd and bPrntSOAdd further down.
            // The insert and update binders use the same pairs.
            case PropertyEnums.CompVCProperty.CompAddrOnSalesInvc:
                columnName = "bCenInvAdd";
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnStatement:
                columnName = "bCenStaAdd";
                break;
            // Some Cnfm...Prn properties map to bChk columns (bChkChq, bChkDSlp, bChkInv), while
            // others map to bCnfm columns. A rename based on the property name alone would pick
            // the wrong column for the first group.
            case PropertyEnums.CompVCProperty.CnfmChqPrn:
                columnName = "bChkChq";
                break;
            case PropertyEnums.CompVCProperty.CnfmDSlpPrn:
                columnName = "bChkDSlp";
                break;
            case PropertyEnums.CompVCProperty.ChkDupInvoice:
                columnName = "bChkDupInv";
                break;
            case PropertyEnums.CompVCProperty.ChkDupReceipt:
                columnName = "bChkDupRcp";
                break;
            case PropertyEnums.CompVCProperty.CnfmInvPrn:
                columnName = "bChkInv";
                break;
            case PropertyEnums.CompVCProperty.ChkPSlp:
                columnName = "bChkPSlp";
                break;
            case PropertyEnums.CompVCProperty.CnfmPOPrn:
                columnName = "bCnfmPOPrn";
                break;
            case PropertyEnums.CompVCProperty.CnfmQTPrn:
                columnName = "bCnfmQTPrn";
                break;
            case PropertyEnums.CompVCProperty.CnfmRcPrn:
                columnName = "bCnfmRcPrn";
                break;
            case PropertyEnums.CompVCProperty.CnfmSOPrn:
                columnName = "bCnfmSOPrn";
                break;
            case PropertyEnums.CompVCProperty.CnfmTSPrn:
                columnName = "bCnfmTSPrn";
                break;
            // CompId is the key column. It appears both in this map and in PrimaryKeyColumnNames,
            // so a property lookup for the key and a key-name lookup give the same string.
            case PropertyEnums.CompVCProperty.CompId:
                columnName = "lCompId";
                break;
            case PropertyEnums.CompVCProperty.CusDscDay:
                columnName = "nCusDscDay";
                break;
            case PropertyEnums.CompVCProperty.CusDscPer:
                columnName = "fCusDscPer";
                break;
            case PropertyEnums.CompVCProperty.CusNetDay:
                columnName = "nCusNetDay";
                break;
            case PropertyEnums.CompVCProperty.CustStat:
                columnName = "bCustStat";
                break;
            case PropertyEnums.CompVCProperty.DefETCust:
                columnName = "lDefETCust";
                break;
            case PropertyEnums.CompVCProperty.DefTaxCode:
                columnName = "lDefTaxCod";
                break;
            // Hide properties for sales documents map to columns ending in C, and purchase ones
            // map to columns ending in V (bHideOrdC versus bHideOrdV). The insert and update
            // binders use the same pairs.
            case PropertyEnums.CompVCProperty.HideSalesOrder:
                columnName = "bHideOrdC";
                break;
            case PropertyEnums.CompVCProperty.HidePurchaseOrder:
                columnName = "bHideOrdV";
                break;
            case PropertyEnums.CompVCProperty.HidePSlpC:
                columnName = "bHidePSlpC";
                break;
            case PropertyEnums.CompVCProperty.HideSalesQuote:
                columnName = "bHideQteC";
                break;
            case PropertyEnums.CompVCProperty.HidePurchaseQuote:
                columnName = "bHideQteV";
                break;
            case PropertyEnums.CompVCProperty.HowLate:
                columnName = "nHowLate";
                break;
            case PropertyEnums.CompVCProperty.InvCmt:
                columnName = "sInvCmt";
                break;
            case PropertyEnums.CompVCProperty.InvCmtF:
                columnName = "sInvCmtF";
                break;
            case PropertyEnums.CompVCProperty.LateChrge:
                columnName = "fLateChrge";
                break;
            case PropertyEnums.CompVCProperty.OrdCmt:
                columnName = "sOrdCmt";
                break;
            case PropertyEnums.CompVCProperty.OrdCmtF:
                columnName = "sOrdCmtF";
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnSalesQuote:
                columnName = "bPrintQTAd";
                break;
            case PropertyEnums.CompVCProperty.PrintSalesPerson:
                columnName = "bPrintSP";
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnPO:
                columnName = "bPrntPOAdd";
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnReceipt:
                columnName = "bPrntRcAdd";
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnSalesOrder:
                columnName = "bPrntSOAdd";
                break;
            case PropertyEnums.CompVCProperty.PrntTaxId:
                columnName = "bPrntTaxId";
                break;
            // ProvState is a numeric n-prefixed column sent as Int16, not text. The s-prefixed
            // Df...Prov columns further down hold the province text.
            case PropertyEnums.CompVCProperty.ProvState:
                columnName = "nProvState";
                break;
            case PropertyEnums.CompVCProperty.PSlpAddr:
                columnName = "bPSlpAddr";
                break;
            case PropertyEnums.CompVCProperty.QtCmt:
                columnName = "sQtCmt";
                break;
            case PropertyEnums.CompVCProperty.QtCmtF:
                columnName = "sQtCmtF";
                break;
            case PropertyEnums.CompVCProperty.RQSupID:
                columnName = "lRQSupID";
                break;
            case PropertyEnums.CompVCProperty.StmtDays:
                columnName = "nStmtDays";
                break;
            case PropertyEnums.CompVCProperty.TaxAuthId:
                columnName = "lTaxAuthId";
                break;
            case PropertyEnums.CompVCProperty.VDiscBfTx:
                columnName = "bVDiscBfTx";
                break;
            // The VerifySeq properties map to bVSeq columns with shortened suffixes. For example,
            // VerifySeqCheque maps to bVSeqChk and VerifySeqInvc maps to bVSeqInv.
            case PropertyEnums.CompVCProperty.VerifySeqCheque:
                columnName = "bVSeqChk";
                break;
            case PropertyEnums.CompVCProperty.VerifySeqDeposit:
                columnName = "bVSeqDep";
                break;
            case PropertyEnums.CompVCProperty.VerifySeqDepositSlip:
                columnName = "bVSeqDSlp";
                break;
            case PropertyEnums.CompVCProperty.VerifySeqInvc:
                columnName = "bVSeqInv";
                break;
            case PropertyEnums.CompVCProperty.VerifySeqPurOrder:
                columnName = "bVSeqPO";
                break;
            case PropertyEnums.CompVCProperty.VerifySeqSalesQuote:
                columnName = "bVSeqQT";
                break;
            case PropertyEnums.CompVCProperty.VerifySeqReceipt:
                columnName = "bVSeqRcpt";
                break;
            case PropertyEnums.CompVCProperty.VerifySeqTimeSlip:
                columnName = "bVSeqTS";
                break;
            case PropertyEnums.CompVCProperty.WantInt:
                columnName = "bWantInt";
                break;
            // The Df string properties keep their own names, with an s prefix, as column names, so
            // these six cases follow their column names letter for letter.
            case PropertyEnums.CompVCProperty.DfVenCity:
                columnName = "sDfVenCity";
                break;
            case PropertyEnums.CompVCProperty.DfVenProv:
                columnName = "sDfVenProv";
                break;
            case PropertyEnums.CompVCProperty.DfVenCoun:
                columnName = "sDfVenCoun";
                break;
            case PropertyEnums.CompVCProperty.DfCenCity:
                columnName = "sDfCenCity";
                break;
            case PropertyEnums.CompVCProperty.DfCenProv:
                columnName = "sDfCenProv";
                break;
            case PropertyEnums.CompVCProperty.DfCenCoun:
                columnName = "sDfCenCoun";
                break;
            // The UseNextAvailNum properties map to bNxtAv columns with shortened document
            // suffixes such as Rcpt, Dep, Chk, TS and DS.
            case PropertyEnums.CompVCProperty.UseNextAvailNumInv:
                columnName = "bNxtAvInv";
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumSalesQuote:
                columnName = "bNxtAvInv";
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumReceipt:
                columnName = "bNxtAvRcpt";
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumDeposit:
                columnName = "bNxtAvDep";
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumPurOrder:
                columnName = "bNxtAvPO";
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumCheque:
                columnName = "bNxtAvChk";
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumTimeSlip:
                columnName = "bNxtAvTS";
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumDepositSlip:
                columnName = "bNxtAvDS";
                break;

            // Unmapped values fall through to here and leave columnName null. This method raises
            // no error of its own.
            default:
                break;
            }
     
            return columnName;
        }

        /// <summary>
        /// Appends a parameter and corresponding SQL assignment statement
        /// for a given property.
        /// </summary>
        /// <param name="command">
        /// The command to add the new SQL statement and parameter
        /// to.
        /// </param>
        /// <param name="parameterName">
        /// The parameter name to use.
        /// </param>
        /// <param name="sortOrder">
        /// The property to assign.
        /// </param>
        /// <param name="dho">
        /// The DHO containing the property value to
        /// assign.
        /// </param>
        /// <returns>
        /// The IDbDataParameter that was added to the command.
        /// </returns>
        protected override IDbDataParameter AppendValueParameter(
            IDbCommand command, string parameterName,
            PropertySortOrder sortOrder, EntityDHO dho)
        {
     
            // The cast comes before the parameter is created, so a DHO of the wrong type fails
            // with InvalidCastException before anything is made from the command.
            CompVCDHO compVCDHO = (CompVCDHO)dho;
     
            // The parameter is created by the command, so it is the provider's own parameter type.
            // It is not attached until after the switch, so if the switch throws, the command's
            // parameter collection is unchanged.
            IDbDataParameter valueParam = command.CreateParameter();
     
            // sortOrder carries the property as a boxed Enum. It is unboxed to CompVCProperty to
            // choose which DHO value, DbType and size to use.
            PropertyEnums.CompVCProperty prop = (PropertyEnums.CompVCProperty)sortOrder.Property;
            switch (prop)
            {
            // Int16 is used for the n-prefixed period and day-count columns. This matches the
            // GetInt16 reads in FillDHOFromReader and the Int16 bindings in the insert and update
            // methods.
            case PropertyEnums.CompVCProperty.APAgePrd1:
                valueParam.Value = compVCDHO.APAgePrd1;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.APAgePrd2:
                valueParam.Value = compVCDHO.APAgePrd2;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.APAgePrd3:
                valueParam.Value = compVCDHO.APAgePrd3;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.ARAgePrd1:
                valueParam.Value = compVCDHO.ARAgePrd1;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.ARAgePrd2:
                valueParam.Value = compVCDHO.ARAgePrd2;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.ARAgePrd3:
                valueParam.Value = compVCDHO.ARAgePrd3;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.AuditStamp_Date:
                // Date and time come from the DHO's AuditStamp object, which FillDHOFromReader
                // fills with GetNullableDateTime. Both halves are sent as DbType.DateTime, the
                // same type used for ?dtASDate and ?tmASTime in the binders.
                valueParam.Value = compVCDHO.AuditStamp.Date;
                valueParam.DbType = DbType.DateTime;
                break;
            case PropertyEnums.CompVCProperty.AuditStamp_Time:
                valueParam.Value = compVCDHO.AuditStamp.Time;
                valueParam.DbType = DbType.DateTime;
                break;
            case PropertyEnums.CompVCProperty.AuditStamp_UserId:
                valueParam.Value = compVCDHO.AuditStamp.UserId;
                valueParam.DbType = DbType.String;
                // Size is taken from the length of the current value, so the parameter is declared
                // exactly as long as the text it carries. For example, a five-character user id
                // gives Size 5 and an empty one gives Size 0.
                valueParam.Size = compVCDHO.AuditStamp.UserId.Length;
                break;
            case PropertyEnums.CompVCProperty.AuditStamp_OrgId:
                valueParam.Value = compVCDHO.AuditStamp.OrgId;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.AuditStamp.OrgId.Length;
                break;
            case PropertyEnums.CompVCProperty.BatchCheques:
                // Flags are sent as DbType.Byte. FillDHOFromReader reads the same columns with
                // GetBooleanByte and passes false as the fallback, so the DHO side is
                // boolean-valued while the column holds a byte.
                valueParam.Value = compVCDHO.BatchCheques;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchDeposits:
                valueParam.Value = compVCDHO.BatchDeposits;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchDepositSlip:
                valueParam.Value = compVCDHO.BatchDepositSlip;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchSalesInvcs:
                valueParam.Value = compVCDHO.BatchSalesInvcs;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchPurOrders:
                valueParam.Value = compVCDHO.BatchPurOrders;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchPSlp:
                valueParam.Value = compVCDHO.BatchPSlp;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchReceipts:
                valueParam.Value = compVCDHO.BatchReceipts;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchSalesOrders:
                valueParam.Value = compVCDHO.BatchSalesOrders;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchSalesQuotes:
                valueParam.Value = compVCDHO.BatchSalesQuotes;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchStatements:
                valueParam.Value = compVCDHO.BatchStatements;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.BatchTimeSlips:
                valueParam.Value = compVCDHO.BatchTimeSlips;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CustomerDiscountBeforeTax:
                valueParam.Value = compVCDHO.CustomerDiscountBeforeTax;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CDiscLine:
                valueParam.Value = compVCDHO.CDiscLine;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CenDSAdd:
                valueParam.Value = compVCDHO.CenDSAdd;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnSalesInvc:
                valueParam.Value = compVCDHO.CompAddrOnSalesInvc;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnStatement:
                valueParam.Value = compVCDHO.CompAddrOnStatement;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CnfmChqPrn:
                valueParam.Value = compVCDHO.CnfmChqPrn;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CnfmDSlpPrn:
                valueParam.Value = compVCDHO.CnfmDSlpPrn;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.ChkDupInvoice:
                valueParam.Value = compVCDHO.ChkDupInvoice;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.ChkDupReceipt:
                valueParam.Value = compVCDHO.ChkDupReceipt;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CnfmInvPrn:
                valueParam.Value = compVCDHO.CnfmInvPrn;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.ChkPSlp:
                valueParam.Value = compVCDHO.ChkPSlp;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CnfmPOPrn:
                valueParam.Value = compVCDHO.CnfmPOPrn;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CnfmQTPrn:
                valueParam.Value = compVCDHO.CnfmQTPrn;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CnfmRcPrn:
                valueParam.Value = compVCDHO.CnfmRcPrn;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CnfmSOPrn:
                valueParam.Value = compVCDHO.CnfmSOPrn;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CnfmTSPrn:
                valueParam.Value = compVCDHO.CnfmTSPrn;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CompId:
                // CompId and the other l-prefixed identifiers are Int32, the same width
                // GetKeyFromReader uses when it builds the key from column 0.
                valueParam.Value = compVCDHO.CompId;
                valueParam.DbType = DbType.Int32;
                break;
            case PropertyEnums.CompVCProperty.CusDscDay:
                valueParam.Value = compVCDHO.CusDscDay;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.CusDscPer:
                // Percentages and charges in f-prefixed columns are sent as Double, matching the
                // GetDouble reads in FillDHOFromReader and the Double bindings for ?fCusDscPer and
                // ?fLateChrge.
                valueParam.Value = compVCDHO.CusDscPer;
                valueParam.DbType = DbType.Double;
                break;
            case PropertyEnums.CompVCProperty.CusNetDay:
                valueParam.Value = compVCDHO.CusNetDay;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.CustStat:
                valueParam.Value = compVCDHO.CustStat;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.DefETCust:
                valueParam.Value = compVCDHO.DefETCust;
                valueParam.DbType = DbType.Int32;
                break;
            case PropertyEnums.CompVCProperty.DefTaxCode:
                valueParam.Value = compVCDHO.DefTaxCode;
                valueParam.DbType = DbType.Int32;
                break;
            case PropertyEnums.CompVCProperty.HideSalesOrder:
                valueParam.Value = compVCDHO.HideSalesOrder;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.HidePurchaseOrder:
                valueParam.Value = compVCDHO.HidePurchaseOrder;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.HidePSlpC:
                valueParam.Value = compVCDHO.HidePSlpC;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.HideSalesQuote:
                valueParam.Value = compVCDHO.HideSalesQuote;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.HidePurchaseQuote:
                valueParam.Value = compVCDHO.HidePurchaseQuote;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.HowLate:
                valueParam.Value = compVCDHO.HowLate;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.InvCmt:
                valueParam.Value = compVCDHO.InvCmt;
                valueParam.DbType = DbType.String;
                // As in every String case here, Size comes from the value's Length.
                // FillDHOFromReader reads string columns with string.Empty as the fallback, so a
                // row loaded with a null comment gives Size 0 here.
                valueParam.Size = compVCDHO.InvCmt.Length;
                break;
            case PropertyEnums.CompVCProperty.InvCmtF:
                valueParam.Value = compVCDHO.InvCmtF;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.InvCmtF.Length;
                break;
            case PropertyEnums.CompVCProperty.LateChrge:
                valueParam.Value = compVCDHO.LateChrge;
                valueParam.DbType = DbType.Double;
                break;
            case PropertyEnums.CompVCProperty.OrdCmt:
                valueParam.Value = compVCDHO.OrdCmt;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.OrdCmt.Length;
                break;
            case PropertyEnums.CompVCProperty.OrdCmtF:
                valueParam.Value = compVCDHO.OrdCmtF;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.OrdCmtF.Length;
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnSalesQuote:
                valueParam.Value = compVCDHO.CompAddrOnSalesQuote;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.PrintSalesPerson:
                valueParam.Value = compVCDHO.PrintSalesPerson;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnPO:
                valueParam.Value = compVCDHO.CompAddrOnPO;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnReceipt:
                valueParam.Value = compVCDHO.CompAddrOnReceipt;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.CompAddrOnSalesOrder:
                valueParam.Value = compVCDHO.CompAddrOnSalesOrder;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.PrntTaxId:
                valueParam.Value = compVCDHO.PrntTaxId;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.ProvState:
                // ProvState is numeric and bound as Int16 with no Size, unlike the neighbouring
                // comment strings.
                valueParam.Value = compVCDHO.ProvState;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.PSlpAddr:
                valueParam.Value = compVCDHO.PSlpAddr;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.QtCmt:
                valueParam.Value = compVCDHO.QtCmt;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.QtCmt.Length;
                break;
            case PropertyEnums.CompVCProperty.QtCmtF:
                valueParam.Value = compVCDHO.QtCmtF;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.QtCmtF.Length;
                break;
            case PropertyEnums.CompVCProperty.RQSupID:
                // RQSupID, TaxAuthId, DefETCust and DefTaxCode are l-prefixed Int32 identifiers,
                // bound with the same width as CompId.
                valueParam.Value = compVCDHO.RQSupID;
                valueParam.DbType = DbType.Int32;
                break;
            case PropertyEnums.CompVCProperty.StmtDays:
                valueParam.Value = compVCDHO.StmtDays;
                valueParam.DbType = DbType.Int16;
                break;
            case PropertyEnums.CompVCProperty.TaxAuthId:
                valueParam.Value = compVCDHO.TaxAuthId;
                valueParam.DbType = DbType.Int32;
                break;
            case PropertyEnums.CompVCProperty.VDiscBfTx:
                valueParam.Value = compVCDHO.VDiscBfTx;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.VerifySeqCheque:
                valueParam.Value = compVCDHO.VerifySeqCheque;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.VerifySeqDeposit:
                valueParam.Value = compVCDHO.VerifySeqDeposit;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.VerifySeqDepositSlip:
                valueParam.Value = compVCDHO.VerifySeqDepositSlip;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.VerifySeqInvc:
                valueParam.Value = compVCDHO.VerifySeqInvc;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.VerifySeqPurOrder:
                valueParam.Value = compVCDHO.VerifySeqPurOrder;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.VerifySeqSalesQuote:
                valueParam.Value = compVCDHO.VerifySeqSalesQuote;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.VerifySeqReceipt:
                valueParam.Value = compVCDHO.VerifySeqReceipt;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.VerifySeqTimeSlip:
                valueParam.Value = compVCDHO.VerifySeqTimeSlip;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.WantInt:
                valueParam.Value = compVCDHO.WantInt;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.DfVenCity:
                valueParam.Value = compVCDHO.DfVenCity;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.DfVenCity.Length;
                break;
            case PropertyEnums.CompVCProperty.DfVenProv:
                valueParam.Value = compVCDHO.DfVenProv;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.DfVenProv.Length;
                break;
            case PropertyEnums.CompVCProperty.DfVenCoun:
                valueParam.Value = compVCDHO.DfVenCoun;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.DfVenCoun.Length;
                break;
            case PropertyEnums.CompVCProperty.DfCenCity:
                valueParam.Value = compVCDHO.DfCenCity;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.DfCenCity.Length;
                break;
            case PropertyEnums.CompVCProperty.DfCenProv:
                valueParam.Value = compVCDHO.DfCenProv;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.DfCenProv.Length;
                break;
            case PropertyEnums.CompVCProperty.DfCenCoun:
                valueParam.Value = compVCDHO.DfCenCoun;
                valueParam.DbType = DbType.String;
                valueParam.Size = compVCDHO.DfCenCoun.Length;
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumInv:
                valueParam.Value = compVCDHO.UseNextAvailNumInv;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumSalesQuote:
                valueParam.Value = compVCDHO.UseNextAvailNumSalesQuote;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumReceipt:
                valueParam.Value = compVCDHO.UseNextAvailNumReceipt;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumDeposit:
                valueParam.Value = compVCDHO.UseNextAvailNumDeposit;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumPurOrder:
                valueParam.Value = compVCDHO.UseNextAvailNumPurOrder;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumCheque:
                valueParam.Value = compVCDHO.UseNextAvailNumCheque;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumTimeSlip:
                valueParam.Value = compVCDHO.UseNextAvailNumTimeSlip;
                valueParam.DbType = DbType.Byte;
                break;
            case PropertyEnums.CompVCProperty.UseNextAvailNumDepositSlip:
                valueParam.Value = compVCDHO.UseNextAvailNumDepositSlip;
                valueParam.DbType = DbType.Byte;
                break;

            // Any property without a case ends here, including numeric values that are not
            // CompVCProperty members. The exception is thrown before the parameter is named or
            // added, so the command is left with no partial parameter.
            default:
                //There is no need for localization of this message
                //because this is not an user-end error. The code needs fixing.
                throw new InvalidCastException("Unknown property given.");
            }
            // The name is set after the switch, so one assignment covers every case. The caller
            // supplies the name, for example one that matches a placeholder it has put in its own
            // SQL text.
            valueParam.ParameterName = parameterName;
            // The parameter is added only when a case matched. The same object is returned so the
            // caller can adjust it further.
            command.Parameters.Add(valueParam);
            return valueParam;
        }

        /// <summary>
        /// Determines the column names that correspond to the key type
        /// provided.
        /// </summary>
        /// <param name="key">
        /// The key to use to get column names.  This method expects the key
        /// object to be the proper generated key type for this class.
        /// </param>
        /// <returns>
        /// The determined array of key column names.
        /// </returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
     
            string[] keyColumnNames = null;
            // Only KeyInfo<int> is accepted, the type GetKeyFromReader creates. A key with any
            // other generic argument, such as KeyInfo<long>, fails this test, and so does a null
            // key.
            if (key is KeyInfo<int>)
            {
                // A new one-element array is built on each call, so a caller that changes the
                // returned array does not affect later calls. The single name matches
                // PrimaryKeyColumnNames.
                string[] tempKeyColumnNames = {"lCompId"};
                keyColumnNames = tempKeyColumnNames;
            }
            else
            {
                // The error is logged under the database category before the throw. A wrong key
                // type therefore leaves a log entry even when a caller catches the
                // ArgumentException.
                Log.Error(LogCategory.Database, "Bad key type given for CompVC");
                throw new ArgumentException("Unknown key type", "key");
            }
            return keyColumnNames;
        }

        /// <summary>
        /// Fills in the properties of a DHO object for a specific
        /// group number and using the current reader record.
        /// </summary>
        /// <param name="groupNumber">
        /// The group number to specify which properties to fill in.
        /// </param>
        /// <param name="baseDHO">
        /// The dho to fill in with properties from the reader.
        /// </param>
        /// <param name="record">
        /// The record to get values from.
        /// </param>
        /// <param name="currentColumn">
        /// The current column index in the record.  This must be updated
        /// so subsequent calls know which columns they have to start
        /// reading from.
        /// </param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
     
            // The base is called first with currentColumn passed by reference, and its columns
            // also come first in SelectFieldsForGroup. The reads below therefore start at whatever
            // index the base leaves, and reversing the order would shift every read by the number
            // of base columns.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            // The cast happens after the base call, so a DHO that is not a CompVCDHO throws
            // InvalidCastException only after the base has already read its columns.
            CompVCDHO compVCDHO = (CompVCDHO)baseDHO;
            // Group 0 is the only group this table has. Any other number throws after the base has
            // already run.
            switch (groupNumber)
            {
                case 0:
                    // Each read uses currentColumn and then increments it, so these lines must
                    // stay in the exact column order of SelectFieldsForGroup case 0. For example,
                    // if the base leaves currentColumn at 0, nAPAgePrd1 comes from column 0,
                    // nAPAgePrd2 from column 1 and nARAgePrd1 from column 3. Swapping two lines
                    // here without swapping the select list puts each value in the other property.
                    compVCDHO.APAgePrd1 = GetInt16(record, currentColumn++, 0);
                    compVCDHO.APAgePrd2 = GetInt16(record, currentColumn++, 0);
                    compVCDHO.APAgePrd3 = GetInt16(record, currentColumn++, 0);
                    compVCDHO.ARAgePrd1 = GetInt16(record, currentColumn++, 0);
                    compVCDHO.ARAgePrd2 = GetInt16(record, currentColumn++, 0);
                    compVCDHO.ARAgePrd3 = GetInt16(record, currentColumn++, 0);
                    // The stamp date and time are read with GetNullableDateTime and take no
                    // fallback argument, unlike the other reads. GetWhereClause also lets a NULL
                    // dtASDate or tmASTime column match.
                    compVCDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    compVCDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
		            // The user and organization ids fall back to string.Empty, so a null column
		            // does not leave these properties null when AppendValueParameter later reads
		            // their Length.
		            compVCDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
		            compVCDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    // GetBooleanByte reads each byte flag column with false as the fallback. The
                    // binders write these properties back as DbType.Byte.
                    compVCDHO.BatchCheques = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchDeposits = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchDepositSlip = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchSalesInvcs = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchPurOrders = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchPSlp = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchReceipts = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchSalesOrders = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchSalesQuotes = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchStatements = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.BatchTimeSlips = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CustomerDiscountBeforeTax = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CDiscLine = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CenDSAdd = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CompAddrOnSalesInvc = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CompAddrOnStatement = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CnfmChqPrn = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CnfmDSlpPrn = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.ChkDupInvoice = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.ChkDupReceipt = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CnfmInvPrn = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.ChkPSlp = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CnfmPOPrn = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CnfmQTPrn = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CnfmRcPrn = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CnfmSOPrn = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CnfmTSPrn = GetBooleanByte(record, currentColumn++, false);
                    // lCompId is read here at its place in the group order, not at position 0.
                    // GetKeyFromReader's read of column 0 is a separate path that depends on the
                    // caller's column layout.
                    compVCDHO.CompId = GetInt32(record, currentColumn++, 0);
                    compVCDHO.CusDscDay = GetInt16(record, currentColumn++, 0);
                    // Double reads pair with the f-prefixed columns. With a fallback of 0, a null
                    // percentage loads as 0.
                    compVCDHO.CusDscPer = GetDouble(record, currentColumn++, 0);
                    compVCDHO.CusNetDay = GetInt16(record, currentColumn++, 0);
                    compVCDHO.CustStat = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.DefETCust = GetInt32(record, currentColumn++, 0);
                    compVCDHO.DefTaxCode = GetInt32(record, currentColumn++, 0);
                    compVCDHO.HideSalesOrder = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.HidePurchaseOrder = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.HidePSlpC = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.HideSalesQuote = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.HidePurchaseQuote = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.HowLate = GetInt16(record, currentColumn++, 0);
                    // Comment text columns fall back to string.Empty, so each of these string
                    // properties is non-null after a load.
                    compVCDHO.InvCmt = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.InvCmtF = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.LateChrge = GetDouble(record, currentColumn++, 0);
                    compVCDHO.OrdCmt = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.OrdCmtF = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.CompAddrOnSalesQuote = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.PrintSalesPerson = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CompAddrOnPO = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CompAddrOnReceipt = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.CompAddrOnSalesOrder = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.PrntTaxId = GetBooleanByte(record, currentColumn++, false);
                    // ProvState is read as Int16, matching its n prefix and the Int16 binding in
                    // the insert and update methods.
                    compVCDHO.ProvState = GetInt16(record, currentColumn++, 0);
                    compVCDHO.PSlpAddr = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.QtCmt = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.QtCmtF = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.RQSupID = GetInt32(record, currentColumn++, 0);
                    compVCDHO.StmtDays = GetInt16(record, currentColumn++, 0);
                    compVCDHO.TaxAuthId = GetInt32(record, currentColumn++, 0);
                    compVCDHO.VDiscBfTx = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.VerifySeqCheque = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.VerifySeqDeposit = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.VerifySeqDepositSlip = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.VerifySeqInvc = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.VerifySeqPurOrder = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.VerifySeqSalesQuote = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.VerifySeqReceipt = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.VerifySeqTimeSlip = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.WantInt = GetBooleanByte(record, currentColumn++, false);
                    // The six Df text columns are consecutive in the select list, and these six
                    // reads take them in that same order: vendor city, province, country, then the
                    // Cen set.
                    compVCDHO.DfVenCity = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.DfVenProv = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.DfVenCoun = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.DfCenCity = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.DfCenProv = GetString(record, currentColumn++, string.Empty);
                    compVCDHO.DfCenCoun = GetString(record, currentColumn++, string.Empty);
                    // The UseNextAvailNum flags are the last columns of the group. After this
                    // block, currentColumn points one past the group's final column, where any
                    // later caller reading the same record continues.
                    compVCDHO.UseNextAvailNumInv = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.UseNextAvailNumSalesQuote = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.UseNextAvailNumReceipt = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.UseNextAvailNumDeposit = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.UseNextAvailNumPurOrder = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.UseNextAvailNumCheque = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.UseNextAvailNumTimeSlip = GetBooleanByte(record, currentColumn++, false);
                    compVCDHO.UseNextAvailNumDepositSlip = GetBooleanByte(record, currentColumn++, false);
                    // This is set last, once every property has been assigned from the record, so
                    // the DHO is marked unchanged as of the loaded values.
                    baseDHO.IsUnchanged = true;
                    break;
                // Unknown groups raise ApplicationException naming the group and the runtime
                // class. For example, group 2 on this class gives "Group 2 is not supported by
                // CompVCDLO.".
                default:
                    //There is no need for localization of this message
                    //because this is not an user-end error. The code needs fixing.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Gets a select fields SQL string for a specific group.
        /// </summary>
        /// <param name="groupNumber">
        /// The SQL group string to get.
        /// </param>
        /// <returns>
        /// The SQL string that has the fields required for the group.
        /// </returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
     
            // The base may contribute its own columns. The separator is added only when the base
            // returned a non-empty string, so a null or empty base result does not produce a
            // leading comma.
            string sqlString = base.SelectFieldsForGroup(groupNumber);
            if (sqlString != null && sqlString.Length > 0)
                sqlString += ", ";
     
            // The switch has one real case, and other groups throw below, so only group 0 reaches
            // the return.
            switch (groupNumber)
            {
                case 0:
                    // This list sets the read order for FillDHOFromReader group 0: each position
                    // here must match the read at the same position there. The embedded \r\n and
                    // spaces are whitespace inside the SQL and do not change which columns are
                    // selected.
                    sqlString += "nAPAgePrd1, nAPAgePrd2, nAPAgePrd3, nARAgePrd1, nARAgePrd2, nARAgePrd3, dtASDate, tmASTime, sASUserId, sASOrgId, bBatchChqs, \r\n                        bBatchDpts, bBatchDSlp, bBatchInvs, bBatchPOs, bBatchPSlp, bBatchRcpt, bBatchSOs, bBatchSQs, bBatchStmt, bBatchTSlp, bCDiscBfTx, \r\n                        bCDiscLine, bCenDSAdd, bCenInvAdd, bCenStaAdd, bChkChq, bChkDSlp, bChkDupInv, bChkDupRcp, bChkInv, bChkPSlp, bCnfmPOPrn, \r\n                        bCnfmQTPrn, bCnfmRcPrn, bCnfmSOPrn, bCnfmTSPrn, lCompId, nCusDscDay, fCusDscPer, nCusNetDay, bCustStat, lDefETCust, lDefTaxCod, \r\n                        bHideOrdC, bHideOrdV, bHidePSlpC, bHideQteC, bHideQteV, nHowLate, sInvCmt, sInvCmtF, fLateChrge, sOrdCmt, sOrdCmtF, \r\n                        bPrintQTAd, bPrintSP, bPrntPOAdd, bPrntRcAdd, bPrntSOAdd, bPrntTaxId, nProvState, bPSlpAddr, sQtCmt, sQtCmtF, lRQSupID, \r\n                        nStmtDays, lTaxAuthId, bVDiscBfTx, bVSeqChk, bVSeqDep, bVSeqDSlp, bVSeqInv, bVSeqPO, bVSeqQT, bVSeqRcpt, bVSeqTS, \r\n                        bWantInt, sDfVenCity, sDfVenProv, sDfVenCoun, sDfCenCity, sDfCenProv, sDfCenCoun, bNxtAvInv, bNxtAvInv, bNxtAvRcpt, bNxtAvDep, \r\n                        bNxtAvPO, bNxtAvChk, bNxtAvTS, bNxtAvDS";
                    break;
                // The same message format is used as in FillDHOFromReader, so a bad group number
                // is reported the same way whether it fails while building the query or while
                // reading rows.
                default:
                    //There is no need for localization of this message
                    //because this is not an user-end error. The code needs fixing.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
            // In C#, concatenating onto a null string treats the null as empty. When the base
            // returned null, the result is just this class's column list.
            return sqlString;
        }

        /// <summary>
        /// Gets the column names and parameter statements for an SQL insert
        /// operation.
        /// </summary>
        /// <param name="columnNames">
        /// The column names for the SQL insert statement.
        /// </param>
        /// <param name="paramStr">
        /// The parameters string to use in the SQL statement.
        /// </param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
     
            // Base columns and placeholders are appended first. One check on columnNames adds a
            // separator to both builders, which keeps the two lists aligned whenever the base
            // wrote something.
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
     
            // The column and placeholder lists are positional: the nth column takes the nth
            // placeholder, and each placeholder is the column name with a ? prefix. For example,
            // the third entry nAPAgePrd2 pairs with ?nAPAgePrd2. This order does not need to match
            // the select list, because only FillDHOFromReader depends on the select order.
            columnNames.Append("lCompId, nAPAgePrd1, nAPAgePrd2, nAPAgePrd3, bCnfmPOPrn, bPrntPOAdd, bVDiscBfTx, bCenInvAdd, bCenStaAdd, bChkInv, bChkChq, bWantInt, bCustStat, nARAgePrd1, nARAgePrd2, nARAgePrd3, fLateChrge, nHowLate, nStmtDays, bCnfmSOPrn, bPrntSOAdd, bCnfmQTPrn, bPrintQTAd, fCusDscPer, nCusDscDay, nCusNetDay, bCnfmRcPrn, bPrntRcAdd, bCDiscBfTx, sInvCmt, sOrdCmt, sQtCmt, bVSeqInv, bVSeqQT, bVSeqRcpt, bVSeqDep, bVSeqPO, bVSeqChk, bVSeqTS, bCnfmTSPrn, nProvState, lDefTaxCod, bBatchInvs, bBatchPOs, bBatchSOs, bBatchSQs, bBatchRcpt, bBatchStmt, bBatchDpts, bBatchTSlp, bBatchChqs, lDefETCust, bPrntTaxId, lTaxAuthId, bPrintSP, bHideOrdV, bHideQteV, bHideOrdC, bHideQteC, bChkDupInv, bChkDupRcp, bCenDSAdd, bChkDSlp, bVSeqDSlp, bBatchDSlp, lRQSupID, sInvCmtF, sOrdCmtF, sQtCmtF, bCDiscLine, bHidePSlpC, bChkPSlp, bPSlpAddr, bBatchPSlp, dtASDate, tmASTime, sASUserId, sASOrgId, sDfVenCity, sDfVenProv, sDfVenCoun, sDfCenCity, sDfCenProv, sDfCenCoun, bNxtAvInv, bNxtAvRcpt, bNxtAvDep, bNxtAvPO, bNxtAvChk, bNxtAvTS, bNxtAvDS");
            // Each placeholder here needs a parameter of the same name added by
            // AddInsertCommandParametersForDHO. Adding a column means changing both strings at the
            // same position and adding the binding there.
            paramStr.Append("?lCompId, ?nAPAgePrd1, ?nAPAgePrd2, ?nAPAgePrd3, ?bCnfmPOPrn, ?bPrntPOAdd, ?bVDiscBfTx, ?bCenInvAdd, ?bCenStaAdd, ?bChkInv, ?bChkChq, ?bWantInt, ?bCustStat, ?nARAgePrd1, ?nARAgePrd2, ?nARAgePrd3, ?fLateChrge, ?nHowLate, ?nStmtDays, ?bCnfmSOPrn, ?bPrntSOAdd, ?bCnfmQTPrn, ?bPrintQTAd, ?fCusDscPer, ?nCusDscDay, ?nCusNetDay, ?bCnfmRcPrn, ?bPrntRcAdd, ?bCDiscBfTx, ?sInvCmt, ?sOrdCmt, ?sQtCmt, ?bVSeqInv, ?bVSeqQT, ?bVSeqRcpt, ?bVSeqDep, ?bVSeqPO, ?bVSeqChk, ?bVSeqTS, ?bCnfmTSPrn, ?nProvState, ?lDefTaxCod, ?bBatchInvs, ?bBatchPOs, ?bBatchSOs, ?bBatchSQs, ?bBatchRcpt, ?bBatchStmt, ?bBatchDpts, ?bBatchTSlp, ?bBatchChqs, ?lDefETCust, ?bPrntTaxId, ?lTaxAuthId, ?bPrintSP, ?bHideOrdV, ?bHideQteV, ?bHideOrdC, ?bHideQteC, ?bChkDupInv, ?bChkDupRcp, ?bCenDSAdd, ?bChkDSlp, ?bVSeqDSlp, ?bBatchDSlp, ?lRQSupID, ?sInvCmtF, ?sOrdCmtF, ?sQtCmtF, ?bCDiscLine, ?bHidePSlpC, ?bChkPSlp, ?bPSlpAddr, ?bBatchPSlp, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?sDfVenCity, ?sDfVenProv, ?sDfVenCoun, ?sDfCenCity, ?sDfCenProv, ?sDfCenCoun, ?bNxtAvInv, ?bNxtAvRcpt, ?bNxtAvDep, ?bNxtAvPO, ?bNxtAvChk, ?bNxtAvTS, ?bNxtAvDS");
        }

        /// <summary>
        /// Adds parameters to an insert command before the command is anything.
        /// This is the command for inserting.
        /// </summary>
        /// <param name="baseDHO">
        /// The source DHO containing the data to add to the parameters.
        /// </param>
        /// <param name="command">
        /// The command to add the parameters to.
        /// </param>
        /// <param name="dbOperation">
        /// The database operation that indicates the type of parameters to add.
        /// </param>
        /// <param name="isReusingCmd">
        /// Flag indicating if we cleared and are reusing the cmd.  This could
        /// be used to improve performance when adding parameters because the
        /// name/type properties have already been set.
        /// </param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
                                                                 DbOperationContext dbOperation, bool isReusingCmd)
        {
     
            // The base adds its parameters first, in the same way that GetInsertColumns puts the
            // base columns ahead of this class's list.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            // The cast comes after the base call, so a DHO of the wrong type throws
            // InvalidCastException only after the base has added its parameters.
            CompVCDHO compVCDHO = (CompVCDHO)baseDHO;
     
            // PreIncrement runs before any stamp parameter is bound. The ?dtASDate, ?tmASTime,
            // ?sASUserId and ?sASOrgId values below therefore carry whatever AuditStamp holds
            // after it, and moving this call below them would write the stamp as it was before the
            // call.
            compVCDHO.AuditStamp.PreIncrement();
            // Parameters are added in the column order of GetInsertColumns and named after its
            // placeholders. isReusingCmd is passed through unchanged to each AddParameter call.
            EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, compVCDHO.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?nAPAgePrd1", DbType.Int16, compVCDHO.APAgePrd1);
            EntityDLO.AddParameter(command, isReusingCmd, "?nAPAgePrd2", DbType.Int16, compVCDHO.APAgePrd2);
            EntityDLO.AddParameter(command, isReusingCmd, "?nAPAgePrd3", DbType.Int16, compVCDHO.APAgePrd3);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmPOPrn", DbType.Byte, compVCDHO.CnfmPOPrn);
            // Several placeholder names take values from properties with different names, such as
            // ?bPrntPOAdd from CompAddrOnPO and ?bCenInvAdd from CompAddrOnSalesInvc. These follow
            // the same pairs as ColumnNameFromEnum.
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrntPOAdd", DbType.Byte, compVCDHO.CompAddrOnPO);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVDiscBfTx", DbType.Byte, compVCDHO.VDiscBfTx);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCenInvAdd", DbType.Byte, compVCDHO.CompAddrOnSalesInvc);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCenStaAdd", DbType.Byte, compVCDHO.CompAddrOnStatement);
            EntityDLO.AddParameter(command, isReusingCmd, "?bChkInv", DbType.Byte, compVCDHO.CnfmInvPrn);
            EntityDLO.AddParameter(command, isReusingCmd, "?bChkChq", DbType.Byte, compVCDHO.CnfmChqPrn);
            EntityDLO.AddParameter(command, isReusingCmd, "?bWantInt", DbType.Byte, compVCDHO.WantInt);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCustStat", DbType.Byte, compVCDHO.CustStat);
            EntityDLO.AddParameter(command, isReusingCmd, "?nARAgePrd1", DbType.Int16, compVCDHO.ARAgePrd1);
            EntityDLO.AddParameter(command, isReusingCmd, "?nARAgePrd2", DbType.Int16, compVCDHO.ARAgePrd2);
            EntityDLO.AddParameter(command, isReusingCmd, "?nARAgePrd3", DbType.Int16, compVCDHO.ARAgePrd3);
            // Double is used for the f-prefixed late charge and discount percentage, and Int16 for
            // the day counts next to them.
            EntityDLO.AddParameter(command, isReusingCmd, "?fLateChrge", DbType.Double, compVCDHO.LateChrge);
            EntityDLO.AddParameter(command, isReusingCmd, "?nHowLate", DbType.Int16, compVCDHO.HowLate);
            EntityDLO.AddParameter(command, isReusingCmd, "?nStmtDays", DbType.Int16, compVCDHO.StmtDays);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmSOPrn", DbType.Byte, compVCDHO.CnfmSOPrn);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrntSOAdd", DbType.Byte, compVCDHO.CompAddrOnSalesOrder);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmQTPrn", DbType.Byte, compVCDHO.CnfmQTPrn);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrintQTAd", DbType.Byte, compVCDHO.CompAddrOnSalesQuote);
            EntityDLO.AddParameter(command, isReusingCmd, "?fCusDscPer", DbType.Double, compVCDHO.CusDscPer);
            EntityDLO.AddParameter(command, isReusingCmd, "?nCusDscDay", DbType.Int16, compVCDHO.CusDscDay);
            EntityDLO.AddParameter(command, isReusingCmd, "?nCusNetDay", DbType.Int16, compVCDHO.CusNetDay);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmRcPrn", DbType.Byte, compVCDHO.CnfmRcPrn);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrntRcAdd", DbType.Byte, compVCDHO.CompAddrOnReceipt);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCDiscBfTx", DbType.Byte, compVCDHO.CustomerDiscountBeforeTax);
            // String parameters are added here without a size, unlike AppendValueParameter, which
            // sets Size from each value's length.
            EntityDLO.AddParameter(command, isReusingCmd, "?sInvCmt", DbType.String, compVCDHO.InvCmt);
            EntityDLO.AddParameter(command, isReusingCmd, "?sOrdCmt", DbType.String, compVCDHO.OrdCmt);
            EntityDLO.AddParameter(command, isReusingCmd, "?sQtCmt", DbType.String, compVCDHO.QtCmt);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqInv", DbType.Byte, compVCDHO.VerifySeqInvc);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqQT", DbType.Byte, compVCDHO.VerifySeqSalesQuote);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqRcpt", DbType.Byte, compVCDHO.VerifySeqReceipt);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqDep", DbType.Byte, compVCDHO.VerifySeqDeposit);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqPO", DbType.Byte, compVCDHO.VerifySeqPurOrder);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqChk", DbType.Byte, compVCDHO.VerifySeqCheque);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqTS", DbType.Byte, compVCDHO.VerifySeqTimeSlip);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmTSPrn", DbType.Byte, compVCDHO.CnfmTSPrn);
            // ?nProvState is bound as Int16 and ?lDefTaxCod as Int32, following the n and l
            // prefixes of their columns.
            EntityDLO.AddParameter(command, isReusingCmd, "?nProvState", DbType.Int16, compVCDHO.ProvState);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDefTaxCod", DbType.Int32, compVCDHO.DefTaxCode);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchInvs", DbType.Byte, compVCDHO.BatchSalesInvcs);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchPOs", DbType.Byte, compVCDHO.BatchPurOrders);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchSOs", DbType.Byte, compVCDHO.BatchSalesOrders);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchSQs", DbType.Byte, compVCDHO.BatchSalesQuotes);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchRcpt", DbType.Byte, compVCDHO.BatchReceipts);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchStmt", DbType.Byte, compVCDHO.BatchStatements);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchDpts", DbType.Byte, compVCDHO.BatchDeposits);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchTSlp", DbType.Byte, compVCDHO.BatchTimeSlips);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchChqs", DbType.Byte, compVCDHO.BatchCheques);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDefETCust", DbType.Int32, compVCDHO.DefETCust);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrntTaxId", DbType.Byte, compVCDHO.PrntTaxId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lTaxAuthId", DbType.Int32, compVCDHO.TaxAuthId);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrintSP", DbType.Byte, compVCDHO.PrintSalesPerson);
            EntityDLO.AddParameter(command, isReusingCmd, "?bHideOrdV", DbType.Byte, compVCDHO.HidePurchaseOrder);
            EntityDLO.AddParameter(command, isReusingCmd, "?bHideQteV", DbType.Byte, compVCDHO.HidePurchaseQuote);
            EntityDLO.AddParameter(command, isReusingCmd, "?bHideOrdC", DbType.Byte, compVCDHO.HideSalesOrder);
            EntityDLO.AddParameter(command, isReusingCmd, "?bHideQteC", DbType.Byte, compVCDHO.HideSalesQuote);
            EntityDLO.AddParameter(command, isReusingCmd, "?bChkDupInv", DbType.Byte, compVCDHO.ChkDupInvoice);
            EntityDLO.AddParameter(command, isReusingCmd, "?bChkDupRcp", DbType.Byte, compVCDHO.ChkDupReceipt);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCenDSAdd", DbType.Byte, compVCDHO.CenDSAdd);
            EntityDLO.AddParameter(command, isReusingCmd, "?bChkDSlp", DbType.Byte, compVCDHO.CnfmDSlpPrn);
            EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqDSlp", DbType.Byte, compVCDHO.VerifySeqDepositSlip);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchDSlp", DbType.Byte, compVCDHO.BatchDepositSlip);
            EntityDLO.AddParameter(command, isReusingCmd, "?lRQSupID", DbType.Int32, compVCDHO.RQSupID);
            EntityDLO.AddParameter(command, isReusingCmd, "?sInvCmtF", DbType.String, compVCDHO.InvCmtF);
            EntityDLO.AddParameter(command, isReusingCmd, "?sOrdCmtF", DbType.String, compVCDHO.OrdCmtF);
            EntityDLO.AddParameter(command, isReusingCmd, "?sQtCmtF", DbType.String, compVCDHO.QtCmtF);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCDiscLine", DbType.Byte, compVCDHO.CDiscLine);
            EntityDLO.AddParameter(command, isReusingCmd, "?bHidePSlpC", DbType.Byte, compVCDHO.HidePSlpC);
            EntityDLO.AddParameter(command, isReusingCmd, "?bChkPSlp", DbType.Byte, compVCDHO.ChkPSlp);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPSlpAddr", DbType.Byte, compVCDHO.PSlpAddr);
            EntityDLO.AddParameter(command, isReusingCmd, "?bBatchPSlp", DbType.Byte, compVCDHO.BatchPSlp);
            // The stamp values are read here, after the PreIncrement at the top of the method, so
            // they are the values this insert writes.
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, compVCDHO.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, compVCDHO.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, compVCDHO.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, compVCDHO.AuditStamp.OrgId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDfVenCity", DbType.String, compVCDHO.DfVenCity);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDfVenProv", DbType.String, compVCDHO.DfVenProv);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDfVenCoun", DbType.String, compVCDHO.DfVenCoun);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDfCenCity", DbType.String, compVCDHO.DfCenCity);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDfCenProv", DbType.String, compVCDHO.DfCenProv);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDfCenCoun", DbType.String, compVCDHO.DfCenCoun);
            EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvInv", DbType.Byte, compVCDHO.UseNextAvailNumInv);
            EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvRcpt", DbType.Byte, compVCDHO.UseNextAvailNumReceipt);
            EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvDep", DbType.Byte, compVCDHO.UseNextAvailNumDeposit);
            EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvPO", DbType.Byte, compVCDHO.UseNextAvailNumPurOrder);
            EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvChk", DbType.Byte, compVCDHO.UseNextAvailNumCheque);
            EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvTS", DbType.Byte, compVCDHO.UseNextAvailNumTimeSlip);
            EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvDS", DbType.Byte, compVCDHO.UseNextAvailNumDepositSlip);
        }

        /// <summary>
        /// Adds parameters to an update command before the command is anything.
        /// This is the command for updating.
        /// </summary>
        /// <param name="groupNumber">
        /// The group number to specify which properties to fill in.
        /// </param>
        /// <param name="baseDHO">
        /// The source DHO containing the data to add to the parameters.
        /// </param>
        /// <param name="command">
        /// The command to add the parameters to.
        /// </param>
        /// <param name="dbOperation">
        /// The database operation that indicates the type of parameters to add.
        /// </param>
        /// <param name="isReusingCmd">
        /// Flag indicating if we cleared and are reusing the cmd.  This could
        /// be used to improve performance when adding parameters because the
        /// name/type properties have already been set.
        /// </param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
                                                                 DbOperationContext dbOperation, bool isReusingCmd)
        {
     
            // The base parameters come first, so this class's parameters follow whatever the base
            // adds for the same group.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            CompVCDHO compVCDHO = (CompVCDHO)baseDHO;
     
            // The stamp is advanced only for group 0, the only group this method accepts. Any
            // other group reaches the throwing default without touching the stamp.
            if (groupNumber == 0)
            {
                compVCDHO.AuditStamp.PreIncrement();
            }
            switch (groupNumber)
            {
                case 0:
                    // These are bound with the same names as the SET list from
                    // GetUpdateColumnsForGroup. lCompId is included, so the key column is assigned
                    // its current value, while the row itself is found through ?WhlCompId.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, compVCDHO.CompId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nAPAgePrd1", DbType.Int16, compVCDHO.APAgePrd1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nAPAgePrd2", DbType.Int16, compVCDHO.APAgePrd2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nAPAgePrd3", DbType.Int16, compVCDHO.APAgePrd3);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmPOPrn", DbType.Byte, compVCDHO.CnfmPOPrn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPrntPOAdd", DbType.Byte, compVCDHO.CompAddrOnPO);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVDiscBfTx", DbType.Byte, compVCDHO.VDiscBfTx);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCenInvAdd", DbType.Byte, compVCDHO.CompAddrOnSalesInvc);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCenStaAdd", DbType.Byte, compVCDHO.CompAddrOnStatement);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bChkInv", DbType.Byte, compVCDHO.CnfmInvPrn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bChkChq", DbType.Byte, compVCDHO.CnfmChqPrn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bWantInt", DbType.Byte, compVCDHO.WantInt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCustStat", DbType.Byte, compVCDHO.CustStat);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nARAgePrd1", DbType.Int16, compVCDHO.ARAgePrd1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nARAgePrd2", DbType.Int16, compVCDHO.ARAgePrd2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nARAgePrd3", DbType.Int16, compVCDHO.ARAgePrd3);
                    EntityDLO.AddParameter(command, isReusingCmd, "?fLateChrge", DbType.Double, compVCDHO.LateChrge);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nHowLate", DbType.Int16, compVCDHO.HowLate);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nStmtDays", DbType.Int16, compVCDHO.StmtDays);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmSOPrn", DbType.Byte, compVCDHO.CnfmSOPrn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPrntSOAdd", DbType.Byte, compVCDHO.CompAddrOnSalesOrder);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmQTPrn", DbType.Byte, compVCDHO.CnfmQTPrn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPrintQTAd", DbType.Byte, compVCDHO.CompAddrOnSalesQuote);
                    EntityDLO.AddParameter(command, isReusingCmd, "?fCusDscPer", DbType.Double, compVCDHO.CusDscPer);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nCusDscDay", DbType.Int16, compVCDHO.CusDscDay);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nCusNetDay", DbType.Int16, compVCDHO.CusNetDay);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmRcPrn", DbType.Byte, compVCDHO.CnfmRcPrn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPrntRcAdd", DbType.Byte, compVCDHO.CompAddrOnReceipt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCDiscBfTx", DbType.Byte, compVCDHO.CustomerDiscountBeforeTax);
                    // The comment strings are bound without a size, as in the insert method. Their
                    // values come from properties that FillDHOFromReader sets to string.Empty when
                    // the column is null.
                    EntityDLO.AddParameter(command, isReusingCmd, "?sInvCmt", DbType.String, compVCDHO.InvCmt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sOrdCmt", DbType.String, compVCDHO.OrdCmt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sQtCmt", DbType.String, compVCDHO.QtCmt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqInv", DbType.Byte, compVCDHO.VerifySeqInvc);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqQT", DbType.Byte, compVCDHO.VerifySeqSalesQuote);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqRcpt", DbType.Byte, compVCDHO.VerifySeqReceipt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqDep", DbType.Byte, compVCDHO.VerifySeqDeposit);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqPO", DbType.Byte, compVCDHO.VerifySeqPurOrder);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqChk", DbType.Byte, compVCDHO.VerifySeqCheque);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqTS", DbType.Byte, compVCDHO.VerifySeqTimeSlip);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCnfmTSPrn", DbType.Byte, compVCDHO.CnfmTSPrn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nProvState", DbType.Int16, compVCDHO.ProvState);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lDefTaxCod", DbType.Int32, compVCDHO.DefTaxCode);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchInvs", DbType.Byte, compVCDHO.BatchSalesInvcs);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchPOs", DbType.Byte, compVCDHO.BatchPurOrders);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchSOs", DbType.Byte, compVCDHO.BatchSalesOrders);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchSQs", DbType.Byte, compVCDHO.BatchSalesQuotes);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchRcpt", DbType.Byte, compVCDHO.BatchReceipts);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchStmt", DbType.Byte, compVCDHO.BatchStatements);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchDpts", DbType.Byte, compVCDHO.BatchDeposits);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchTSlp", DbType.Byte, compVCDHO.BatchTimeSlips);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchChqs", DbType.Byte, compVCDHO.BatchCheques);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lDefETCust", DbType.Int32, compVCDHO.DefETCust);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPrntTaxId", DbType.Byte, compVCDHO.PrntTaxId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lTaxAuthId", DbType.Int32, compVCDHO.TaxAuthId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPrintSP", DbType.Byte, compVCDHO.PrintSalesPerson);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bHideOrdV", DbType.Byte, compVCDHO.HidePurchaseOrder);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bHideQteV", DbType.Byte, compVCDHO.HidePurchaseQuote);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bHideOrdC", DbType.Byte, compVCDHO.HideSalesOrder);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bHideQteC", DbType.Byte, compVCDHO.HideSalesQuote);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bChkDupInv", DbType.Byte, compVCDHO.ChkDupInvoice);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bChkDupRcp", DbType.Byte, compVCDHO.ChkDupReceipt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCenDSAdd", DbType.Byte, compVCDHO.CenDSAdd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bChkDSlp", DbType.Byte, compVCDHO.CnfmDSlpPrn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bVSeqDSlp", DbType.Byte, compVCDHO.VerifySeqDepositSlip);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchDSlp", DbType.Byte, compVCDHO.BatchDepositSlip);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lRQSupID", DbType.Int32, compVCDHO.RQSupID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sInvCmtF", DbType.String, compVCDHO.InvCmtF);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sOrdCmtF", DbType.String, compVCDHO.OrdCmtF);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sQtCmtF", DbType.String, compVCDHO.QtCmtF);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCDiscLine", DbType.Byte, compVCDHO.CDiscLine);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bHidePSlpC", DbType.Byte, compVCDHO.HidePSlpC);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bChkPSlp", DbType.Byte, compVCDHO.ChkPSlp);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bPSlpAddr", DbType.Byte, compVCDHO.PSlpAddr);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bBatchPSlp", DbType.Byte, compVCDHO.BatchPSlp);
                    // Unlike the where parameters, these stamp values come from AuditStamp after
                    // PreIncrement, so they are what the SET clause writes into the stamp columns.
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, compVCDHO.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, compVCDHO.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, compVCDHO.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, compVCDHO.AuditStamp.OrgId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sDfVenCity", DbType.String, compVCDHO.DfVenCity);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sDfVenProv", DbType.String, compVCDHO.DfVenProv);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sDfVenCoun", DbType.String, compVCDHO.DfVenCoun);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sDfCenCity", DbType.String, compVCDHO.DfCenCity);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sDfCenProv", DbType.String, compVCDHO.DfCenProv);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sDfCenCoun", DbType.String, compVCDHO.DfCenCoun);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvInv", DbType.Byte, compVCDHO.UseNextAvailNumInv);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvRcpt", DbType.Byte, compVCDHO.UseNextAvailNumReceipt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvDep", DbType.Byte, compVCDHO.UseNextAvailNumDeposit);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvPO", DbType.Byte, compVCDHO.UseNextAvailNumPurOrder);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvChk", DbType.Byte, compVCDHO.UseNextAvailNumCheque);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvTS", DbType.Byte, compVCDHO.UseNextAvailNumTimeSlip);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bNxtAvDS", DbType.Byte, compVCDHO.UseNextAvailNumDepositSlip);
                    break;
                // This throws after the base has already added its parameters for the group, so
                // the command may hold base parameters when the exception leaves this method.
                default:
                    //There is no need for localization of this message
                    //because this is not an user-end error. The code needs fixing.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Adds the where clause parameters to an update command.
        /// </summary>
        /// <param name="groupNumber">
        /// The group number to specify which properties to fill in.
        /// </param>
        /// <param name="baseDHO">
        /// The source DHO containing the data to add to the parameters.
        /// </param>
        /// <param name="command">
        /// The command to add the parameters to.
        /// </param>
        /// <param name="dbOperation">
        /// The database operation that indicates the type of parameters to add.
        /// </param>
        /// <param name="isReusingCmd">
        /// Flag indicating if we cleared and are reusing the cmd.  This could
        /// be used to improve performance when adding parameters because the
        /// name/type properties have already been set.
        /// </param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
                                                               DbOperationContext dbOperation, bool isReusingCmd)
        {
     
            // groupNumber is used only in the call to the base. The same key-and-stamp condition
            // parameters are bound for any group.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            // The cast comes after the base call. A DHO of another type throws
            // InvalidCastException after the base has added its where parameters.
            CompVCDHO compVCDHO = (CompVCDHO)baseDHO;
     
            // These names start with ?Wh so they do not clash with the SET parameters for the same
            // columns. ?lCompId and ?WhlCompId sit on one command, one carrying the value to write
            // and the other the key to match.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, compVCDHO.CompId);
     
            // These values come from PrevAuditStamp, not from the AuditStamp fields that
            // AddUpdateCommandParametersForDHO binds after PreIncrement. The row is therefore
            // matched against the stamp kept in PrevAuditStamp rather than the values about to be
            // written.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, compVCDHO.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, compVCDHO.AuditStamp.PrevAuditStamp.Time);
            // The user and organization ids are compared with plain equality in GetWhereClause, so
            // these values must be the exact strings stored in sASUserId and sASOrgId.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, compVCDHO.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, compVCDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Gets the column assignment list for the set statement given
        /// the specified group number.
        /// </summary>
        /// <param name="groupNumber">
        /// The group number to specify which fields should be part of the
        /// set clause.
        /// </param>
        /// <returns>
        /// The string containing the set assignment statements for the given
        /// groupNumber.
        /// </returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
     
            // The base may return a prefix of assignments. A comma follows it only when it is
            // non-empty, and, as in SelectFieldsForGroup, a null base result concatenates as if it
            // were empty.
            string sqlString = base.GetUpdateColumnsForGroup(groupNumber);
            if (sqlString != null && sqlString.Length > 0)
                sqlString += ", ";
     
            switch (groupNumber)
            {
                case 0:
                    // Each placeholder in this list must be bound by case 0 of
                    // AddUpdateCommandParametersForDHO. Because the update also carries the ?Wh
                    // parameters from AddUpdateWhereParametersForDHO, no name here may start with
                    // ?Wh.
                    sqlString += "lCompId = ?lCompId, nAPAgePrd1 = ?nAPAgePrd1, nAPAgePrd2 = ?nAPAgePrd2, nAPAgePrd3 = ?nAPAgePrd3, bCnfmPOPrn = ?bCnfmPOPrn, bPrntPOAdd = ?bPrntPOAdd, bVDiscBfTx = ?bVDiscBfTx, bCenInvAdd = ?bCenInvAdd, bCenStaAdd = ?bCenStaAdd, bChkInv = ?bChkInv, bChkChq = ?bChkChq, bWantInt = ?bWantInt, bCustStat = ?bCustStat, nARAgePrd1 = ?nARAgePrd1, nARAgePrd2 = ?nARAgePrd2, nARAgePrd3 = ?nARAgePrd3, fLateChrge = ?fLateChrge, nHowLate = ?nHowLate, nStmtDays = ?nStmtDays, bCnfmSOPrn = ?bCnfmSOPrn, bPrntSOAdd = ?bPrntSOAdd, bCnfmQTPrn = ?bCnfmQTPrn, bPrintQTAd = ?bPrintQTAd, fCusDscPer = ?fCusDscPer, nCusDscDay = ?nCusDscDay, nCusNetDay = ?nCusNetDay, bCnfmRcPrn = ?bCnfmRcPrn, bPrntRcAdd = ?bPrntRcAdd, bCDiscBfTx = ?bCDiscBfTx, sInvCmt = ?sInvCmt, sOrdCmt = ?sOrdCmt, sQtCmt = ?sQtCmt, bVSeqInv = ?bVSeqInv, bVSeqQT = ?bVSeqQT, bVSeqRcpt = ?bVSeqRcpt, bVSeqDep = ?bVSeqDep, bVSeqPO = ?bVSeqPO, bVSeqChk = ?bVSeqChk, bVSeqTS = ?bVSeqTS, bCnfmTSPrn = ?bCnfmTSPrn, nProvState = ?nProvState, lDefTaxCod = ?lDefTaxCod, bBatchInvs = ?bBatchInvs, bBatchPOs = ?bBatchPOs, bBatchSOs = ?bBatchSOs, bBatchSQs = ?bBatchSQs, bBatchRcpt = ?bBatchRcpt, bBatchStmt = ?bBatchStmt, bBatchDpts = ?bBatchDpts, bBatchTSlp = ?bBatchTSlp, bBatchChqs = ?bBatchChqs, lDefETCust = ?lDefETCust, bPrntTaxId = ?bPrntTaxId, lTaxAuthId = ?lTaxAuthId, bPrintSP = ?bPrintSP, bHideOrdV = ?bHideOrdV, bHideQteV = ?bHideQteV, bHideOrdC = ?bHideOrdC, bHideQteC = ?bHideQteC, bChkDupInv = ?bChkDupInv, bChkDupRcp = ?bChkDupRcp, bCenDSAdd = ?bCenDSAdd, bChkDSlp = ?bChkDSlp, bVSeqDSlp = ?bVSeqDSlp, bBatchDSlp = ?bBatchDSlp, lRQSupID = ?lRQSupID, sInvCmtF = ?sInvCmtF, sOrdCmtF = ?sOrdCmtF, sQtCmtF = ?sQtCmtF, bCDiscLine = ?bCDiscLine, bHidePSlpC = ?bHidePSlpC, bChkPSlp = ?bChkPSlp, bPSlpAddr = ?bPSlpAddr, bBatchPSlp = ?bBatchPSlp, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, sDfVenCity = ?sDfVenCity, sDfVenProv = ?sDfVenProv, sDfVenCoun = ?sDfVenCoun, sDfCenCity = ?sDfCenCity, sDfCenProv = ?sDfCenProv, sDfCenCoun = ?sDfCenCoun, bNxtAvInv = ?bNxtAvInv, bNxtAvRcpt = ?bNxtAvRcpt, bNxtAvDep = ?bNxtAvDep, bNxtAvPO = ?bNxtAvPO, bNxtAvChk = ?bNxtAvChk, bNxtAvTS = ?bNxtAvTS, bNxtAvDS = ?bNxtAvDS";
                    break;
                // Unknown groups fail here with the same message as the other group-based methods,
                // before any SET text for them is returned.
                default:
                    //There is no need for localization of this message
                    //because this is not an user-end error. The code needs fixing.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
            return sqlString;
        }

        /// <summary>
        /// Gets the whereclause for the update and delete statements
        /// for this class.
        /// </summary>
        /// <returns>
        /// The where clause conditions, without the where keyword.
        /// </returns>
        protected override string GetWhereClause()
        {
     
            // The base condition, if any, is combined with this class's condition below rather
            // than replaced.
            string whereClause = base.GetWhereClause();
            // The row is matched by key, and each stamp column is then checked against the
            // previous stamp. As MySQL's TIMESTAMPDIFF returns whole units, the DAY test passes
            // when the two dates are less than a day apart and the SECOND test when the times
            // agree to the second. Each test also passes when the column is NULL. For example, if
            // ?WhtmASTime is 10:00:00 and the row now holds 10:00:05, the SECOND difference is 5,
            // not 0, so the row is not matched.
            string whereClauseToUse = @"lCompId = ?WhlCompId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
     
            // With a null or empty base clause, this class's condition is used on its own.
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = whereClauseToUse;
            }
            else
            {
                // Both parts are wrapped in parentheses so that an OR inside either one cannot
                // bind across the AND. A base of "a OR b" becomes "(a OR b) AND (lCompId = ...)",
                // instead of letting the a branch match rows with any key.
                whereClause = string.Format("({0}) AND ({1})", whereClause, whereClauseToUse);
            }
     
            return whereClause;
        }

        /// <summary>
        /// Backing field for Instance. It stays null until the first get creates the object.
        /// </summary>
        private static CompVCDLO s_DLO;

        /// <summary>
        /// Static instance of the DLO that can be used
        /// to access public members that are not
        /// static.
        /// </summary>
        public static CompVCDLO Instance
        {
            get
            {
                // The object is created on first access and reused afterwards, so every caller of
                // Instance shares the same CompVCDLO and any state it keeps.
                if (null == s_DLO)
                {
                    s_DLO = new CompVCDLO();
                }
                return s_DLO;
            }
        }
    }
}
