/*
 * Maps InvtTrackLotDHO objects to rows of tITRLot for the SimplyDLO base, which takes the table
 * and key names, SQL fragments and command parameters from these overrides. The pieces must stay
 * in step. SelectFieldsForGroup sets the column order that FillDHOFromReader and GetKeyFromReader
 * read by position. Every placeholder in GetInsertColumns and GetUpdateColumnsForGroup needs a
 * parameter of the same name, and AddUpdateWhereParametersForDHO fills the ?Wh placeholders of
 * GetWhereClause. Only field group 0 exists, and any other group number throws
 * ApplicationException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// This is the DLO (data access layer) class for the InvtTrackLot line.
	/// </summary>
	public class InvtTrackLotDLO : SimplyDLO
	{
		#region Constructors and Singleton Creation

		protected InvtTrackLotDLO() : base()
		{
		}

		/// <summary>
		/// Instance creates this on first read and then hands the same object to every caller;
		/// because the constructor is protected, Instance is the way to get one outside derived
		/// classes.
		/// </summary>
		private static InvtTrackLotDLO s_DLO;

		public static InvtTrackLotDLO Instance
		{
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new InvtTrackLotDLO();
				}
				return s_DLO;
			}
		}

		#endregion // Constructors and Singleton Creation

		#region Table Column and Name Methods

		public override string TableName
		{
			get { return "tITRLot"; }
		}

		public override string PrimaryKeyColumnNames
		{
			// The same three columns, in the same order, that GetKeyFromReader reads and
			// LookupKeyColumnNames returns.
			get { return "lITRecId, nLineNum, lLotId"; }
		}

		public override string RevisionColumnNames
		{
			get { return ""; }
		}

		#endregion // Table Column and Name Methods

		#region Methods to Add Commands for InsertEntity...

		public override EntityDHO CreateDHO()
		{
			return new InvtTrackLotDHO();
		}

		/// <summary>
		/// Reads the key by position from columns 0, 1 and 2 as Int32, Int16 and Int32. The reader
		/// must therefore begin with lITRecId, nLineNum and lLotId in that order, as the group 0
		/// select list does when the base adds no fields.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int index = 0;

			return new KeyInfo<KeyInfoWrapper.ITRLotKey>( new KeyInfoWrapper.ITRLotKey(
				GetInt32(reader, index++ ),
				GetInt16(reader, index++ ),
				GetInt32(reader, index++ ) ) );

		}

		/// <summary>
		///  Overriden in derived DLO to return the SQL statement that
		///  performs the actual column name or expression mapping to
		///  the enum value.
		/// </summary>
		/// <param name="value">enum value to fetch column name or expression for</param>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Any property without a case here leaves the result null.
			string columnName = null;
			switch (((InvtTrackLotProperty)value))
			{
				case InvtTrackLotProperty.ITRecId:
					columnName = "lITRecId";
					break;
				case InvtTrackLotProperty.LineNum:
					columnName = "nLineNum";
					break;
				case InvtTrackLotProperty.LotId:
					columnName = "lLotId";
					break;
				case InvtTrackLotProperty.Qty:
					columnName = "dQty";
					break;
			}
			return columnName;
		}

		/// <summary>
		/// Builds one typed parameter from the DHO value of the property named in sortOrder, adds
		/// it to command under parameterName and returns it. A property without a case throws
		/// InvalidCastException before anything is added.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			InvtTrackLotDHO typedDHO = (InvtTrackLotDHO) dho;
			IDbDataParameter parameter = command.CreateParameter();
			switch (((InvtTrackLotProperty) sortOrder.Property))
			{
				case InvtTrackLotProperty.ITRecId:
					parameter.Value = typedDHO.ITRecId;
					parameter.DbType = DbType.Int32;
					break;
				case InvtTrackLotProperty.LineNum:
					parameter.Value = typedDHO.LineNum;
					parameter.DbType = DbType.Int16;
					break;
				case InvtTrackLotProperty.LotId:
					parameter.Value = typedDHO.LotId;
					parameter.DbType = DbType.Int32;
					break;
				case InvtTrackLotProperty.Qty:
					parameter.Value = typedDHO.Qty;
					parameter.DbType = DbType.Double;
					break;
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			return parameter;
		} // AppendValueParameter

		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyColumns = null;
			// Only the ITRLotKey form is accepted; any other key is logged and then rejected with
			// ArgumentException.
			if (key is KeyInfo<KeyInfoWrapper.ITRLotKey>)
			{
                keyColumns = new string[] {
												
						"lITRecId", 
						"nLineNum", 
						"lLotId"};
			}
			else
			{
				Log.Error( LogCategory.Application, "Bad key type given for InvtTrackLot" );
				throw new ArgumentException("Unknown key type", "key");
			}
			return keyColumns;
		}

		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base reads its columns first and advances currentColumn, so this group's four
			// columns follow them. For example, if the base reads two columns, ITRecId comes from
			// column 2 and currentColumn ends at 6.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			InvtTrackLotDHO dho = (InvtTrackLotDHO) baseDHO;
			switch (groupNumber)
			{
				case 0:
					dho.ITRecId = GetInt32(record, currentColumn++);
					dho.LineNum = GetInt16(record, currentColumn++);
					dho.LotId = GetInt32(record, currentColumn++);
					dho.Qty = GetDouble(record, currentColumn++);
					// Marks the newly loaded object as matching the row it was read from.
					dho.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException("Group " + groupNumber + " is not supported by " + this.GetType().Name + ".");
			}
		}

		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string fields = base.SelectFieldsForGroup(groupNumber);
			// The separator is added only when the base returned fields. A null or empty base
			// gives just "lITRecId, nLineNum, lLotId, dQty", while a base of "x" gives "x,
			// lITRecId, nLineNum, lLotId, dQty".
			if ((fields != null) && (fields.Length != 0))
			{
				fields = fields + ", "; // for the next ones
			}
			switch (groupNumber)
			{
				case 0:
					fields += "lITRecId, nLineNum, lLotId, dQty";
					break;
				default:
					throw new ApplicationException("Group " + groupNumber + " is not supported by " + this.GetType().Name + ".");
			}
			return fields;
		}

		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns (columnNames, paramStr);
			// The column list and the placeholder list grow together, so the nth column pairs with
			// the nth ?-placeholder; each gets a separator only when the base already wrote
			// something.
			if (columnNames.Length != 0)
			{
				columnNames.Append (", "); // for next ones
				paramStr.Append (", "); // for next ones
			}
			// Add group 0 InvtTrackLot fields
			columnNames.Append ("lITRecId, nLineNum, lLotId, dQty");
			paramStr.Append ("?lITRecId, ?nLineNum, ?lLotId, ?dQty");
		}

		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO (baseDHO, command, dbOperation, isReusingCmd);
			// The parameter names below must match the placeholders written by GetInsertColumns
			// exactly, and they are added in that list's order.
			InvtTrackLotDHO dhoCast = (InvtTrackLotDHO)baseDHO;
			// Add the fields from group 0 of the InvtTrackLot line
			AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, dhoCast.ITRecId);
			AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dhoCast.LineNum);
			AddParameter(command, isReusingCmd, "?lLotId", DbType.Int32, dhoCast.LotId);
			AddParameter(command, isReusingCmd, "?dQty", DbType.Double, dhoCast.Qty);

		}

		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvtTrackLotDHO dhoCast = (InvtTrackLotDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// All four columns are set, key columns included. The SET placeholders use
					// plain names, which keeps them apart from the ?Wh names used in the WHERE
					// clause.
					AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, dhoCast.ITRecId);
					AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dhoCast.LineNum);
					AddParameter(command, isReusingCmd, "?lLotId", DbType.Int32, dhoCast.LotId);
					AddParameter(command, isReusingCmd, "?dQty", DbType.Double, dhoCast.Qty);
					break;
				default:
					throw new ApplicationException("Group " + groupNumber + " is not supported by " + this.GetType().Name + ".");
			}
		} // AddUpdateCommandParametersForDHO

		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			InvtTrackLotDHO dho = (InvtTrackLotDHO) baseDHO ;

			// These are added for every group number, unlike the SET values, because
			// GetWhereClause always includes these three placeholders.
			AddParameter(command, isReusingCmd, "?WhlITRecId", DbType.Int32, dho.ITRecId);
			AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, dho.LineNum);
			AddParameter(command, isReusingCmd, "?WhlLotId", DbType.Int32, dho.LotId);
		}

		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
			if ((updateColumns != null) && (updateColumns.Length != 0))
			{
				updateColumns = updateColumns + ", "; // for the next ones
			}
			switch (groupNumber)
			{
				case 0:
					updateColumns += "lITRecId = ?lITRecId, nLineNum = ?nLineNum, lLotId = ?lLotId, dQty = ?dQty";
					break;
				default:
					throw new ApplicationException("Group " + groupNumber + " is not supported by " + this.GetType().Name + ".");
			}
			return updateColumns;
		}

		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause ();
			string baseLineWhereClause = "lITRecId = ?WhlITRecId AND nLineNum = ?WhnLineNum AND lLotId = ?WhlLotId";
			if ((whereClause != null) && (whereClause.Length != 0))
			{
				// The base clause is put in parentheses before the AND so that an OR inside it
				// cannot bind across the key test. For example, a base of "a OR b" yields "(a OR
				// b) AND (lITRecId = ...)".
				whereClause = "(" + whereClause + ") AND (" + baseLineWhereClause + ")";
			}
			else
			{
				whereClause = baseLineWhereClause;
			}
			return whereClause;
		}

		#endregion //Methods to Add Commands for InsertEntity...
	} // class InvtTrackLotDLO
} // namespace Sage.Simply.DataAccess
