using System;
using System.Diagnostics;
using SDM = System.Diagnostics;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.KeyInfoWrapper; 
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
#region RcEntryPayLineDHO class

	/// <summary>
	/// Data Holding Object for RcEntryPayLine.
	/// </summary>
	[Serializable]
	public class RcEntryPayLineDHO : RcEntryBaseDHO
	{
		#region Data Members

		private System.Int32 m_rCPayId;
		private System.Int16 m_lineNum;
		private System.Int32 m_acctId;
		private System.String m_desc = String.Empty;
		private System.Double m_amount;
		private System.Double m_taxAmt;
		private System.Int32 m_taxCode;
		private System.Int32 m_acctDptId;

		#endregion // Data Members
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public RcEntryPayLineDHO()
		{}

		/// <summary>
		/// PK constructor.
		/// </summary>
		/// <param name="rCPayId">RCPayId for this object.</param>
		/// <param name="lineNum">LineNum for this object.</param>
		public RcEntryPayLineDHO(System.Int32 rCPayId, System.Int16 lineNum)
		{
			m_rCPayId = rCPayId;
			m_lineNum = lineNum;
		}

 		#endregion // Constructors
		#region Public Properties

		/// <summary>
		/// Gets and sets the RCPayId.
		/// </summary>
		public System.Int32 RCPayId 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_rCPayId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { this.m_rCPayId = value; }
		}

		/// <summary>
		/// Gets and sets the LineNum.
		/// </summary>
		public System.Int16 LineNum 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_lineNum; }
			[System.Diagnostics.DebuggerStepThrough]
			set { this.m_lineNum = value; }
		}

		/// <summary>The G/L account</summary>
		public System.Int32 AcctId 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_acctId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { this.m_acctId = value; }
		}

		/// <summary>The description</summary>
		public System.String Desc 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_desc; }
			[System.Diagnostics.DebuggerStepThrough]
			set { this.m_desc = value; }
		}

		/// <summary>Amount excluding tax</summary>
		public System.Double Amount 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_amount; }
			[System.Diagnostics.DebuggerStepThrough]
			set { this.m_amount = value; }
		}

		/// <summary>Calculated tax amount</summary>
		public System.Double TaxAmt 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_taxAmt; }
			[System.Diagnostics.DebuggerStepThrough]
			set { this.m_taxAmt = value; }
		}

		/// <summary>Overrides default tax code on line if set</summary>
		public System.Int32 TaxCode 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_taxCode; }
			[System.Diagnostics.DebuggerStepThrough]
			set { this.m_taxCode = value; }
		}

		/// <summary>The T5010 category</summary>
		public System.Int32 AcctDptId 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_acctDptId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { this.m_acctDptId = value; }
		}

		/// <summary>
		/// Gets the key for this object.
		/// </summary>
		public override KeyInfoBase Key
		{
			// The key is built fresh from the payment ID and the line number, so changing either
			// property changes the key.
			get {return new KeyInfo<RCPayLKey>(new RCPayLKey(RCPayId, LineNum));}
		}


		#endregion // Public Properties
		#region Public Methods

		/// <summary>
		/// Compares all data members to determine equality.
		/// </summary>
		public override bool Equals(Object o)
		{
			// try and convert to base object type to compare parent data. Fail quick
			if (!base.Equals(o))
				return false;

			// The cast is valid only because base.Equals has already rejected objects of another
			// type; without that check this line would throw.
			RcEntryPayLineDHO other = (RcEntryPayLineDHO)o;
			if(!Object.Equals(m_rCPayId, other.m_rCPayId) ||
			   !Object.Equals(m_lineNum, other.m_lineNum) ||
			   !Object.Equals(m_acctId, other.m_acctId) ||
			   !Object.Equals(m_desc, other.m_desc) ||
			   !Object.Equals(m_amount, other.m_amount) ||
			   !Object.Equals(m_taxAmt, other.m_taxAmt) ||
			   !Object.Equals(m_taxCode, other.m_taxCode) ||
			   !Object.Equals(m_acctDptId, other.m_acctDptId))
				return false;
			return true;
		}

		///<summary>Returns the hash code for this instance.</summary>
		public override int GetHashCode()
		{
			// Only the base hash is used, so objects that are equal here still share a hash code
			// when their line fields differ, provided base.Equals also holds.
			return base.GetHashCode ();
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		public override object Clone()
		{
			// No field is copied here; whatever the base clone copies is all the clone gets.
			RcEntryPayLineDHO result = (RcEntryPayLineDHO)base.Clone();
			return result;
		}

		#endregion // Public Methods
	} // RcEntryPayLineDHO

#endregion // RcEntryPayLineDHO class
#region RcEntryPayLineDLO class

	/// <summary>
	/// DLO for RcEntryPayLine.
	/// </summary>
	public class RcEntryPayLineDLO : SimplyDLO
	{
		// singleton instance
		private static RcEntryPayLineDLO s_DLO;

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
		protected RcEntryPayLineDLO()
		{}

		#region DLO Element definitions

		/// <summary>
		/// Gets the name of the table this DLO corresponds to.
		/// </summary>
		public override String TableName
		{
			get {return "tRCPayL";}
		}

		/// <summary>
		/// Gets the primary key column(s) for the table this DLO corresponds to.
		/// </summary>
		public override String PrimaryKeyColumnNames
		{
			get {return "lRCPayId, nLineNum";}
		}

		/// <summary>
		/// Gets the mod stamp column for the table this DLO corresponds to.
		/// </summary>
		public override String RevisionColumnNames
		{
			// An empty revision column means updates do not check a mod stamp.
			get {return "";}
		}
		#endregion // DLO Element Definitions

		#region Factory methods

		/// <summary>
		/// Creates a RcEntryPayLine DHO.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new RcEntryPayLineDHO();
		}

		/// <summary>
		/// Gets a RcEntryPayLine key.
		/// </summary>
		/// <param name="reader">Reader to get the key from.</param>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Assumes the reader's first two columns are lRCPayId then nLineNum, the select order;
			// a NULL reads as 0.
			Int32 rCPayId = EntityDLO.GetInt32(reader, 0, 0);
			Int16 lineNum = EntityDLO.GetInt16(reader, 1, 0);

			return new KeyInfo<RCPayLKey>(new RCPayLKey(rCPayId, lineNum));
		}

		#endregion // Factory methods

		#region Miscellaneous methods

		/// <summary>
		/// Gets the column name for the given property.
		/// </summary>
		/// <returns>The column name for the given enum</returns>
		protected override String ColumnNameFromEnum(Enum value)
		{
			String result = null;
			// Any enum value not matched below yields null rather than an exception.
			RcEntryPayLineProperty property = (RcEntryPayLineProperty)value;
			switch (property)
			{
				case RcEntryPayLineProperty.RCPayId:  // Int32 value
					result = "lRCPayId";
					break;
				case RcEntryPayLineProperty.LineNum:  // Int16 value
					result = "nLineNum";
					break;
				case RcEntryPayLineProperty.AcctId:  // Int32 value
					result = "lAcctId";
					break;
				case RcEntryPayLineProperty.Desc:  // String value
					result = "sDesc";
					break;
				case RcEntryPayLineProperty.Amount:  // Double value
					result = "dAmount";
					break;
				case RcEntryPayLineProperty.TaxAmt:  // Double value
					result = "dTaxAmt";
					break;
				case RcEntryPayLineProperty.TaxCode:  // Int32 value
					result = "lTaxCode";
					break;
				case RcEntryPayLineProperty.AcctDptId:  // Int32 value
					result = "lAcctDptId";
					break;
			}
			return result;
		}

		/// <summary>
		/// Appends a parameter holding the current value of the given column to the command's parameter list.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command,  String parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			RcEntryPayLineDHO objDHO = (RcEntryPayLineDHO)dho;
			IDbDataParameter parameter = command.CreateParameter();
			
			RcEntryPayLineProperty property = (RcEntryPayLineProperty)sortOrder.Property;
			switch (property)
			{
				case RcEntryPayLineProperty.RCPayId:  // Int32 value
					parameter.Value = objDHO.RCPayId;
					parameter.DbType = System.Data.DbType.Int32;
					break;
				case RcEntryPayLineProperty.LineNum:  // Int16 value
					parameter.Value = objDHO.LineNum;
					parameter.DbType = System.Data.DbType.Int16;
					break;
				case RcEntryPayLineProperty.AcctId:  // Int32 value
					parameter.Value = objDHO.AcctId;
					parameter.DbType = System.Data.DbType.Int32;
					break;
				case RcEntryPayLineProperty.Desc:  // String value
					parameter.Value = objDHO.Desc;
					parameter.DbType = System.Data.DbType.String;
					// Size is taken from the current text length; a null Desc would throw here,
					// although loading replaces NULL with an empty string.
					parameter.Size = objDHO.Desc.Length;
					break;
				case RcEntryPayLineProperty.Amount:  // Double value
					parameter.Value = objDHO.Amount;
					parameter.DbType = System.Data.DbType.Double;
					break;
				case RcEntryPayLineProperty.TaxAmt:  // Double value
					parameter.Value = objDHO.TaxAmt;
					parameter.DbType = System.Data.DbType.Double;
					break;
				case RcEntryPayLineProperty.TaxCode:  // Int32 value
					parameter.Value = objDHO.TaxCode;
					parameter.DbType = System.Data.DbType.Int32;
					break;
				case RcEntryPayLineProperty.AcctDptId:  // Int32 value
					parameter.Value = objDHO.AcctDptId;
					parameter.DbType = System.Data.DbType.Int32;
					break;
				default:
					// An unknown property throws InvalidCastException, not ArgumentException.
					throw new System.InvalidCastException("Unknown property given.");
			}
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			
			return parameter;
		}

		/// <summary>Determines which field is used for the key.</summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] result = null;

			// Only the composite payment-and-line key is accepted; a KeyInfo<Int32> for the
			// payment alone is rejected.
			if (key is KeyInfo<RCPayLKey>)
				result = new String[] {"lRCPayId", "nLineNum"};
			else
			{
				Log.Error(LogCategory.DataAccess, "Bad key type given for RcEntryPayLine");
				throw new ArgumentException("Unknown key type", "key");
			}
		
			return result;
		}

		#endregion // Miscellaneous methods

		#region Data loading methods

		/// <summary>
		/// Fills the given dho from a datareader with the given group number.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base fills its own columns first and advances currentColumn, so the reads below
			// start after them.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			
			RcEntryPayLineDHO objDHO = (RcEntryPayLineDHO)baseDHO;
			switch(groupNumber)
			{
				case 0:
					// These reads must follow the column order in SelectFieldsForGroup group 0;
					// NULL columns become 0 or an empty string.
					objDHO.RCPayId = EntityDLO.GetInt32(record, currentColumn++, 0);
					objDHO.LineNum = EntityDLO.GetInt16(record, currentColumn++, 0);
					objDHO.AcctId = EntityDLO.GetInt32(record, currentColumn++, 0);
					objDHO.Desc = EntityDLO.GetString(record, currentColumn++, String.Empty);
					objDHO.Amount = EntityDLO.GetDouble(record, currentColumn++, 0);
					objDHO.TaxAmt = EntityDLO.GetDouble(record, currentColumn++, 0);
					objDHO.TaxCode = EntityDLO.GetInt32(record, currentColumn++, 0);
					objDHO.AcctDptId = EntityDLO.GetInt32(record, currentColumn++, 0);
					// Freshly loaded values are marked unchanged so they are not saved back.
					objDHO.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// Identifies fields in the base class we are to select.
		/// </summary>
		/// <param name="groupNumber">
		/// The group number for the group of fields to read.  Use this to filter
		/// when multiple queries are required to perform selects.
		/// </param>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string result = base.SelectFieldsForGroup(groupNumber);
			// A separator is added only when the base supplied columns, so the list never starts
			// with a comma.
			if (result != null && result.Length > 0)
				result += ", ";
			
			switch(groupNumber)
			{
				case 0:
					result += "lRCPayId, nLineNum, lAcctId, sDesc, dAmount, dTaxAmt, lTaxCode, lAcctDptId";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			
			return result;
		}

		#endregion // Data loading methods

		#region Data updating methods

		/// <summary>
		/// Creates the outer part of the values for the insert statement.
		/// Override this in child DLOs to tack on your own field data (always call base.GetInsertColumns() first to initialize string). 
		/// Called once per attempted insert, when building the SQL command's static 
		/// IDbParameter collection.
		/// </summary>
		/// <param name="columnNames">Adds the column names to insert to this stringbuilder</param>
		/// <param name="paramStr">Adds the parameter names (matching those in columnNames, and in the same order) to this stringbuilder</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// Names and placeholders must stay in matching order and count; the comma keeps both
			// lists aligned with base columns.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lRCPayId, nLineNum, lAcctId, sDesc, dAmount, dTaxAmt, lTaxCode, lAcctDptId");
			paramStr.Append("?lRCPayId, ?nLineNum, ?lAcctId, ?sDesc, ?dAmount, ?dTaxAmt, ?lTaxCode, ?lAcctDptId");
		}

		/// <summary>
		/// Adds parameters to the insert command based on the given dho.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			RcEntryPayLineDHO objDHO = (RcEntryPayLineDHO)baseDHO;
			// Parameter names must match the placeholders in GetInsertColumns exactly, or the
			// insert fails.
			EntityDLO.AddParameter(command, isReusingCmd, "?lRCPayId", System.Data.DbType.Int32, objDHO.RCPayId);
			EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", System.Data.DbType.Int16, objDHO.LineNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", System.Data.DbType.Int32, objDHO.AcctId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sDesc", System.Data.DbType.String, objDHO.Desc);
			EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", System.Data.DbType.Double, objDHO.Amount);
			EntityDLO.AddParameter(command, isReusingCmd, "?dTaxAmt", System.Data.DbType.Double, objDHO.TaxAmt);
			EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", System.Data.DbType.Int32, objDHO.TaxCode);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", System.Data.DbType.Int32, objDHO.AcctDptId);
		}

		/// <summary>
		/// Adds parameters to the update command based on the given dho.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			
			RcEntryPayLineDHO objDHO = (RcEntryPayLineDHO)baseDHO;
			switch(groupNumber)
			{
				case 0:
					// The key columns are set as well, so an update can move a line to another
					// payment or line number; the row is still found by the Wh parameters.
					EntityDLO.AddParameter(command, isReusingCmd, "?lRCPayId", System.Data.DbType.Int32, objDHO.RCPayId);
					EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", System.Data.DbType.Int16, objDHO.LineNum);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", System.Data.DbType.Int32, objDHO.AcctId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sDesc", System.Data.DbType.String, objDHO.Desc);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmount", System.Data.DbType.Double, objDHO.Amount);
					EntityDLO.AddParameter(command, isReusingCmd, "?dTaxAmt", System.Data.DbType.Double, objDHO.TaxAmt);
					EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", System.Data.DbType.Int32, objDHO.TaxCode);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", System.Data.DbType.Int32, objDHO.AcctDptId);
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			} // switch
		}

		/// <summary>
		/// Adds parameters to the update where clause's primary key section, based on the given 
		/// dho. Should be overridden in child DLO.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			RcEntryPayLineDHO objDHO = (RcEntryPayLineDHO)baseDHO;
			// The Wh prefix keeps the old key values apart from the new values in the SET clause
			// with the same column names.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlRCPayId", System.Data.DbType.Int32, objDHO.RCPayId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNum", System.Data.DbType.Int16, objDHO.LineNum);
		}

		/// <summary>
		/// Creates the set part of the update query for the given group, based on the values of the given dho
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string result = base.GetUpdateColumnsForGroup(groupNumber);
			if (result != null && result.Length > 0)
				result += ", ";
			
			switch(groupNumber)
			{
				case 0:
					result += "lRCPayId = ?lRCPayId, nLineNum = ?nLineNum, lAcctId = ?lAcctId, sDesc = ?sDesc, dAmount = ?dAmount, dTaxAmt = ?dTaxAmt, lTaxCode = ?lTaxCode, lAcctDptId = ?lAcctDptId";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			
			return result;
		}

		/// <summary>
		/// Creates the where clause for the update statement. Override in child classes (controls "child" values)
		/// </summary>
		/// <returns>
		/// where clause of the update statement; should be overridden if new primary key columns are added
		/// </returns>
		protected override string GetWhereClause()
		{
			string result = base.GetWhereClause();
			string newSection = "lRCPayId = ?WhlRCPayId AND nLineNum = ?WhnLineNum";
			
			// The base clause, if any, is ANDed with the key test, e.g. "(base) AND (lRCPayId =
			// ?WhlRCPayId AND nLineNum = ?WhnLineNum)".
			if (result == null || result.Length == 0)
				result = newSection;
			else
				result = String.Format("({0}) AND ({1})", result, newSection);
				
			return result;
		}

		#endregion // Data updating methods

		#region Relationship methods

		/// <summary>
		/// Assigns the child dho to the correct place in the parent DHO, according
		/// to the type of relationship between them. 
		/// </summary>
		/// <param name="parent">Parent of the first child, and part of key for second.</param>
		/// <param name="child">Individual child dho.</param>
		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			RcEntryPayLineDHO dho = (RcEntryPayLineDHO) child;
			// Only a payment parent sets RCPayId; line numbers are not assigned here.
			if (parent is RcEntryPayDHO)
			{
				RcEntryPayDHO p = (RcEntryPayDHO)parent;
				dho.RCPayId = p.ID;
			}
			else
			{
				base.ResolveParentRelationships(parent, child);
			}
		}

		/// <summary>
		/// Deletes child DHOs, based on the key of the parent DHO. We have to do this in the DLO because we are simply
		/// executing a query 
		/// </summary>
		/// <param name="parentDHO">DHO for the RcEntryPay</param>
		/// <param name="dbOperation">The DB operation context.</param>
		public int DeleteForParent(	RcEntryPayDHO parentDHO,
									DbOperationContext dbOperation)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess) )
			{
				Log.DebugFormat(LogCategory.DataAccess, "Deleting rcEntryPayLines for RcEntryPay = {0}", parentDHO.Key.ToString());
			}
			
			int result = 0;

			IDbCommand command = dbOperation.CreateCommand();
			try
			{
				command.CommandType = CommandType.Text;

				int rCPayId = parentDHO.ID;
				EntityDLO.AddParameter(command, false, "?RCPayId", System.Data.DbType.Int32, rCPayId);
				
				// Only the table name is formatted into the SQL; the payment ID goes in as a
				// parameter.
				command.CommandText = String.Format("DELETE FROM `{0}` WHERE lRCPayId=?RCPayId", TableName);
				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SQL) )
				{
					Log.DebugFormat(LogCategory.SQL, "Deleting rcEntryPayLines: {0}", Helpers.DumpCommandAndParameters(command));
				}
				result = command.ExecuteNonQuery();
			}
			finally
			{
				if (command != null)
					command.Dispose ();
			}
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess) )
			{
				Log.DebugFormat(LogCategory.DataAccess, "Deleted {0} rcEntryPayLines.", result.ToString());
			}
			return result;
		}
		#endregion // Relationship methods

		#region Instance property

		/// <summary>
		/// Gets an instance of RcEntryPayLineDLO.
		/// </summary>
		public static RcEntryPayLineDLO Instance
		{
			get 
			{
				// The lazy creation has no lock, so two threads first reaching it together may
				// each build an instance.
				if (s_DLO == null)
					s_DLO = new RcEntryPayLineDLO();
				return s_DLO;
			}
		}

		#endregion // Instance property
	} // RcEntryPayLineDLO

#endregion // RcEntryPayLineDLO class

} // Sage.Simply.DataAccess namespace
