/*
 * Maps InvtTrackSerialNumDHO objects to rows of tITRSNum for the SimplyDLO base, which takes the
 * table and key names, SQL fragments and command parameters from these overrides. The key has four
 * parts, adding lSerlNumID to the record, line and lot columns. The select order must match the
 * positional reads in FillDHOFromReader and GetKeyFromReader, and each insert, update and ?Wh
 * placeholder needs a parameter of the same name. The bool NotRpt is stored as a byte column. Only
 * field group 0 exists, and any other group number throws ApplicationException.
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
	/// This is the DLO (data access layer) class for the InvtTrackSerialNum line.
	/// </summary>
	public class InvtTrackSerialNumDLO : SimplyDLO
	{
		#region Constructors and Singleton Creation

		protected InvtTrackSerialNumDLO() : base()
		{
		}

		/// <summary>
		/// Instance creates this on first read and then returns the same object to every caller;
		/// the protected constructor leaves Instance as the way to get one outside derived classes.
		/// </summary>
		private static InvtTrackSerialNumDLO s_DLO;

		public static InvtTrackSerialNumDLO Instance
		{
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new InvtTrackSerialNumDLO();
				}
				return s_DLO;
			}
		}

		#endregion // Constructors and Singleton Creation

		#region Table Column and Name Methods

		public override string TableName
		{
			get { return "tITRSNum"; }
		}

		public override string PrimaryKeyColumnNames
		{
			// The same four columns, in the same order, that GetKeyFromReader reads and
			// LookupKeyColumnNames returns.
			get { return "lITRecID, nLineNum, lLotID, lSerlNumID"; }
		}

		public override string RevisionColumnNames
		{
			get { return ""; }
		}

		#endregion // Table Column and Name Methods

		#region Methods to Add Commands for InsertEntity...

		public override EntityDHO CreateDHO()
		{
			return new InvtTrackSerialNumDHO();
		}

		/// <summary>
		/// Reads the key by position from columns 0 to 3 as Int32, Int16, Int32 and Int32. The
		/// reader must therefore begin with lITRecID, nLineNum, lLotID and lSerlNumID in that
		/// order, as the group 0 select list does when the base adds no fields.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int index = 0;

			return new KeyInfo<KeyInfoWrapper.ITRSNumKey>( new KeyInfoWrapper.ITRSNumKey(
				GetInt32(reader, index++ ),
				GetInt16(reader, index++ ),
				GetInt32(reader, index++ ),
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
			switch (((InvtTrackSerialNumProperty)value))
			{
				case InvtTrackSerialNumProperty.ITRecId:
					columnName = "lITRecID";
					break;
				case InvtTrackSerialNumProperty.LineNum:
					columnName = "nLineNum";
					break;
				case InvtTrackSerialNumProperty.LotId:
					columnName = "lLotID";
					break;
				case InvtTrackSerialNumProperty.SerialNumId:
					columnName = "lSerlNumID";
					break;
				case InvtTrackSerialNumProperty.Status:
					columnName = "nStatus";
					break;
				case InvtTrackSerialNumProperty.NotRpt:
					columnName = "bNotRpt";
					break;
			}
			return columnName;
		}

		/// <summary>
		/// Builds one typed parameter from the DHO value of the property named in sortOrder, adds
		/// it to command under parameterName and returns it. NotRpt passes its bool value with
		/// DbType.Byte to match its byte column. A property without a case throws
		/// InvalidCastException before anything is added.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			InvtTrackSerialNumDHO typedDHO = (InvtTrackSerialNumDHO) dho;
			IDbDataParameter parameter = command.CreateParameter();
			switch (((InvtTrackSerialNumProperty) sortOrder.Property))
			{
				case InvtTrackSerialNumProperty.ITRecId:
					parameter.Value = typedDHO.ITRecId;
					parameter.DbType = DbType.Int32;
					break;
				case InvtTrackSerialNumProperty.LineNum:
					parameter.Value = typedDHO.LineNum;
					parameter.DbType = DbType.Int16;
					break;
				case InvtTrackSerialNumProperty.LotId:
					parameter.Value = typedDHO.LotId;
					parameter.DbType = DbType.Int32;
					break;
				case InvtTrackSerialNumProperty.SerialNumId:
					parameter.Value = typedDHO.SerialNumId;
					parameter.DbType = DbType.Int32;
					break;
				case InvtTrackSerialNumProperty.Status:
					parameter.Value = typedDHO.Status;
					parameter.DbType = DbType.Int16;
					break;
				case InvtTrackSerialNumProperty.NotRpt:
					parameter.Value = typedDHO.NotRpt;
					parameter.DbType = DbType.Byte;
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
			// Only the four-part ITRSNumKey form is accepted; any other key is logged and then
			// rejected with ArgumentException.
			if (key is KeyInfo<KeyInfoWrapper.ITRSNumKey>)
			{
                keyColumns = new string[] {
												
						"lITRecID", 
						"nLineNum", 
						"lLotID", 
						"lSerlNumID"};
			}
			else
			{
				Log.Error( LogCategory.Application, "Bad key type given for InvtTrackSerialNum" );
				throw new ArgumentException("Unknown key type", "key");
			}
			return keyColumns;
		}

		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base reads its columns first and advances currentColumn, so this group's six
			// columns follow them. For example, if the base reads none, columns 0 to 5 are read
			// and currentColumn ends at 6.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			InvtTrackSerialNumDHO dho = (InvtTrackSerialNumDHO) baseDHO;
			switch (groupNumber)
			{
				case 0:
					dho.ITRecId = GetInt32(record, currentColumn++);
					dho.LineNum = GetInt16(record, currentColumn++);
					dho.LotId = GetInt32(record, currentColumn++);
					dho.SerialNumId = GetInt32(record, currentColumn++);
					dho.Status = GetInt16(record, currentColumn++);
					// The byte column is read through GetBooleanByte, which pairs with the
					// DbType.Byte used when writing NotRpt.
					dho.NotRpt = GetBooleanByte(record, currentColumn++);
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
			// gives just the six group 0 columns, while a base of "x" gives "x, lITRecID, ...,
			// bNotRpt".
			if ((fields != null) && (fields.Length != 0))
			{
				fields = fields + ", "; // for the next ones
			}
			switch (groupNumber)
			{
				case 0:
					fields += "lITRecID, nLineNum, lLotID, lSerlNumID, nStatus, bNotRpt";
					break;
				default:
					throw new ApplicationException("Group " + groupNumber + " is not supported by " + this.GetType().Name + ".");
			}
			return fields;
		}

		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns (columnNames, paramStr);
			// The column list and the placeholder list grow together, so the six columns pair one
			// to one with the six ?-placeholders; each gets a separator only when the base already
			// wrote something.
			if (columnNames.Length != 0)
			{
				columnNames.Append (", "); // for next ones
				paramStr.Append (", "); // for next ones
			}
			// Add group 0 InvtTrackSerialNum fields
			columnNames.Append ("lITRecID, nLineNum, lLotID, lSerlNumID, nStatus, bNotRpt");
			paramStr.Append ("?lITRecID, ?nLineNum, ?lLotID, ?lSerlNumID, ?nStatus, ?bNotRpt");
		}

		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO (baseDHO, command, dbOperation, isReusingCmd);
			// The parameter names below must match the GetInsertColumns placeholders exactly,
			// including the "ID" spelling, as in ?lLotID, and they are added in that list's order.
			InvtTrackSerialNumDHO dhoCast = (InvtTrackSerialNumDHO)baseDHO;
			// Add the fields from group 0 of the InvtTrackSerialNum line
			AddParameter(command, isReusingCmd, "?lITRecID", DbType.Int32, dhoCast.ITRecId);
			AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dhoCast.LineNum);
			AddParameter(command, isReusingCmd, "?lLotID", DbType.Int32, dhoCast.LotId);
			AddParameter(command, isReusingCmd, "?lSerlNumID", DbType.Int32, dhoCast.SerialNumId);
			AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, dhoCast.Status);
			AddParameter(command, isReusingCmd, "?bNotRpt", DbType.Byte, dhoCast.NotRpt);

		}

		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvtTrackSerialNumDHO dhoCast = (InvtTrackSerialNumDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// All six columns are set, key columns included. The plain placeholder names
					// keep these apart from the ?Wh names used by the WHERE clause.
					AddParameter(command, isReusingCmd, "?lITRecID", DbType.Int32, dhoCast.ITRecId);
					AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dhoCast.LineNum);
					AddParameter(command, isReusingCmd, "?lLotID", DbType.Int32, dhoCast.LotId);
					AddParameter(command, isReusingCmd, "?lSerlNumID", DbType.Int32, dhoCast.SerialNumId);
					AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, dhoCast.Status);
					AddParameter(command, isReusingCmd, "?bNotRpt", DbType.Byte, dhoCast.NotRpt);
					break;
				default:
					throw new ApplicationException("Group " + groupNumber + " is not supported by " + this.GetType().Name + ".");
			}
		} // AddUpdateCommandParametersForDHO

		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			InvtTrackSerialNumDHO dho = (InvtTrackSerialNumDHO) baseDHO ;

			// These are added for every group number, because GetWhereClause always includes these
			// four placeholders.
			AddParameter(command, isReusingCmd, "?WhlITRecID", DbType.Int32, dho.ITRecId);
			AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, dho.LineNum);
			AddParameter(command, isReusingCmd, "?WhlLotID", DbType.Int32, dho.LotId);
			AddParameter(command, isReusingCmd, "?WhlSerlNumID", DbType.Int32, dho.SerialNumId);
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
					updateColumns += "lITRecID = ?lITRecID, nLineNum = ?nLineNum, lLotID = ?lLotID, lSerlNumID = ?lSerlNumID, nStatus = ?nStatus, bNotRpt = ?bNotRpt";
					break;
				default:
					throw new ApplicationException("Group " + groupNumber + " is not supported by " + this.GetType().Name + ".");
			}
			return updateColumns;
		}

		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause ();
			string baseLineWhereClause = "lITRecID = ?WhlITRecID AND nLineNum = ?WhnLineNum AND lLotID = ?WhlLotID AND lSerlNumID = ?WhlSerlNumID";
			if ((whereClause != null) && (whereClause.Length != 0))
			{
				// The base clause is put in parentheses before the AND so that an OR inside it
				// cannot bind across the key test. For example, a base of "a OR b" yields "(a OR
				// b) AND (lITRecID = ...)".
				whereClause = "(" + whereClause + ") AND (" + baseLineWhereClause + ")";
			}
			else
			{
				whereClause = baseLineWhereClause;
			}
			return whereClause;
		}

		#endregion //Methods to Add Commands for InsertEntity...
	} // class InvtTrackSerialNumDLO
} // namespace Sage.Simply.DataAccess
