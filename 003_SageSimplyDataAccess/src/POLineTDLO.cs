using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// PO Line tax DHO
	/// </summary>
	[Serializable]
	public class POLineTDHO : OrderQuoteLineDetailDHO
	{
		#region Protected Methods

		/// <summary>
		/// Constructor
		/// </summary>
		public POLineTDHO()
		{}

		#endregion

		#region Public Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public POLineTDHO(int recId, short lineNum, int taxAuth)
		{
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// Gets a value uniquely identifying this DHO instance.
		/// </summary>
		/// <value>The key.</value>
		/// <returns>A KeyInfoBase object that uniquely identifies this DHO instance.</returns>
		public override KeyInfoBase Key
		{
			get
			{
				// The key is built from the three primary key columns of tPOLineT, so two rows for
				// the same line but different tax authorities have distinct keys.
				POLineTKey key = new POLineTKey(RecordId, LineNum, taxAuth);
				return new KeyInfo<POLineTKey>(key);
			}
		}

		public override object Clone()
		{
			POLineTDHO clone = (POLineTDHO)base.Clone();

			return clone;
		}
		#endregion

	}                                                                          

	/// <summary>
	/// Purchase Order tax records data access layer.
	/// </summary>
	public class POLineTDLO : SimplyDLO
	{
		private static POLineTDLO s_DLO;

		/// <summary>
		/// Initializes a new instance of the <see cref="POLineTDLO"/> class.
		/// </summary>
		protected POLineTDLO()
		{
		}

		#region EntityDLO Implementation

		/// <summary>
		/// Gets the name of the database table to select/insert/delete POLineT records.
		/// </summary>
		public override string TableName
		{
			get { return "tPOLineT"; }
		}

		/// <summary>
		/// Gets the comma separated list of the database columns that make up the table's primary key.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get { return "lPORecId, nLineNum, lTaxAuth"; }
		}

		/// <summary>
		/// Gets the comma separated list of the database columns that make up the revision.
		/// </summary>
		public override string RevisionColumnNames
		{
			get { return ""; }
		}

		public override EntityDHO CreateDHO()
		{
			return new POLineTDHO();
		}

		/// <summary>
		/// Gets the specific key implementation.
		/// </summary>
		/// <param name="reader">IDataReader pointing to current record to use.</param>
		/// <returns>Object that represents the primary key values.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reader ordinals 0, 1 and 2 assume the key columns come first in the select list, in
			// the order lPORecId, nLineNum, lTaxAuth; a null column reads as 0.
			return new KeyInfo<POLineTKey>(new POLineTKey(GetInt32(reader, 0, 0), GetInt16(reader, 1, 0), GetInt32(reader, 2, 0)));
		}

		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			POLineTDHO typedDHO = (POLineTDHO) dho;
			// Only the record id is assigned from the generated id; line number and tax authority
			// must already be set on the DHO.
			typedDHO.RecordId = nextID;
		}

		/// <summary>
		/// Determines the column name that the value corresponds to.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The column name.</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// An unlisted property returns null rather than throwing, unlike AppendValueParameter
			// below.
			string colName = null;
			POLineTProperty prop = (POLineTProperty) value;
			switch (prop)
			{
				case POLineTProperty.PORecId:
					colName = "lPORecId";
					break;
				case POLineTProperty.LineNum:
					colName = "nLineNum";
					break;
				case POLineTProperty.taxAuth:
					colName = "lTaxAuth";
					break;
				case POLineTProperty.Exempt:
					colName = "bExempt";
					break;
				case POLineTProperty.TaxAmtDef:
					colName = "bTaxAmtDef";
					break;
				case POLineTProperty.TaxAmount:
					colName = "dTaxAmt";
					break;
			}
			return colName;
		}

		/// <summary>
		/// Appends the value parameter for a sort by item.
		/// </summary>
		/// <param name="command">The command object.</param>
		/// <param name="parameterName">Name of the parameter.</param>
		/// <param name="sortOrder">The sort order.</param>
		/// <param name="dho">The dho to get the values from.</param>
		/// <returns>The parameter object.</returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder,
			EntityDHO dho)
		{
			POLineTDHO typedDHO = (POLineTDHO) dho;
			IDbDataParameter param = command.CreateParameter();
			POLineTProperty prop = (POLineTProperty) sortOrder.Property;
			switch (prop)
			{
				case POLineTProperty.PORecId:
					param.Value = typedDHO.RecordId;
					param.DbType = DbType.Int32;
					break;
				case POLineTProperty.LineNum:
					param.Value = typedDHO.LineNum;
					param.DbType = DbType.Int16;
					break;
				case POLineTProperty.taxAuth:
					param.Value = typedDHO.taxAuth;
					param.DbType = DbType.Int32;
					break;
				case POLineTProperty.Exempt:
					param.Value = typedDHO.Exempt;
					// Booleans are sent as Byte to match the b-prefixed byte columns read back
					// with GetBooleanByte.
					param.DbType = DbType.Byte;
					break;
				case POLineTProperty.TaxAmtDef:
					param.Value = typedDHO.TaxAmtDef;
					param.DbType = DbType.Byte;
					break;
				case POLineTProperty.TaxAmount:
					param.Value = typedDHO.TaxAmount;
					param.DbType = DbType.Double;
					break;
				default:
					throw new InvalidCastException("Unknown property given.");
			}

			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary>
		/// Returns a key information object that can be used for swapping in-memory primary keys (generally used during the
		/// insert process).
		/// </summary>
		/// <param name="key">The current key of a DHO in memory.</param>
		/// <returns>The swapable key.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] result = null;
			if (key is KeyInfo<POLineTKey>)
			{
				// Column order must match the key order used by POLineTKey and GetKeyFromReader.
				result = new string[] {"lPORecId", "nLineNum", "lTaxAuth"};
			}
			else
			{
				Log.Error(LogCategory.Application, "Bad key type given for POLineT");
				throw new ArgumentException("Unknown key type", "key");
			}
			return result;
		}

		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its columns first and advances currentColumn, so these reads
			// start after them and must follow the order in SelectFieldsForGroup.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			POLineTDHO typedDHO = (POLineTDHO) baseDHO;
			// perform any needed column based transformations
			switch (groupNumber)
			{
				case 0:
					typedDHO.RecordId = GetInt32(record, currentColumn++, 0);
					typedDHO.LineNum = GetInt16(record, currentColumn++, 0);
					typedDHO.taxAuth = GetInt32(record, currentColumn++, 0);
					typedDHO.Exempt = GetBooleanByte(record, currentColumn++, false);
					typedDHO.TaxAmtDef = GetBooleanByte(record, currentColumn++, false);
					typedDHO.TaxAmount = GetDouble(record, currentColumn++, 0);

					// Marks the freshly loaded row as matching the database so it is not written
					// back as a change.
					typedDHO.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),
						GetType().Name));
			}
		}

		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string columnNames = base.SelectFieldsForGroup(groupNumber);
			// A separator is added only when the base class contributed columns, avoiding a
			// leading comma.
			if (columnNames != null && columnNames.Length > 0)
			{
				columnNames += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Keep this order in step with FillDHOFromReader; for example, swapping
					// bExempt and dTaxAmt here would load the tax amount into the flag.
					columnNames += "lPORecId, nLineNum, lTaxAuth, bExempt, bTaxAmtDef, dTaxAmt";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),
						GetType().Name));
			}

			return columnNames;
		}

		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// Same separator rule as the select list: a comma only follows existing base columns.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append("lPORecId, nLineNum, lTaxAuth, bExempt, bTaxAmtDef, dTaxAmt");
			// Placeholder names must match those added in AddInsertCommandParametersForDHO.
			paramStr.Append("?lPORecId, ?nLineNum, ?lTaxAuth, ?bExempt, ?bTaxAmtDef, ?dTaxAmt");
		}

		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			POLineTDHO typedDHO = (POLineTDHO) baseDHO;

			AddParameter(command, isReusingCmd, "?lPORecId", DbType.Int32, typedDHO.RecordId);
			AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, typedDHO.LineNum);
			AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, typedDHO.taxAuth);
			AddParameter(command, isReusingCmd, "?bExempt", DbType.Byte, typedDHO.Exempt);
			AddParameter(command, isReusingCmd, "?bTaxAmtDef", DbType.Byte, typedDHO.TaxAmtDef);
			AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, typedDHO.TaxAmount);
		}

		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			POLineTDHO typedDHO = (POLineTDHO) baseDHO;
			switch (groupNumber)
			{
				case 0:
					// The key columns are also rewritten, so an update can move a row to a new
					// key; the WHERE uses separate ?Wh parameters.
					AddParameter(command, isReusingCmd, "?lPORecId", DbType.Int32, typedDHO.RecordId);
					AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, typedDHO.LineNum);
					AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, typedDHO.taxAuth);
					AddParameter(command, isReusingCmd, "?bExempt", DbType.Byte, typedDHO.Exempt);
					AddParameter(command, isReusingCmd, "?bTaxAmtDef", DbType.Byte, typedDHO.TaxAmtDef);
					AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, typedDHO.TaxAmount);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),
						GetType().Name));
			}
		}

		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			POLineTDHO typedDHO = (POLineTDHO) baseDHO;
			// The Wh prefix keeps these names distinct from the SET parameters that share the same
			// column values.
			AddParameter(command, isReusingCmd, "?WhlPORecId", DbType.Int32, typedDHO.RecordId);
			AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, typedDHO.LineNum);
			AddParameter(command, isReusingCmd, "?WhlTaxAuth", DbType.Int32, typedDHO.taxAuth);
		}

		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string columnNames = base.GetUpdateColumnsForGroup(groupNumber);
			if (columnNames != null && columnNames.Length > 0)
			{
				columnNames += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Parameter names here must match AddUpdateCommandParametersForDHO.
					columnNames += "lPORecId = ?lPORecId, nLineNum = ?nLineNum, lTaxAuth = ?lTaxAuth, bExempt = ?bExempt, bTaxAmtDef = ?bTaxAmtDef, dTaxAmt = ?dTaxAmt";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),
						GetType().Name));
			}

			return columnNames;
		}

		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			string selfWhereClause = "lPORecId = ?WhlPORecId AND nLineNum = ?WhnLineNum AND lTaxAuth = ?WhlTaxAuth";
			
			if (whereClause == null || whereClause.Length == 0)
			{
				whereClause = selfWhereClause;
			}
			else
			{
				// Both filters are parenthesised so an OR in the base clause cannot bind across
				// the key filter.
				whereClause = string.Format("({0}) AND ({1})", whereClause, selfWhereClause);
			}

			return whereClause;
		}

		#endregion EntityDLO Implementation

		/// <summary>
		/// The singleton instance of the class.
		/// </summary>
		public static POLineTDLO Instance
		{
			get
			{
				// Lazily created on first use; there is no locking, so concurrent first calls may
				// each construct an instance.
				if (s_DLO == null)
				{
					s_DLO = new POLineTDLO();
				}
				return s_DLO;
			}
		}
	}
}
