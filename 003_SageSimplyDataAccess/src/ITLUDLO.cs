/*
 * Maps rows of the tITLU table to ITLUDHO objects and back, supplying the table-specific pieces
 * that the SimplyDLO base class asks for through overrides: table and key column names, the SELECT
 * column list, the INSERT and UPDATE column and placeholder lists, and the values bound to them. A
 * read pairs SelectFieldsForGroup with FillDHOFromReader, which must consume columns in exactly
 * the order the SELECT list names them. A write pairs GetInsertColumns or GetUpdateColumnsForGroup
 * with the matching Add...ParametersForDHO method, linked only by placeholder names such as
 * ?sName. Every group-aware override first lets the base class contribute its own columns or
 * parameters and then appends this table's. One shared instance is handed out through Instance.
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
	/// This class generated from the Clarion FILE structure tITLU.
	/// </summary>
    public class ITLUDLO : SimplyDLO
    {
        /// <summary>The column groups: only AllFields.</summary>
        private static class ITLUGroup
        {
            /// <summary>
            /// Group number 0, the only group this class handles; every switch on groupNumber here
            /// throws ApplicationException for any other value.
            /// </summary>
            public const int AllFields = 0;
        }


        /// <summary>
        /// Shared instance behind Instance; it stays null until the first read of that property
        /// creates it.
        /// </summary>
        private static ITLUDLO s_DLO;
        /// <summary>
        /// Protected, so code outside the class hierarchy cannot construct its own copy and obtains
        /// the object through Instance instead.
        /// </summary>
        protected ITLUDLO()
		{
		}

        #region SimplyDataLayerObject abstract overrides
        
        public override string TableName
        {
            get
            {
                return "tITLU";
            }
        }
        
        /// <summary>
        /// Single key column; LookupKeyColumnNames, GetWhereClause and the update WHERE parameter
        /// all use this same lITRecId column and must change with it.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lITRecId";
            }
        }

        public override string RevisionColumnNames
        {
            get
            {
                return ""; 
            }
        }

        /// <summary>
        /// The fill and parameter methods below cast the EntityDHO they receive to ITLUDHO, so the
        /// objects passed to them must be ITLUDHO instances such as the ones returned here.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new ITLUDHO();
        }

        /// <summary>
        /// Reads ordinal 0 as an Int32, passing 0 as the fallback value, and wraps it in a
        /// KeyInfo&lt;int&gt;, so the reader given here must have lITRecId as its first column. The
        /// KeyInfo&lt;int&gt; type it produces is the only key type LookupKeyColumnNames accepts.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Pull the PK out of the database and return a KeyInfo object as appropriate. 
            // If the PK has more than one field, create your own object that is derived 
            // from KeyInfoBase and return that. 
			
			int keyCol0 = EntityDLO.GetInt32(reader, 0, 0);
			
            return new KeyInfo<int>(keyCol0);
        }

        /// <summary>
        /// Translates an ITLUProperty into its column name. The Enum argument is cast to
        /// ITLUProperty, and any value without a case below leaves columnName null, which is then
        /// returned as it stands.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;

            ITLUProperty propValue = (ITLUProperty)value;
            switch (propValue)
            {
                case (ITLUProperty.AcctDptId):
                    columnName = "lAcctDptId";
                    break;
                case (ITLUProperty.AcctId):
                    columnName = "lAcctId";
                    break;
                case (ITLUProperty.Address1):
                    columnName = "sAddress1";
                    break;
                case (ITLUProperty.Address2):
                    columnName = "sAddress2";
                    break;
                case (ITLUProperty.Address3):
                    columnName = "sAddress3";
                    break;
                case (ITLUProperty.Address4):
                    columnName = "sAddress4";
                    break;
                case (ITLUProperty.Address5):
                    columnName = "sAddress5";
                    break;
                case (ITLUProperty.AddrId):
                    columnName = "lAddrId";
                    break;
                case (ITLUProperty.AlocToAll):
                    columnName = "bAlocToAll";
                    break;
                // Two properties differ in name from their columns: Data maps to b40Data and
                // AlreadyDeleted to bDeleted. The same pairings appear in AppendValueParameter and
                // the insert and update parameter lists.
                case (ITLUProperty.Data):
                    columnName = "b40Data";
                    break;
                case (ITLUProperty.AlreadyDeleted):
                    columnName = "bDeleted";
                    break;
                case (ITLUProperty.DistByAmt):
                    columnName = "bDistByAmt";
                    break;
                case (ITLUProperty.FromPO):
                    columnName = "bFromPO";
                    break;
                case (ITLUProperty.ITRecId):
                    columnName = "lITRecId";
                    break;
                case (ITLUProperty.LangPref):
                    columnName = "nLangPref";
                    break;
                case (ITLUProperty.Name):
                    columnName = "sName";
                    break;
                case (ITLUProperty.NotRecd):
                    columnName = "bNotRecd";
                    break;
                case (ITLUProperty.PONum):
                    columnName = "sPONum";
                    break;
                case (ITLUProperty.ShipDate):
                    columnName = "dtShipDate";
                    break;
                case (ITLUProperty.ShipTo1):
                    columnName = "sShipTo1";
                    break;
                case (ITLUProperty.ShipTo2):
                    columnName = "sShipTo2";
                    break;
                case (ITLUProperty.ShipTo3):
                    columnName = "sShipTo3";
                    break;
                case (ITLUProperty.ShipTo4):
                    columnName = "sShipTo4";
                    break;
                case (ITLUProperty.ShipTo5):
                    columnName = "sShipTo5";
                    break;
                case (ITLUProperty.ShipTo6):
                    columnName = "sShipTo6";
                    break;
                case (ITLUProperty.ShpprName):
                    columnName = "sShpprName";
                    break;
                case (ITLUProperty.TmplType):
                    columnName = "nTmplType";
                    break;
                case (ITLUProperty.Total):
                    columnName = "dTotal";
                    break;
                case (ITLUProperty.TrackingN):
                    columnName = "sTrackingN";
                    break;
                case (ITLUProperty.TSActSort):
                    columnName = "nTSActSort";
                    break;
                case (ITLUProperty.TSEnd):
                    columnName = "dtTSEnd";
                    break;
                case (ITLUProperty.TSStart):
                    columnName = "dtTSStart";
                    break;
            }

            return columnName;
        }

        /// <summary>
        /// Creates one parameter holding the DHO's current value for the property in sortOrder,
        /// sets its DbType and, for text, its Size, then names it parameterName and adds it to
        /// command.Parameters before returning it. An unlisted property throws InvalidCastException
        /// before the parameter is added, so the command is left without it.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
            PropertySortOrder sortOrder, EntityDHO dho)
        {
            ITLUDHO theDHO = (ITLUDHO)dho;
            IDbDataParameter parm = command.CreateParameter();

            ITLUProperty prop = (ITLUProperty) sortOrder.Property;
            switch (prop)
            {
                case (ITLUProperty.AcctDptId):
                    parm.Value = theDHO.AcctDptId;
                    parm.DbType = DbType.Int32;
                    break;
                case (ITLUProperty.AcctId):
                    parm.Value = theDHO.AcctId;
                    parm.DbType = DbType.Int32;
                    break;
                case (ITLUProperty.Address1):
                    parm.Value = theDHO.Address1;
                    parm.DbType = DbType.String;
                    // Size is the current length of the value, so an Address1 of "abcde" gives a
                    // parameter of Size 5; the other text cases follow the same rule.
                    parm.Size = theDHO.Address1.Length;
                    break;
                case (ITLUProperty.Address2):
                    parm.Value = theDHO.Address2;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.Address2.Length;
                    break;
                case (ITLUProperty.Address3):
                    parm.Value = theDHO.Address3;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.Address3.Length;
                    break;
                case (ITLUProperty.Address4):
                    parm.Value = theDHO.Address4;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.Address4.Length;
                    break;
                case (ITLUProperty.Address5):
                    parm.Value = theDHO.Address5;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.Address5.Length;
                    break;
                case (ITLUProperty.AddrId):
                    parm.Value = theDHO.AddrId;
                    parm.DbType = DbType.Int32;
                    break;
                case (ITLUProperty.AlocToAll):
                    parm.Value = theDHO.AlocToAll;
                    // Flag fields are sent with DbType.Byte, the same type the insert and update
                    // paths use and the counterpart of the GetBooleanByte reads in
                    // FillDHOFromReader.
                    parm.DbType = DbType.Byte;
                    break;
                case (ITLUProperty.Data):
                    parm.Value = theDHO.Data;
                    parm.DbType = DbType.Byte;
                    break;
                case (ITLUProperty.AlreadyDeleted):
                    parm.Value = theDHO.AlreadyDeleted;
                    parm.DbType = DbType.Byte;
                    break;
                case (ITLUProperty.DistByAmt):
                    parm.Value = theDHO.DistByAmt;
                    parm.DbType = DbType.Byte;
                    break;
                case (ITLUProperty.FromPO):
                    parm.Value = theDHO.FromPO;
                    parm.DbType = DbType.Byte;
                    break;
                case (ITLUProperty.ITRecId):
                    parm.Value = theDHO.ITRecId;
                    parm.DbType = DbType.Int32;
                    break;
                case (ITLUProperty.LangPref):
                    parm.Value = theDHO.LangPref;
                    // LangPref, TmplType and TSActSort are the three Int16 values here, matching
                    // the GetInt16 reads when the row is loaded.
                    parm.DbType = DbType.Int16;
                    break;
                case (ITLUProperty.Name):
                    parm.Value = theDHO.Name;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.Name.Length;
                    break;
                case (ITLUProperty.NotRecd):
                    parm.Value = theDHO.NotRecd;
                    parm.DbType = DbType.Byte;
                    break;
                case (ITLUProperty.PONum):
                    parm.Value = theDHO.PONum;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.PONum.Length;
                    break;
                case (ITLUProperty.ShipDate):
                    parm.Value = theDHO.ShipDate;
                    // ShipDate, TSEnd and TSStart go out as DateTime; they are the three fields
                    // FillDHOFromReader loads through GetNullableDateTime.
                    parm.DbType = DbType.DateTime;
                    break;
                case (ITLUProperty.ShipTo1):
                    parm.Value = theDHO.ShipTo1;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.ShipTo1.Length;
                    break;
                case (ITLUProperty.ShipTo2):
                    parm.Value = theDHO.ShipTo2;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.ShipTo2.Length;
                    break;
                case (ITLUProperty.ShipTo3):
                    parm.Value = theDHO.ShipTo3;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.ShipTo3.Length;
                    break;
                case (ITLUProperty.ShipTo4):
                    parm.Value = theDHO.ShipTo4;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.ShipTo4.Length;
                    break;
                case (ITLUProperty.ShipTo5):
                    parm.Value = theDHO.ShipTo5;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.ShipTo5.Length;
                    break;
                case (ITLUProperty.ShipTo6):
                    parm.Value = theDHO.ShipTo6;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.ShipTo6.Length;
                    break;
                case (ITLUProperty.ShpprName):
                    parm.Value = theDHO.ShpprName;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.ShpprName.Length;
                    break;
                case (ITLUProperty.TmplType):
                    parm.Value = theDHO.TmplType;
                    parm.DbType = DbType.Int16;
                    break;
                case (ITLUProperty.Total):
                    parm.Value = theDHO.Total;
                    // Total is the only Double, read back with GetDouble and a fallback of 0d.
                    parm.DbType = DbType.Double;
                    break;
                case (ITLUProperty.TrackingN):
                    parm.Value = theDHO.TrackingN;
                    parm.DbType = DbType.String;
                    parm.Size = theDHO.TrackingN.Length;
                    break;
                case (ITLUProperty.TSActSort):
                    parm.Value = theDHO.TSActSort;
                    parm.DbType = DbType.Int16;
                    break;
                case (ITLUProperty.TSEnd):
                    parm.Value = theDHO.TSEnd;
                    parm.DbType = DbType.DateTime;
                    break;
                case (ITLUProperty.TSStart):
                    parm.Value = theDHO.TSStart;
                    parm.DbType = DbType.DateTime;
                    break;                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // Name and attachment happen after the switch so that both steps apply to every case
            // that did not throw.
            parm.ParameterName = parameterName;
            command.Parameters.Add(parm);

            return parm;
        }

        /// <summary>
        /// Accepts only KeyInfo&lt;int&gt;, the type GetKeyFromReader builds, and maps it to the
        /// single key column lITRecId. Any other key type is logged under LogCategory.Development
        /// and then rejected with ArgumentException naming the key parameter, so the null initial
        /// value of columns is never returned.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columns = null;

            // Is this a key that represents my PK?
            if (key is KeyInfo<int>)
            {
                columns =
                    new string[]
                    {"lITRecId"};
            }
            else
            {
                Log.Error(LogCategory.Development, "Bad key type given for ITLU");
                throw new ArgumentException("Unknown key type", "key");
            }

            return columns;
        }

        /// <summary>
        /// The base class reads its own columns first and advances currentColumn past them; this
        /// method then reads this table's columns from that position. Each read uses
        /// currentColumn++, so on return the index sits one past the last column consumed.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            ITLUDHO theDHO = (ITLUDHO)baseDHO;

            switch (groupNumber)
            {
                case ITLUGroup.AllFields:
                    // Read order must match the SELECT list in SelectFieldsForGroup, not the
                    // INSERT and UPDATE order. With no base columns, for example, lITRecId is read
                    // at ordinal 13 because it is the fourteenth name in that list; a new column
                    // needs its read placed at the same position as its name there.
                    theDHO.AcctDptId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    theDHO.AcctId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    // Each getter gets a fallback value: string.Empty for text, 0 for integers,
                    // false for flags and 0d for Total; the three date columns go through
                    // GetNullableDateTime, which takes none.
                    theDHO.Address1 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.Address2 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.Address3 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.Address4 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.Address5 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.AddrId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    theDHO.AlocToAll = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    theDHO.Data = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    theDHO.AlreadyDeleted = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    theDHO.DistByAmt = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    theDHO.FromPO = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    theDHO.ITRecId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    theDHO.LangPref = EntityDLO.GetInt16(record, currentColumn++, 0);
                    theDHO.Name = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.NotRecd = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    theDHO.PONum = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.ShipDate = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    theDHO.ShipTo1 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.ShipTo2 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.ShipTo3 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.ShipTo4 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.ShipTo5 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.ShipTo6 = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.ShpprName = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.TmplType = EntityDLO.GetInt16(record, currentColumn++, 0);
                    theDHO.Total = EntityDLO.GetDouble(record, currentColumn++, 0d);
                    theDHO.TrackingN = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.TSActSort = EntityDLO.GetInt16(record, currentColumn++, 0);
                    theDHO.TSEnd = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    theDHO.TSStart = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    // Set last, after every property assignment, so the object leaves this method
                    // flagged unchanged whatever those assignments did to the flag.
                    theDHO.IsUnchanged = true;
                    break;

                default:
                    // Thrown after the base class has already advanced currentColumn over its own
                    // columns.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        
        /// <summary>
        /// Base columns come first, and ", " is added only when the base returned text, so the list
        /// never starts with a comma: a base result of "a, b" gives "a, b, lAcctDptId, ...", an
        /// empty one gives "lAcctDptId, ...".
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string columns = base.SelectFieldsForGroup(groupNumber);
            if (!string.IsNullOrEmpty(columns))
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case ITLUGroup.AllFields:
                    // These 32 names set the column order that FillDHOFromReader reads in. The
                    // verbatim string spans lines, so its line breaks and indentation become part
                    // of the SQL text, where they act as ordinary whitespace.
                    columns +=
					@"lAcctDptId, lAcctId, sAddress1, sAddress2, sAddress3, sAddress4, sAddress5, lAddrId, bAlocToAll, b40Data, bDeleted, 
                        bDistByAmt, bFromPO, lITRecId, nLangPref, sName, bNotRecd, sPONum, dtShipDate, sShipTo1, sShipTo2, sShipTo3, 
                        sShipTo4, sShipTo5, sShipTo6, sShpprName, nTmplType, dTotal, sTrackingN, nTSActSort, dtTSEnd, dtTSStart";
					break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return columns;
        }

        /// <summary>
        /// Fills two builders side by side: columnNames and paramStr. The n-th placeholder must
        /// bind the n-th column, so both lists keep the same 32 entries in the same order.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // The ',' values will be needed if the base classes add values, so 
            // we need to differ this until here. 
            if (columnNames.Length > 0)
            {
                // The separator goes into both builders only when the base class wrote something,
                // keeping the two lists aligned and free of a leading comma.
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
			
            columnNames.Append("lITRecId, sName, sAddress1, sAddress2, sAddress3, sAddress4, sAddress5, sShipTo1, sShipTo2, sShipTo3, sShipTo4, sShipTo5, sShipTo6, dTotal, nTSActSort, dtTSStart, dtTSEnd, sPONum, sShpprName, sTrackingN, lAcctId, bDistByAmt, b40Data, bDeleted, bNotRecd, bFromPO, lAcctDptId, bAlocToAll, nTmplType, lAddrId, dtShipDate, nLangPref");

            // Each placeholder is the column name prefixed with ?, and
            // AddInsertCommandParametersForDHO binds parameters under exactly these names;
            // renaming one side without the other leaves a placeholder unbound.
            paramStr.Append("?lITRecId, ?sName, ?sAddress1, ?sAddress2, ?sAddress3, ?sAddress4, ?sAddress5, ?sShipTo1, ?sShipTo2, ?sShipTo3, ?sShipTo4, ?sShipTo5, ?sShipTo6, ?dTotal, ?nTSActSort, ?dtTSStart, ?dtTSEnd, ?sPONum, ?sShpprName, ?sTrackingN, ?lAcctId, ?bDistByAmt, ?b40Data, ?bDeleted, ?bNotRecd, ?bFromPO, ?lAcctDptId, ?bAlocToAll, ?nTmplType, ?lAddrId, ?dtShipDate, ?nLangPref");
			
			}


        /// <summary>
        /// Adds one parameter for each placeholder from GetInsertColumns, after the base class's
        /// parameters, with the same DbType that AppendValueParameter uses for that field.
        /// isReusingCmd is passed unchanged to every AddParameter call.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            ITLUDHO theDHO = (ITLUDHO)baseDHO;
            // lITRecId is part of the INSERT list, so the DHO's ITRecId is written as it stands
            // with the other values.
            EntityDLO.AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, theDHO.ITRecId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, theDHO.Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddress1", DbType.String, theDHO.Address1);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddress2", DbType.String, theDHO.Address2);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddress3", DbType.String, theDHO.Address3);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddress4", DbType.String, theDHO.Address4);
            EntityDLO.AddParameter(command, isReusingCmd, "?sAddress5", DbType.String, theDHO.Address5);
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo1", DbType.String, theDHO.ShipTo1);
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo2", DbType.String, theDHO.ShipTo2);
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo3", DbType.String, theDHO.ShipTo3);
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo4", DbType.String, theDHO.ShipTo4);
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo5", DbType.String, theDHO.ShipTo5);
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo6", DbType.String, theDHO.ShipTo6);
            EntityDLO.AddParameter(command, isReusingCmd, "?dTotal", DbType.Double, theDHO.Total);
            EntityDLO.AddParameter(command, isReusingCmd, "?nTSActSort", DbType.Int16, theDHO.TSActSort);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtTSStart", DbType.DateTime, theDHO.TSStart);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtTSEnd", DbType.DateTime, theDHO.TSEnd);
            EntityDLO.AddParameter(command, isReusingCmd, "?sPONum", DbType.String, theDHO.PONum);
            EntityDLO.AddParameter(command, isReusingCmd, "?sShpprName", DbType.String, theDHO.ShpprName);
            EntityDLO.AddParameter(command, isReusingCmd, "?sTrackingN", DbType.String, theDHO.TrackingN);
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, theDHO.AcctId);
            EntityDLO.AddParameter(command, isReusingCmd, "?bDistByAmt", DbType.Byte, theDHO.DistByAmt);
            EntityDLO.AddParameter(command, isReusingCmd, "?b40Data", DbType.Byte, theDHO.Data);
            EntityDLO.AddParameter(command, isReusingCmd, "?bDeleted", DbType.Byte, theDHO.AlreadyDeleted);
            EntityDLO.AddParameter(command, isReusingCmd, "?bNotRecd", DbType.Byte, theDHO.NotRecd);
            EntityDLO.AddParameter(command, isReusingCmd, "?bFromPO", DbType.Byte, theDHO.FromPO);
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, theDHO.AcctDptId);
            EntityDLO.AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, theDHO.AlocToAll);
            EntityDLO.AddParameter(command, isReusingCmd, "?nTmplType", DbType.Int16, theDHO.TmplType);
            EntityDLO.AddParameter(command, isReusingCmd, "?lAddrId", DbType.Int32, theDHO.AddrId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtShipDate", DbType.DateTime, theDHO.ShipDate);
            EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, theDHO.LangPref);
			}

        /// <summary>
        /// Binds the same 32 placeholders, with the same names and types as the insert path, for
        /// the SET list from GetUpdateColumnsForGroup. A group other than AllFields throws, but
        /// only after the base class has added its own parameters to the command.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            ITLUDHO theDHO = (ITLUDHO)baseDHO;
            switch (groupNumber)
            {
                case ITLUGroup.AllFields:
                    // The key column is bound here as well because the SET list rewrites lITRecId
                    // with the DHO's own ITRecId.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, theDHO.ITRecId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, theDHO.Name);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sAddress1", DbType.String, theDHO.Address1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sAddress2", DbType.String, theDHO.Address2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sAddress3", DbType.String, theDHO.Address3);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sAddress4", DbType.String, theDHO.Address4);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sAddress5", DbType.String, theDHO.Address5);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo1", DbType.String, theDHO.ShipTo1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo2", DbType.String, theDHO.ShipTo2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo3", DbType.String, theDHO.ShipTo3);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo4", DbType.String, theDHO.ShipTo4);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo5", DbType.String, theDHO.ShipTo5);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo6", DbType.String, theDHO.ShipTo6);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dTotal", DbType.Double, theDHO.Total);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nTSActSort", DbType.Int16, theDHO.TSActSort);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtTSStart", DbType.DateTime, theDHO.TSStart);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtTSEnd", DbType.DateTime, theDHO.TSEnd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sPONum", DbType.String, theDHO.PONum);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sShpprName", DbType.String, theDHO.ShpprName);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sTrackingN", DbType.String, theDHO.TrackingN);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, theDHO.AcctId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bDistByAmt", DbType.Byte, theDHO.DistByAmt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?b40Data", DbType.Byte, theDHO.Data);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bDeleted", DbType.Byte, theDHO.AlreadyDeleted);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bNotRecd", DbType.Byte, theDHO.NotRecd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bFromPO", DbType.Byte, theDHO.FromPO);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, theDHO.AcctDptId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, theDHO.AlocToAll);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nTmplType", DbType.Int16, theDHO.TmplType);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lAddrId", DbType.Int32, theDHO.AddrId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtShipDate", DbType.DateTime, theDHO.ShipDate);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, theDHO.LangPref);
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Binds ?WhlITRecId, the placeholder GetWhereClause uses. It carries the same ITRecId
        /// value as ?lITRecId in the SET list, under its own name so that each placeholder in the
        /// statement has its own parameter. Unlike the other update methods it does not check
        /// groupNumber.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            ITLUDHO dho = (ITLUDHO)baseDHO;
            EntityDLO.AddParameter(command,   isReusingCmd, "?WhlITRecId", DbType.Int32, dho.ITRecId);
        }


        /// <summary>
        /// Builds the SET list as "column = ?column" pairs after the base class's list, joined by
        /// ", " only when the base returned text; the placeholder names match those bound in
        /// AddUpdateCommandParametersForDHO.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);

            if (!string.IsNullOrEmpty(columns))
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case ITLUGroup.AllFields:
                    // All 32 columns are assigned, including the key column lITRecId, in the same
                    // order as the insert lists.
                    columns +=
                        "lITRecId = ?lITRecId, sName = ?sName, sAddress1 = ?sAddress1, sAddress2 = ?sAddress2, sAddress3 = ?sAddress3, sAddress4 = ?sAddress4, sAddress5 = ?sAddress5, sShipTo1 = ?sShipTo1, sShipTo2 = ?sShipTo2, sShipTo3 = ?sShipTo3, sShipTo4 = ?sShipTo4, sShipTo5 = ?sShipTo5, sShipTo6 = ?sShipTo6, dTotal = ?dTotal, nTSActSort = ?nTSActSort, dtTSStart = ?dtTSStart, dtTSEnd = ?dtTSEnd, sPONum = ?sPONum, sShpprName = ?sShpprName, sTrackingN = ?sTrackingN, lAcctId = ?lAcctId, bDistByAmt = ?bDistByAmt, b40Data = ?b40Data, bDeleted = ?bDeleted, bNotRecd = ?bNotRecd, bFromPO = ?bFromPO, lAcctDptId = ?lAcctDptId, bAlocToAll = ?bAlocToAll, nTmplType = ?nTmplType, lAddrId = ?lAddrId, dtShipDate = ?dtShipDate, nLangPref = ?nLangPref";
					break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return columns;
        }
        /// <summary>
        /// Adds the key match to any condition from the base class, wrapping both in parentheses so
        /// operators inside either part cannot regroup. A base condition "x = ?a" gives "(x = ?a)
        /// AND (lITRecId = ?WhlITRecId)"; an empty one gives just the key match.
        /// </summary>
        protected override string GetWhereClause()
        {
            string where = base.GetWhereClause();
            string myWhere = "lITRecId = ?WhlITRecId";

            if (string.IsNullOrEmpty(where))
            {
                where = myWhere;
            }
            else
            {
                where = string.Format("({0}) AND ({1})", where, myWhere);
            }

            return where;
        }

        #endregion


        /// <summary>
        /// Creates the instance on the first read and returns that same object on every later read.
        /// </summary>
        public static ITLUDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new ITLUDLO();
                }
                return s_DLO;
            }
        }
    }
}
