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
	/// PO order total tax DHO
	/// </summary>
	[Serializable]
	public class POToTDHO : OrderQuoteTotalTaxDHO
	{
		#region Protected Methods

		/// <summary>
		/// Constructor
		/// </summary>
		public POToTDHO()
		{}

		#endregion

		#region Public Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public POToTDHO(int recId, int taxAuth)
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
				// Key pairs the PO id with the tax authority, matching the tPOToT primary key.
				POToTKey key = new POToTKey(RecordId, TaxAuth);
				return new KeyInfo<POToTKey>(key);
			}
		}

		public override object Clone()
		{
			POToTDHO clone = (POToTDHO)base.Clone();

			return clone;
		}
		#endregion

	}                                                                          

	/// <summary>
	/// PO order total tax data access layer.
	/// </summary>
	public class POToTDLO : SimplyDLO
	{
		private static POToTDLO s_DLO;

		/// <summary>
		/// Initializes a new instance of the <see cref="POToTDLO"/> class.
		/// </summary>
		protected POToTDLO()
		{
		}

		#region EntityDLO Implementation

		/// <summary>
		/// Gets the name of the database table to select/insert/delete POToT records.
		/// </summary>
		public override string TableName
		{
			get { return "tPOToT"; }
		}

		/// <summary>
		/// Gets the comma separated list of the database columns that make up the table's primary key.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get { return "lPOId, lTaxAuth"; }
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
			return new POToTDHO();
		}

		/// <summary>
		/// Gets the specific key implementation.
		/// </summary>
		/// <param name="reader">IDataReader pointing to current record to use.</param>
		/// <returns>Object that represents the primary key values.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Ordinals 0 and 1 assume lPOId then lTaxAuth lead the select list; a null reads as 0.
			return new KeyInfo<POToTKey>(new POToTKey(GetInt32(reader, 0, 0), GetInt32(reader, 1, 0)));
		}

		/// <summary>
		/// Determines the column name that the value corresponds to.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The column name.</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// An unlisted property yields a null column name rather than an exception.
			string colName = null;
			POToTProperty prop = (POToTProperty) value;
			switch (prop)
			{
				case POToTProperty.POId:
					colName = "lPOId";
					break;
				case POToTProperty.TaxAuth:
					colName = "lTaxAuth";
					break;
				case POToTProperty.TaxAmount:
					colName = "dTaxAmt";
					break;
				case POToTProperty.NonRef:
					colName = "dNonRef";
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
			POToTDHO typedDHO = (POToTDHO) dho;
			IDbDataParameter param = command.CreateParameter();
			POToTProperty prop = (POToTProperty) sortOrder.Property;
			switch (prop)
			{
				case POToTProperty.POId:
					// RecordId is stored in the lPOId column.
					param.Value = typedDHO.RecordId;
					param.DbType = DbType.Int32;
					break;
				case POToTProperty.TaxAuth:
					param.Value = typedDHO.TaxAuth;
					param.DbType = DbType.Int32;
					break;
				case POToTProperty.TaxAmount:
					param.Value = typedDHO.TaxAmt;
					param.DbType = DbType.Double;
					break;
				case POToTProperty.NonRef:
					param.Value = typedDHO.NonRef;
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
			if (key is KeyInfo<POToTKey>)
			{
				// Order must match POToTKey and GetKeyFromReader.
				result = new string[] {"lPOId", "lTaxAuth"};
			}
			else
			{
				Log.Error(LogCategory.Application, "Bad key type given for POToT");
				throw new ArgumentException("Unknown key type", "key");
			}
			return result;
		}

		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// Base columns are consumed first; the reads below must follow the order of
			// SelectFieldsForGroup.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			POToTDHO typedDHO = (POToTDHO) baseDHO;
			// perform any needed column based transformations
			switch (groupNumber)
			{
				case 0:
					typedDHO.RecordId = GetInt32(record, currentColumn++, 0);
					typedDHO.TaxAuth = GetInt32(record, currentColumn++, 0);
					typedDHO.TaxAmt = GetDouble(record, currentColumn++, 0);
					typedDHO.NonRef = GetDouble(record, currentColumn++, 0);

					// A freshly loaded row is flagged unchanged so it is not saved again.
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
			if (columnNames != null && columnNames.Length > 0)
			{
				columnNames += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Keep in step with FillDHOFromReader: TaxAmt then NonRef, both doubles.
					columnNames += "lPOId, lTaxAuth, dTaxAmt, dNonRef";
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

			// A comma is added only after existing base columns.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append("lPOId, lTaxAuth, dTaxAmt, dNonRef");
			// Placeholder names must match AddInsertCommandParametersForDHO.
			paramStr.Append("?lPOId, ?lTaxAuth, ?dTaxAmt, ?dNonRef");
		}

		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			POToTDHO typedDHO = (POToTDHO) baseDHO;

			AddParameter(command, isReusingCmd, "?lPOId", DbType.Int32, typedDHO.RecordId);
			AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, typedDHO.TaxAuth);
			AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, typedDHO.TaxAmt);
			AddParameter(command, isReusingCmd, "?dNonRef", DbType.Double, typedDHO.NonRef);
		}

		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			POToTDHO typedDHO = (POToTDHO) baseDHO;
			switch (groupNumber)
			{
				case 0:
					// Key columns are also set, so an update can change the key; the WHERE uses
					// the separate ?Wh parameters.
					AddParameter(command, isReusingCmd, "?lPOId", DbType.Int32, typedDHO.RecordId);
					AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, typedDHO.TaxAuth);
					AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, typedDHO.TaxAmt);
					AddParameter(command, isReusingCmd, "?dNonRef", DbType.Double, typedDHO.NonRef);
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

			POToTDHO typedDHO = (POToTDHO) baseDHO;
			// Wh-prefixed names keep the WHERE values apart from the SET values.
			AddParameter(command, isReusingCmd, "?WhlPOId", DbType.Int32, typedDHO.RecordId);
			AddParameter(command, isReusingCmd, "?WhlTaxAuth", DbType.Int32, typedDHO.TaxAuth);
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
					columnNames += "lPOId = ?lPOId, lTaxAuth = ?lTaxAuth, dTaxAmt = ?dTaxAmt, dNonRef = ?dNonRef";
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
			string selfWhereClause = "lPOId = ?WhlPOId AND lTaxAuth = ?WhlTaxAuth";
			
			if (whereClause == null || whereClause.Length == 0)
			{
				whereClause = selfWhereClause;
			}
			else
			{
				// Each clause is parenthesised so precedence of the base filter cannot leak into
				// the key filter.
				whereClause = string.Format("({0}) AND ({1})", whereClause, selfWhereClause);
			}

			return whereClause;
		}

		#endregion EntityDLO Implementation

		/// <summary>
		/// The singleton instance of the class.
		/// </summary>
		public static POToTDLO Instance
		{
			get
			{
				// Created lazily without locking.
				if (s_DLO == null)
				{
					s_DLO = new POToTDLO();
				}
				return s_DLO;
			}
		}
	}
}
