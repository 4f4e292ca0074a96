using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// POLineDLO is the derived Data Access Object class for POLine records in the Simply database.
	/// It inherits all of its methods and properties from SimplyDLO, which inherits from EntityDLO
	/// * This class is a Singleton class;
	/// * To use, call Instance method
	/// </summary>
	public class POLineDLO : SimplyDLO
	{
		/// <summary>
		/// Backing field for Instance; it is filled lazily on first access and then reused for
		/// every later call.
		/// </summary>
		private static POLineDLO	s_DLO;

		// Prevent outside creation of this DLO.
		protected POLineDLO() {}

		#region Overridden properties

		public override string TableName
		{
			get 
			{
				return "tPOLine";
			}
		}

		public override string PrimaryKeyColumnNames
		{
			get
			{
				// Composite key: a line is identified by its order id plus its line number, so
				// line numbers only need to be unique within one order.
				return "lPOId, nLineNum";
			}
		}

		public override string RevisionColumnNames
		{
			get
			{
				// An empty string means this table has no revision columns taking part in
				// concurrency checks.
				return "";
			}
		}
		#endregion

		#region Abstract method overrides

		/// <summary>
		/// Create a new DHO not initialized with data from the database.
		/// </summary>
		/// <returns>The new EntityDHO derived object</returns>
		public override EntityDHO CreateDHO()
		{
			POLineDHO dho = new POLineDHO();
			return dho;
		}

		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads the key columns by position, so the reader must return lPOId at ordinal 0 and
			// nLineNum at ordinal 1, the order used by group 0 in SelectFieldsForGroup.
			int orderId = EntityDLO.GetInt32(reader, 0);
			short lineNum = EntityDLO.GetInt16(reader, 1);
			POLineKey key = new POLineKey(orderId, lineNum);
			KeyInfoBase ki = new KeyInfo<POLineKey>(key);
			return ki;
		}

		protected override string ColumnNameFromEnum(Enum value)
		{
			// Any enum value not listed below returns null rather than throwing, unlike
			// AppendValueParameter, which throws for an unknown property.
			string retVal = null;

			POLineProperty prop = (POLineProperty)value;
			switch (prop)
			{
				case POLineProperty.OrderId:
					retVal = "lPOId";
					break;

				case POLineProperty.LineNum:
					retVal = "nLineNum";
					break;

				case POLineProperty.InventId:
					retVal = "lInventId";
					break;

				case POLineProperty.PartCode:
					retVal = "sPartCode";
					break;

				case POLineProperty.Quantity:
					retVal = "dQuantity";
					break;

				case POLineProperty.Ordered:
					retVal = "dOrdered";
					break;

				case POLineProperty.Remaining:
					retVal = "dRemaining";
					break;

				case POLineProperty.Units:
					retVal = "sUnits";
					break;

				case POLineProperty.UnitType:
					retVal = "nUnitType";
					break;

				case POLineProperty.Desc:
					retVal = "sDesc";
					break;

				case POLineProperty.Price:
					retVal = "dPrice";
					break;

				case POLineProperty.TaxAmt:
					retVal = "dTaxAmt";
					break;

				case POLineProperty.TaxCode:
					retVal = "lTaxCode";
					break;

				case POLineProperty.TaxRev:
					retVal = "lTaxRev";
					break;

				case POLineProperty.HaveFreight:
					retVal = "bFreight";
					break;

				case POLineProperty.Amount:
					retVal = "dAmount";
					break;

				case POLineProperty.AcctId:
					retVal = "lAcctId";
					break;

				case POLineProperty.InvItem:
					retVal = "bInvItem";
					break;

				case POLineProperty.DutyPer:
					retVal = "dDutyPer";
					break;

				case POLineProperty.DutyAmt:
					retVal = "dDutyAmt";
					break;

				case POLineProperty.AcctDptId:
					retVal = "lAcctDptId";
					break;

				case POLineProperty.InvLocId:
					retVal = "lInvLocId";
					break;

				case POLineProperty.DefPrc:
					retVal = "bDefPrc";
					break;

			}

			return retVal;
		}

		/// <summary>
		/// Builds one typed parameter for a single sortable property; the DbType chosen for each
		/// case mirrors the types used for the insert and update parameters.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			POLineDHO myDHO = (POLineDHO)dho;

			IDbDataParameter parm = command.CreateParameter();

			POLineProperty prop = (POLineProperty)sortOrder.Property;
			switch (prop)
			{
				case POLineProperty.OrderId:
					parm.Value = myDHO.OrderId;
					parm.DbType = DbType.Int32;
					break;

				case POLineProperty.LineNum:
					parm.Value = myDHO.LineNum;
					parm.DbType = DbType.Int16;
					break;

				case POLineProperty.InventId:
					parm.Value = myDHO.InventId;
					parm.DbType = DbType.Int32;
					break;

				case POLineProperty.PartCode:
					parm.Value = myDHO.PartCode;
					parm.DbType = DbType.String;
					// Size is set from the current string length, so PartCode must not be null
					// here or Length throws.
					parm.Size = myDHO.PartCode.Length;
					break;

				case POLineProperty.Quantity:
					parm.Value = myDHO.Quantity;
					parm.DbType = DbType.Double;
					break;

				case POLineProperty.Ordered:
					parm.Value = myDHO.Ordered;
					parm.DbType = DbType.Double;
					break;

				case POLineProperty.Remaining:
					parm.Value = myDHO.Remaining;
					parm.DbType = DbType.Double;
					break;

				case POLineProperty.Units:
					parm.Value = myDHO.Units;
					parm.DbType = DbType.String;
					parm.Size = myDHO.Units.Length;
					break;

				case POLineProperty.UnitType:
					parm.Value = myDHO.UnitType;
					parm.DbType = DbType.Int16;
					break;

				case POLineProperty.Desc:
					parm.Value = myDHO.Desc;
					parm.DbType = DbType.String;
					parm.Size = myDHO.Desc.Length;
					break;

				case POLineProperty.Price:
					parm.Value = myDHO.Price;
					parm.DbType = DbType.Double;
					break;

				case POLineProperty.TaxAmt:
					parm.Value = myDHO.TaxAmt;
					parm.DbType = DbType.Double;
					break;

				case POLineProperty.TaxCode:
					parm.Value = myDHO.TaxCode;
					parm.DbType = DbType.Int32;
					break;

				case POLineProperty.TaxRev:
					parm.Value = myDHO.TaxRev;
					parm.DbType = DbType.Int32;
					break;

				// Flags are sent as DbType.Byte, matching the byte columns that GetBooleanByte
				// reads back.
				case POLineProperty.HaveFreight:
					parm.Value = myDHO.HaveFreight;
					parm.DbType = DbType.Byte;
					break;

				case POLineProperty.Amount:
					parm.Value = myDHO.Amount;
					parm.DbType = DbType.Double;
					break;

				case POLineProperty.AcctId:
					parm.Value = myDHO.AcctId;
					parm.DbType = DbType.Int32;
					break;

				case POLineProperty.InvItem:
					parm.Value = myDHO.InvItem;
					parm.DbType = DbType.Byte;
					break;

				case POLineProperty.DutyPer:
					parm.Value = myDHO.DutyPer;
					parm.DbType = DbType.Double;
					break;

				case POLineProperty.DutyAmt:
					parm.Value = myDHO.DutyAmt;
					parm.DbType = DbType.Double;
					break;

				case POLineProperty.AcctDptId:
					parm.Value = myDHO.AcctDptId;
					parm.DbType = DbType.Int32;
					break;

				case POLineProperty.InvLocId:
					parm.Value = myDHO.InvLocId;
					parm.DbType = DbType.Int32;
					break;

				case POLineProperty.DefPrc:
					parm.Value = myDHO.DefPrc;
					parm.DbType = DbType.Byte;
					break;

				default:
					// An enum value with no case ends here; ColumnNameFromEnum must gain a
					// matching case whenever a new property is added.
					throw new InvalidCastException("Unknown property given.");
			}

			// The name is applied after the switch so every case shares it; the parameter is
			// returned so the caller can still adjust it.
			parm.ParameterName = parameterName;
			command.Parameters.Add(parm);
			return parm;
		}

		/// <summary>
		/// Only KeyInfo&lt;POLineKey&gt; is accepted; any other key type is logged and rejected,
		/// and the returned column order matches the order used in GetKeyFromReader.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] retVal = null;
			
			if (key is KeyInfo<POLineKey>)
			{
				retVal = new string[] { "lPOId", "nLineNum" };
			}
			else
			{
				Log.Error(LogCategory.Database, "Bad key type given for POLine");
				throw new ArgumentException("Unknown key type", "key");
			}

			return retVal;
		}

		/// <summary>
		/// This method controls how each column is read from the IDataReader and the sqlRecord from the database.
		/// For example a read from a DataReader object for this POLineDLO will have groups supported:
		/// 0 - all columns from tPOLine
		/// </summary>
		/// <param name="groupNumber">The group number to read from</param>
		/// <remarks>
		/// All current DLO's inherit from SimplyDLO. This base handles the standard columns every
		/// Simply database table has. This will handle group number checking and anything else that is
		/// not handled in a derived class. So, this method is virtual in order to allow a derived class:
		/// * Custom column readers based on groupNumber or derived class
		/// * Handle group numbers not supported by SimplyDLO
		/// * Not handle a group number supported by SimplyDLO, this is not recommended, do not use base.FillDHOFromReader() in this case
		///
		/// In all of these cases, it is recommended the derived class call this base method (base.FillDHOFromReader(...)) in the following cases
		/// * It handles an unknown group number
		/// * It does not handle one of the standard SimplyDLO supported group numbers
		/// </remarks>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// Always call base class, since all columns are read individually, order of types is not an issue here.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			POLineDHO dho = (POLineDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
					// The order here must match the column list in SelectFieldsForGroup group 0
					// exactly, since every value is read by advancing ordinal: 23 columns from
					// lPOId to bDefPrc. Inserting a column in one place only shifts every later
					// field.
					dho.OrderId = EntityDLO.GetInt32(record, currentColumn++); dho.LineNum = EntityDLO.GetInt16(record, currentColumn++); dho.InventId = EntityDLO.GetInt32(record, currentColumn++); dho.PartCode = EntityDLO.GetString(record, currentColumn++); dho.Quantity = EntityDLO.GetDouble(record, currentColumn++); dho.Ordered = EntityDLO.GetDouble(record, currentColumn++); dho.Remaining = EntityDLO.GetDouble(record, currentColumn++); dho.Units = EntityDLO.GetString(record, currentColumn++); dho.UnitType = EntityDLO.GetInt16(record, currentColumn++); dho.Desc = EntityDLO.GetString(record, currentColumn++); dho.Price = EntityDLO.GetDouble(record, currentColumn++); dho.TaxAmt = EntityDLO.GetDouble(record, currentColumn++); dho.TaxCode = EntityDLO.GetInt32(record, currentColumn++); dho.TaxRev = EntityDLO.GetInt32(record, currentColumn++); dho.HaveFreight = EntityDLO.GetBooleanByte(record, currentColumn++); dho.Amount = EntityDLO.GetDouble(record, currentColumn++); dho.AcctId = EntityDLO.GetInt32(record, currentColumn++); dho.InvItem = EntityDLO.GetBooleanByte(record, currentColumn++); dho.DutyPer = EntityDLO.GetDouble(record, currentColumn++); dho.DutyAmt = EntityDLO.GetDouble(record, currentColumn++); dho.AcctDptId = EntityDLO.GetInt32(record, currentColumn++); dho.InvLocId = EntityDLO.GetInt32(record, currentColumn++); dho.DefPrc = EntityDLO.GetBooleanByte(record, currentColumn++);
					// Marks the freshly loaded object as matching the database, so loading it does
					// not count as a pending change.
					dho.IsUnchanged = true;
					break;
						
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Prepends the base columns, adding a separator only when the base returned something,
			// so an empty base list does not leave a leading comma.
			String retVal = base.SelectFieldsForGroup(groupNumber);
			if ((retVal != null) && (retVal.Length > 0))
				retVal += ", ";
			
			switch (groupNumber)
			{
				case 0:
					// The embedded line breaks and spaces are only whitespace inside the SQL text;
					// the column order is what FillDHOFromReader depends on.
					retVal += "lPOId, nLineNum, lInventId, sPartCode, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, sDesc, dPrice, \r\n                        dTaxAmt, lTaxCode, lTaxRev, bFreight, dAmount, lAcctId, bInvItem, dDutyPer, dDutyAmt, lAcctDptId, lInvLocId, \r\n                        bDefPrc";
		
						  break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}


			return retVal;
		}

		/// <summary>
		/// Add the list (comma-separated) of column names and parameter markers for those 
		/// columns that might be required in an Insert command for this object.
		/// <remarks>
		/// For POLine it adds the following columns:
		///	lPOId, nLineNum, lInventId, sPartCode, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, sDesc, dPrice, dTaxAmt, lTaxCode, lTaxRev, bFreight, dAmount, lAcctId, bInvItem, dDutyPer, dDutyAmt, lAcctDptId, lInvLocId, bDefPrc
		/// and their respective parameters markers
		/// ?lPOId, ?nLineNum, ?lInventId, ?sPartCode, ?dQuantity, ?dOrdered, ?dRemaining, ?sUnits, ?nUnitType, ?sDesc, ?dPrice, ?dTaxAmt, ?lTaxCode, ?lTaxRev, ?bFreight, ?dAmount, ?lAcctId, ?bInvItem, ?dDutyPer, ?dDutyAmt, ?lAcctDptId, ?lInvLocId, ?bDefPrc,
		///	</remarks>
		/// </summary>
		/// <param name="columnNames">StringBuilder containing the comma-separated list of column names</param>
		/// <param name="paramStr">StringBuilder containing the comma-separated list of parameter markers</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// A separator is needed only when the base class has already written columns; both
			// builders are appended together so names and markers stay paired.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			
			// Each marker here must have a parameter of the same name added in
			// AddInsertCommandParametersForDHO.
			columnNames.Append("lPOId, nLineNum, lInventId, sPartCode, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, sDesc, dPrice, dTaxAmt, lTaxCode, lTaxRev, bFreight, dAmount, lAcctId, bInvItem, dDutyPer, dDutyAmt, lAcctDptId, lInvLocId, bDefPrc");
				paramStr.Append("?lPOId, ?nLineNum, ?lInventId, ?sPartCode, ?dQuantity, ?dOrdered, ?dRemaining, ?sUnits, ?nUnitType, ?sDesc, ?dPrice, ?dTaxAmt, ?lTaxCode, ?lTaxRev, ?bFreight, ?dAmount, ?lAcctId, ?bInvItem, ?dDutyPer, ?dDutyAmt, ?lAcctDptId, ?lInvLocId, ?bDefPrc");
		}
		
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base parameters are added first, matching the order in which GetInsertColumns writes
			// the base columns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			POLineDHO dho = (POLineDHO)baseDHO;
			
			// isReusingCmd is passed through so a reused command can keep its parameter objects
			// instead of getting new ones.
			EntityDLO.AddParameter(command, isReusingCmd, "?lPOId", DbType.Int32, dho.OrderId);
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
			EntityDLO.AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, dho.TaxAmt);
			EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode);
			EntityDLO.AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, dho.TaxRev);
			EntityDLO.AddParameter(command, isReusingCmd, "?bFreight", DbType.Byte, dho.HaveFreight);
			EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
			EntityDLO.AddParameter(command, isReusingCmd, "?bInvItem", DbType.Byte, dho.InvItem);
			EntityDLO.AddParameter(command, isReusingCmd, "?dDutyPer", DbType.Double, dho.DutyPer);
			EntityDLO.AddParameter(command, isReusingCmd, "?dDutyAmt", DbType.Double, dho.DutyAmt);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId);
			EntityDLO.AddParameter(command, isReusingCmd, "?bDefPrc", DbType.Byte, dho.DefPrc);
		}

		/// <summary>
		/// Add all the parameters for Update command from a given DHO object
		/// </summary>
		/// <param name="isReusingCmd">If false, create a new parameter object for each IDataParameter in command</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			POLineDHO dho = (POLineDHO)baseDHO;
			
			// Only group 0 is supported, in step with GetUpdateColumnsForGroup and
			// FillDHOFromReader.
			switch (groupNumber)
			{
				case 0:
					// The key columns are also set, so an update can move a line to a new order id
					// or line number; the row itself is found through the separate ?Wh parameters.
					EntityDLO.AddParameter(command, isReusingCmd, "?lPOId", DbType.Int32, dho.OrderId);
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
					EntityDLO.AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, dho.TaxAmt);
					EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode);
					EntityDLO.AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, dho.TaxRev);
					EntityDLO.AddParameter(command, isReusingCmd, "?bFreight", DbType.Byte, dho.HaveFreight);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
					EntityDLO.AddParameter(command, isReusingCmd, "?bInvItem", DbType.Byte, dho.InvItem);
					EntityDLO.AddParameter(command, isReusingCmd, "?dDutyPer", DbType.Double, dho.DutyPer);
					EntityDLO.AddParameter(command, isReusingCmd, "?dDutyAmt", DbType.Double, dho.DutyAmt);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, dho.InvLocId);
					EntityDLO.AddParameter(command, isReusingCmd, "?bDefPrc", DbType.Byte, dho.DefPrc);
							
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			POLineDHO dho = (POLineDHO)baseDHO;
			
			// The "Wh" prefix keeps the WHERE values apart from the SET values of the same
			// columns, so the old key locates the row while the SET list carries the new one.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlPOId", DbType.Int32, dho.OrderId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, dho.LineNum);
		}

		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string retVal = base.GetUpdateColumnsForGroup(groupNumber);
			if ((retVal != null) && (retVal.Length > 0))
				retVal += ", ";
			
			switch (groupNumber)
			{
				case 0:
					// Every placeholder here must match a parameter name added in
					// AddUpdateCommandParametersForDHO.
					retVal += "lPOId = ?lPOId, nLineNum = ?nLineNum, lInventId = ?lInventId, sPartCode = ?sPartCode, dQuantity = ?dQuantity, dOrdered = ?dOrdered, dRemaining = ?dRemaining, sUnits = ?sUnits, nUnitType = ?nUnitType, sDesc = ?sDesc, dPrice = ?dPrice, dTaxAmt = ?dTaxAmt, lTaxCode = ?lTaxCode, lTaxRev = ?lTaxRev, bFreight = ?bFreight, dAmount = ?dAmount, lAcctId = ?lAcctId, bInvItem = ?bInvItem, dDutyPer = ?dDutyPer, dDutyAmt = ?dDutyAmt, lAcctDptId = ?lAcctDptId, lInvLocId = ?lInvLocId, bDefPrc = ?bDefPrc";
						  break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return retVal;
		}


		protected override string GetWhereClause()
		{
			string superClause = base.GetWhereClause();
			// Uses the ?Wh parameters from AddUpdateWhereParametersForDHO, not the SET parameters.
			string localClause = "lPOId = ?WhlPOId AND nLineNum = ?WhnLineNum";

			// With no base condition, the local clause is used alone. Otherwise both are wrapped
			// in parentheses, so any OR in the base clause cannot bind across the AND.
			if ((superClause == null) || (superClause.Length == 0))
				superClause = localClause;
			else
				superClause = String.Format("({0}) AND ({1})", superClause, localClause);

			return superClause;			
		}



		#endregion

		#region Properties

		public static POLineDLO Instance
		{
			get
			{
				// The check and the create are not locked, so two threads reaching this at the
				// same moment can each construct an instance.
				if (s_DLO == null)
					s_DLO = new POLineDLO();
				
				return s_DLO;
			}
		}

		#endregion
	}
}
