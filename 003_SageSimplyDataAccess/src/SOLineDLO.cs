/*
 * Maps rows of the tSOLine table, keyed by the pair lSOId and nLineNum, to SOLineDHO objects
 * through one shared instance reached via Instance. The overrides are hooks for the base
 * data-access class: SelectFieldsForGroup and FillDHOFromReader serve reads, GetInsertColumns and
 * AddInsertCommandParametersForDHO serve inserts, and GetUpdateColumnsForGroup, GetWhereClause and
 * the two update parameter methods serve updates. Most hooks call their base version first and
 * append this table's text or parameters after it, so base content always comes first. The same 24
 * columns recur in the same order everywhere, and the select list must stay aligned with the
 * reader fill, just as the column and placeholder lists must stay aligned with the parameter
 * names. The group-numbered select, fill and update hooks accept only group 0 and throw for any
 * other.
 */
using System;
using System.Data;
using System.Text;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Layer Object Foundation Class (singleton) for the SOLine table
    /// </summary>
    public class SOLineDLO : SimplyDLO
    {
        //-----------------------------------------------------------------------------------
        #region instance variables & defaults
        //-----------------------------------------------------------------------------------

        private static SOLineDLO s_DLO;
        
        #endregion		
        //-----------------------------------------------------------------------------------
        #region constructors (and instance accessor(s))
        //-----------------------------------------------------------------------------------

        protected SOLineDLO()
            :
            base() {}


        public override string TableName { get { return "tSOLine";} } 
        /// <summary>
        /// Key columns in the order lSOId then nLineNum. This is the same order that
        /// LookupKeyColumnNames returns and that GetKeyFromReader passes to the SOLineKey
        /// constructor.
        /// </summary>
        public override string PrimaryKeyColumnNames { get { return "lSOId, nLineNum"; } } 
        public override string RevisionColumnNames { get { return ""; } } 
        /// <summary>
        /// Returns a fresh SOLineDHO on each call. The fill and parameter methods below cast their
        /// EntityDHO argument to SOLineDHO, so any object handed to them must be of this type.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new SOLineDHO();
        }


        #endregion
        //-----------------------------------------------------------------------------------
        #region public methods & accessors
        //-----------------------------------------------------------------------------------

        public new static SOLineDLO Instance
        {
            // Declared new, so it hides the base class's static Instance and yields the SOLineDLO
            // type. The instance is created on first access and the same object is returned
            // afterward. Because the constructor is protected, code outside the class hierarchy
            // cannot create another one.
            get
            {
                if ((s_DLO == null))
                {
                    s_DLO = new SOLineDLO();
                }
                return s_DLO;
            }
        }
        /// <summary>
        /// Reads the key by ordinal rather than by column name. It therefore depends on the
        /// record's first two columns being lSOId and then nLineNum. For example, a row beginning
        /// (1042, 3) yields SOLineKey(1042, 3), with the line number read as a 16-bit value.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int key0 = EntityDLO.GetInt32(reader, 0, 0);
            short key1 = EntityDLO.GetInt16(reader, 1, 0);
            return new KeyInfo<KeyInfoWrapper.SOLineKey>(new KeyInfoWrapper.SOLineKey(key0, key1));
        }
        
        
        #endregion
        //-----------------------------------------------------------------------------------
        #region protected methods
        //-----------------------------------------------------------------------------------

        protected override string ColumnNameFromEnum(Enum value)
        {
            // Translates a property enum value into its tSOLine column name, for example
            // HaveFreight to "bFreight" and AcctDptId to "lAcctDptId". The prefixes and spellings
            // do not follow the property names mechanically, so each new case must be checked
            // against the column list in SelectFieldsForGroup.
            String tablePropertyName = null;
            // This is an unboxing cast, so an Enum of any type other than SOLineProperty throws
            // InvalidCastException here instead of reaching the default branch.
            SOLineProperty configValue = ((SOLineProperty) value);
            SOLineProperty SOLineProperty = configValue;
            switch (SOLineProperty)
                {
                    case SOLineProperty.OrderId:
					    tablePropertyName = "lSOId";
					    break;
                    case SOLineProperty.LineNum:
					    tablePropertyName = "nLineNum";
					    break;
                    case SOLineProperty.InventId:
					    tablePropertyName = "lInventId";
					    break;
                    case SOLineProperty.PartCode:
					    tablePropertyName = "sPartCode";
					    break;
                    case SOLineProperty.Quantity:
					    tablePropertyName = "dQuantity";
					    break;
                    case SOLineProperty.Ordered:
					    tablePropertyName = "dOrdered";
					    break;
                    case SOLineProperty.Remaining:
					    tablePropertyName = "dRemaining";
					    break;
                    case SOLineProperty.Units:
					    tablePropertyName = "sUnits";
					    break;
                    case SOLineProperty.UnitType:
					    tablePropertyName = "nUnitType";
					    break;
                    case SOLineProperty.Desc:
					    tablePropertyName = "sDesc";
					    break;
                    case SOLineProperty.Price:
					    tablePropertyName = "dPrice";
					    break;
                    case SOLineProperty.TaxCode:
					    tablePropertyName = "lTaxCode";
					    break;
                    case SOLineProperty.TaxRev:
					    tablePropertyName = "lTaxRev";
					    break;
                    case SOLineProperty.HaveFreight:
					    tablePropertyName = "bFreight";
					    break;
                    case SOLineProperty.Amount:
					    tablePropertyName = "dAmount";
					    break;
                    case SOLineProperty.AcctId:
					    tablePropertyName = "lAcctId";
					    break;
                    case SOLineProperty.InvItem:
					    tablePropertyName = "bInvItem";
					    break;
                    case SOLineProperty.AcctDptId:
					    tablePropertyName = "lAcctDptId";
					    break;
                    case SOLineProperty.InvLocId:
					    tablePropertyName = "lInvLocId";
					    break;
                    case SOLineProperty.DefPrc:
					    tablePropertyName = "bDefPrc";
					    break;
                    case SOLineProperty.PrcListId:
					    tablePropertyName = "lPrcListId";
					    break;
                    case SOLineProperty.BasePrice:
					    tablePropertyName = "dBasePrice";
					    break;
                    case SOLineProperty.LineDisc:
					    tablePropertyName = "dLineDisc";
					    break;
                    case SOLineProperty.DefBsPric:
					    tablePropertyName = "bDefBsPric";
					    break;


                    // Unmapped properties fall through with tablePropertyName still null, so
                    // callers receive null rather than an exception.
                    default:
                        break;
                }
            return tablePropertyName;
        }
        
        /// <summary>
        /// Builds one provider parameter that holds the DHO's current value for the property named
        /// by sortOrder. Its DbType matches the types used in the insert and update parameter
        /// methods. Unlike ColumnNameFromEnum, an unmapped property throws here instead of
        /// returning null.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command,
            string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            SOLineDHO SOLineDho = ((SOLineDHO) dho);
            // The parameter is created by the command, so it has the command's provider-specific
            // type. It is named and attached only after the switch has filled in its value.
            IDbDataParameter parameter = command.CreateParameter();
            SOLineProperty configValue = ((SOLineProperty) sortOrder.Property);
            SOLineProperty SOLineProperty = configValue;
            
            switch (SOLineProperty)
                {
                    case SOLineProperty.OrderId:
                        parameter.Value = SOLineDho.OrderId;
                        parameter.DbType = DbType.Int32;
                        break;
                    case SOLineProperty.LineNum:
                        parameter.Value = SOLineDho.LineNum;
                        parameter.DbType = DbType.Int16;
                        break;
                    case SOLineProperty.InventId:
                        parameter.Value = SOLineDho.InventId;
                        parameter.DbType = DbType.Int32;
                        break;
                    // For string columns, Size is taken from the current value's length. For
                    // example, a PartCode of "AB-100" gives Size 6.
                    case SOLineProperty.PartCode:
                        parameter.Value = SOLineDho.PartCode;
                        parameter.DbType = DbType.String;
                        parameter.Size = SOLineDho.PartCode.Length;
                        break;
                    case SOLineProperty.Quantity:
                        parameter.Value = SOLineDho.Quantity;
                        parameter.DbType = DbType.Double;
                        break;
                    case SOLineProperty.Ordered:
                        parameter.Value = SOLineDho.Ordered;
                        parameter.DbType = DbType.Double;
                        break;
                    case SOLineProperty.Remaining:
                        parameter.Value = SOLineDho.Remaining;
                        parameter.DbType = DbType.Double;
                        break;
                    case SOLineProperty.Units:
                        parameter.Value = SOLineDho.Units;
                        parameter.DbType = DbType.String;
                        parameter.Size = SOLineDho.Units.Length;
                        break;
                    case SOLineProperty.UnitType:
                        parameter.Value = SOLineDho.UnitType;
                        parameter.DbType = DbType.Int16;
                        break;
                    case SOLineProperty.Desc:
                        parameter.Value = SOLineDho.Desc;
                        parameter.DbType = DbType.String;
                        parameter.Size = SOLineDho.Desc.Length;
                        break;
                    case SOLineProperty.Price:
                        parameter.Value = SOLineDho.Price;
                        parameter.DbType = DbType.Double;
                        break;
                    case SOLineProperty.TaxCode:
                        parameter.Value = SOLineDho.TaxCode;
                        parameter.DbType = DbType.Int32;
                        break;
                    case SOLineProperty.TaxRev:
                        parameter.Value = SOLineDho.TaxRev;
                        parameter.DbType = DbType.Int32;
                        break;
                    // Boolean flags are sent as DbType.Byte, which matches the byte columns that
                    // FillDHOFromReader decodes with GetBooleanByte.
                    case SOLineProperty.HaveFreight:
                        parameter.Value = SOLineDho.HaveFreight;
                        parameter.DbType = DbType.Byte;
                        break;
                    case SOLineProperty.Amount:
                        parameter.Value = SOLineDho.Amount;
                        parameter.DbType = DbType.Double;
                        break;
                    case SOLineProperty.AcctId:
                        parameter.Value = SOLineDho.AcctId;
                        parameter.DbType = DbType.Int32;
                        break;
                    case SOLineProperty.InvItem:
                        parameter.Value = SOLineDho.InvItem;
                        parameter.DbType = DbType.Byte;
                        break;
                    case SOLineProperty.AcctDptId:
                        parameter.Value = SOLineDho.AcctDptId;
                        parameter.DbType = DbType.Int32;
                        break;
                    case SOLineProperty.InvLocId:
                        parameter.Value = SOLineDho.InvLocId;
                        parameter.DbType = DbType.Int32;
                        break;
                    case SOLineProperty.DefPrc:
                        parameter.Value = SOLineDho.DefPrc;
                        parameter.DbType = DbType.Byte;
                        break;
                    case SOLineProperty.PrcListId:
                        parameter.Value = SOLineDho.PrcListId;
                        parameter.DbType = DbType.Int32;
                        break;
                    case SOLineProperty.BasePrice:
                        parameter.Value = SOLineDho.BasePrice;
                        parameter.DbType = DbType.Double;
                        break;
                    case SOLineProperty.LineDisc:
                        parameter.Value = SOLineDho.LineDisc;
                        parameter.DbType = DbType.Double;
                        break;
                    case SOLineProperty.DefBsPric:
                        parameter.Value = SOLineDho.DefBsPric;
                        parameter.DbType = DbType.Byte;
                        break;


                    default:
                        // Raised for any property without a case, so adding a property to
                        // SOLineProperty requires a matching case here and in ColumnNameFromEnum.
                        throw new InvalidCastException("Unknown property given.");
                }
            // The name is set once after the switch so that every case shares it. The parameter is
            // both added to the command and returned, so the caller gets a reference to it.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }


        /// <summary>
        /// Accepts only a key wrapped as KeyInfo&lt;SOLineKey&gt;. The returned names follow the
        /// same lSOId then nLineNum order as PrimaryKeyColumnNames and the arguments in
        /// GetKeyFromReader.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] names = null;

            if (key is KeyInfo<KeyInfoWrapper.SOLineKey>)
            {
               names = new string[] { "lSOId", "nLineNum" };
            }
            else
            {
                // The bad key type is logged under the system category before the
                // ArgumentException is thrown, so it is recorded even if a caller catches the
                // exception.
                Log.Error(LogCategory.System, "Bad key type given for SOLine");
                throw new ArgumentException("Unknown key type", "key");
            }

            return names;
        }


        /// <summary>
        /// The base call reads its own columns first and advances currentColumn through the ref
        /// parameter. This method then reads 24 columns in exactly the order of the
        /// SelectFieldsForGroup list, leaving currentColumn one past the last column it read. For
        /// example, if the base read nothing, currentColumn enters at 0 and leaves at 24.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        { 
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            SOLineDHO dho = ((SOLineDHO) baseDHO);
            switch (groupNumber)
            {
                case 0:
                    // Each read passes a fallback matched to its type: 0, 0.0, String.Empty or
                    // false. Moving any line breaks the alignment with the select list for every
                    // column after it.
                    dho.OrderId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    dho.LineNum = EntityDLO.GetInt16(record, currentColumn++, 0);
                    dho.InventId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    dho.PartCode = EntityDLO.GetString(record, currentColumn++, String.Empty);
                    dho.Quantity = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    dho.Ordered = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    dho.Remaining = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    dho.Units = EntityDLO.GetString(record, currentColumn++, String.Empty);
                    dho.UnitType = EntityDLO.GetInt16(record, currentColumn++, 0);
                    dho.Desc = EntityDLO.GetString(record, currentColumn++, String.Empty);
                    dho.Price = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    dho.TaxCode = EntityDLO.GetInt32(record, currentColumn++, 0);
                    dho.TaxRev = EntityDLO.GetInt32(record, currentColumn++, 0);
                    // The flag columns are bytes and are decoded to booleans here, mirroring the
                    // DbType.Byte parameters used for writes.
                    dho.HaveFreight = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    dho.Amount = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    dho.AcctId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    dho.InvItem = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    dho.AcctDptId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    dho.InvLocId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    dho.DefPrc = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    dho.PrcListId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    dho.BasePrice = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    dho.LineDisc = EntityDLO.GetDouble(record, currentColumn++, 0.0);
                    dho.DefBsPric = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    // Set after every property assignment, so a freshly loaded object reports
                    // itself as unchanged.
                    dho.IsUnchanged = true;
                    break;

                default:
                    // Every group other than 0 is rejected, just as in SelectFieldsForGroup, so
                    // the fill and the select always agree on which groups exist.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
            }
        }
        

        /// <summary>
        /// Extends the base select list for the group with this table's columns. The result must
        /// stay ordered as FillDHOFromReader consumes it.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            String selectStr = base.SelectFieldsForGroup(groupNumber);
            // The separator is added only when the base returned text. For example, a base result
            // of "x" becomes "x, lSOId, ...", while a null or empty base result gives just the
            // column list.
            if (null != selectStr  &&  0 < selectStr.Length)
            {
                selectStr += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                     // The verbatim string carries line breaks and indentation into the SQL. SQL
                     // treats these as ordinary whitespace between column names.
                     selectStr += @"lSOId, nLineNum, lInventId, sPartCode, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, sDesc, dPrice, 
                        lTaxCode, lTaxRev, bFreight, dAmount, lAcctId, bInvItem, lAcctDptId, lInvLocId, bDefPrc, lPrcListId, dBasePrice, 
                        dLineDisc, bDefBsPric";
                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return selectStr;
        }
        

        /// <summary>
        /// Builds the column list and the "?"-prefixed placeholder list side by side, so position n
        /// in one matches position n in the other. The placeholder names must equal those bound in
        /// AddInsertCommandParametersForDHO.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // Only columnNames is tested, so this relies on the base leaving paramStr non-empty
            // exactly when it leaves columnNames non-empty. Otherwise the two separators would
            // fall out of step.
            if (0 < columnNames.Length)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append(@"lSOId, nLineNum, lInventId, sPartCode, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, sDesc, dPrice, lTaxCode, lTaxRev, bFreight, dAmount, lAcctId, bInvItem, lAcctDptId, lInvLocId, bDefPrc, lPrcListId, dBasePrice, dLineDisc, bDefBsPric"); 
            paramStr.Append(@"?lSOId, ?nLineNum, ?lInventId, ?sPartCode, ?dQuantity, ?dOrdered, ?dRemaining, ?sUnits, ?nUnitType, ?sDesc, ?dPrice, ?lTaxCode, ?lTaxRev, ?bFreight, ?dAmount, ?lAcctId, ?bInvItem, ?lAcctDptId, ?lInvLocId, ?bDefPrc, ?lPrcListId, ?dBasePrice, ?dLineDisc, ?bDefBsPric");
        }
        

        /// <summary>
        /// Binds one parameter per placeholder written by GetInsertColumns, using the same names
        /// and DbTypes. Unlike the update hooks, it takes no group number and always binds all 24
        /// values.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            SOLineDHO dho = ((SOLineDHO) baseDHO);
            
            EntityDLO.AddParameter(command, isReusingCmd, "?lSOId", DbType.Int32, dho.OrderId);
            EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sPartCode", DbType.String, dho.PartCode);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQuantity", DbType.Double, dho.Quantity);
            EntityDLO.AddParameter(command, isReusingCmd, "?dOrdered", DbType.Double, dho.Ordered);
            EntityDLO.AddParameter(command, isReusingCmd, "?dRemaining", DbType.Double, dho.Remaining);
            EntityDLO.AddParameter(command, isReusingCmd, "?sUnits", DbType.String, dho.Units);
            EntityDLO.AddParameter(command, isReusingCmd, "?nUnitType", DbType.Int16, dho.UnitType);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Desc);
            EntityDLO.AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, dho.Price);
            EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode);
            EntityDLO.AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, dho.TaxRev);
            EntityDLO.AddParameter(command, isReusingCmd, "?bFreight", DbType.Byte, dho.HaveFreight);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
            EntityDLO.AddParameter(command, isReusingCmd, "?bInvItem", DbType.Byte, dho.InvItem);
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId);
            EntityDLO.AddParameter(command, isReusingCmd, "?bDefPrc", DbType.Byte, dho.DefPrc);
            EntityDLO.AddParameter(command, isReusingCmd, "?lPrcListId", DbType.Int32, dho.PrcListId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dBasePrice", DbType.Double, dho.BasePrice);
            EntityDLO.AddParameter(command, isReusingCmd, "?dLineDisc", DbType.Double, dho.LineDisc);
            EntityDLO.AddParameter(command, isReusingCmd, "?bDefBsPric", DbType.Byte, dho.DefBsPric);
        }
        

        /// <summary>
        /// Binds values for the SET list built by GetUpdateColumnsForGroup. The key columns lSOId
        /// and nLineNum are included, so the SET also writes the DHO's current key values.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, 
            EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            SOLineDHO dho = ((SOLineDHO) baseDHO);
                
            switch (groupNumber)
            {
                case 0:
            		// These names must match the "?name" placeholders in GetUpdateColumnsForGroup
            		// exactly. A parameter missing or misspelled here leaves that placeholder
            		// unbound.
            		EntityDLO.AddParameter(command, isReusingCmd, "?lSOId", DbType.Int32, dho.OrderId);
            		EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum);
            		EntityDLO.AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
            		EntityDLO.AddParameter(command, isReusingCmd, "?sPartCode", DbType.String, dho.PartCode);
            		EntityDLO.AddParameter(command, isReusingCmd, "?dQuantity", DbType.Double, dho.Quantity);
            		EntityDLO.AddParameter(command, isReusingCmd, "?dOrdered", DbType.Double, dho.Ordered);
            		EntityDLO.AddParameter(command, isReusingCmd, "?dRemaining", DbType.Double, dho.Remaining);
            		EntityDLO.AddParameter(command, isReusingCmd, "?sUnits", DbType.String, dho.Units);
            		EntityDLO.AddParameter(command, isReusingCmd, "?nUnitType", DbType.Int16, dho.UnitType);
            		EntityDLO.AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Desc);
            		EntityDLO.AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, dho.Price);
            		EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode);
            		EntityDLO.AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, dho.TaxRev);
            		EntityDLO.AddParameter(command, isReusingCmd, "?bFreight", DbType.Byte, dho.HaveFreight);
            		EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
            		EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
            		EntityDLO.AddParameter(command, isReusingCmd, "?bInvItem", DbType.Byte, dho.InvItem);
            		EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId);
            		EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId);
            		EntityDLO.AddParameter(command, isReusingCmd, "?bDefPrc", DbType.Byte, dho.DefPrc);
            		EntityDLO.AddParameter(command, isReusingCmd, "?lPrcListId", DbType.Int32, dho.PrcListId);
            		EntityDLO.AddParameter(command, isReusingCmd, "?dBasePrice", DbType.Double, dho.BasePrice);
            		EntityDLO.AddParameter(command, isReusingCmd, "?dLineDisc", DbType.Double, dho.LineDisc);
            		EntityDLO.AddParameter(command, isReusingCmd, "?bDefBsPric", DbType.Byte, dho.DefBsPric);
                    break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),this.GetType().Name)); 
            }
        }
        

        /// <summary>
        /// Binds the key values for the WHERE clause from GetWhereClause. It uses "?Wh" names
        /// because the same update command already carries ?lSOId and ?nLineNum for the SET list.
        /// Both pairs come from the same OrderId and LineNum properties. This method does not check
        /// the group number.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, 
            EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            SOLineDHO dho = ((SOLineDHO) baseDHO);
            
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlSOId", DbType.Int32, dho.OrderId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, dho.LineNum);
        }


        /// <summary>
        /// Builds "column = ?column" pairs for the update SET list, in the same column order as the
        /// insert and select lists. For example, a base result of "a = ?a" becomes "a = ?a, lSOId =
        /// ?lSOId, ...".
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            String updateStr = base.GetUpdateColumnsForGroup(groupNumber);
            // The comma is added only after non-empty base text, which keeps the SET list from
            // starting with a separator.
            if (null != updateStr  &&  0 < updateStr.Length) updateStr += ", ";

            switch (groupNumber)
            {
            	case 0:
                	updateStr += "lSOId = ?lSOId, nLineNum = ?nLineNum, lInventId = ?lInventId, sPartCode = ?sPartCode, dQuantity = ?dQuantity, dOrdered = ?dOrdered, dRemaining = ?dRemaining, sUnits = ?sUnits, nUnitType = ?nUnitType, sDesc = ?sDesc, dPrice = ?dPrice, lTaxCode = ?lTaxCode, lTaxRev = ?lTaxRev, bFreight = ?bFreight, dAmount = ?dAmount, lAcctId = ?lAcctId, bInvItem = ?bInvItem, lAcctDptId = ?lAcctDptId, lInvLocId = ?lInvLocId, bDefPrc = ?bDefPrc, lPrcListId = ?lPrcListId, dBasePrice = ?dBasePrice, dLineDisc = ?dLineDisc, bDefBsPric = ?bDefBsPric";
            		break;

                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name)); 
            }
            return updateStr;
        }


        /// <summary>
        /// Restricts updates to one row by its two key columns.
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereStr = base.GetWhereClause();

            string pkClause = "lSOId = ?WhlSOId AND nLineNum = ?WhnLineNum";
            // For example, an empty base result yields "lSOId = ?WhlSOId AND nLineNum =
            // ?WhnLineNum". A base result of "x" yields "(x) AND (lSOId = ?WhlSOId AND nLineNum =
            // ?WhnLineNum)", and the parentheses keep any OR in the base text from binding across
            // the key test.
            if ( (null == whereStr)  ||  (0 == whereStr.Length)  )
    			whereStr = pkClause;
            else
				whereStr = string.Format("({0}) AND ({1})", whereStr, pkClause);

            return whereStr;
        }
        

        #endregion
    }
}
