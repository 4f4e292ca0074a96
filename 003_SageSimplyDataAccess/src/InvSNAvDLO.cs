using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data Layer Object for the InvSNAv table. Handles
	/// create, read, update, and delete operations on the table, all
	/// of which are defined in the base class. One InvSNAvDLO object
	/// can handle any number of InvSNAvDHO objects to perform
	/// basic operations. <br />
	/// For more information about basic database operations in SDPI,
	/// see the documentation for the basic functions in Sage.DALRONO.ACS.Data.EntityDLO. <br />
	/// For information on advanced database operations, including non-base class
	/// functions to query the table, see the documentation for AdvSelectWithString(string, IDbConnection, QueryContext)
	/// and AdvSelectWithString(string, IDbConnection, IDbCommand).
	/// </summary>
	public class InvSNAvDLO : SimplyDLO
	{
		#region Singleton Implementation

		/// <summary>
		/// Singleton instance of this class.
		/// </summary>
		private static InvSNAvDLO s_DLO;

		/// <summary>
		/// Class constructor.
		/// </summary>
		protected InvSNAvDLO()
		{
		}

		#endregion

		/// <summary>
		/// Overridden to return "tInvSNAv" as the table name.
		/// </summary>
		/// <see cref="P:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.TableName" />
		public override string TableName
		{
			get
			{
				// Every statement this object builds names this table, so a rename here has to
				// match the SQL column lists below.
				return "tInvSNAv";
			}
		}

		/// <summary>
		/// Overridden to return "lInventID, sSerialNum" as the PrimaryKeyColumnNames.
		/// </summary>
		/// <see cref="P:Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.PrimaryKeyColumnNames" />
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// The two-part key is read in this order by GetKeyFromReader, which takes
				// lInventID from column 0 and sSerialNum from column 1.
				return "lInventID, sSerialNum";
			}
		}

		/// <summary>
		/// Overridden to return "" as the RevisionColumnNames.
		/// </summary>
		/// <see cref="P:Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.RevisionColumnNames" />
		public override string RevisionColumnNames
		{
			get
			{
				// An empty string means the table has no revision columns, so updates carry no
				// revision value of their own.
				return "";
			}
		}

		/// <summary>
		/// Instantiates a new InvSNAvDHO object that will
		/// be populated from the database in a subsequent operation.
		/// </summary>
		/// <returns>A new InvSNAvDHO object.</returns>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.CreateDHO" />
		
		public override EntityDHO CreateDHO()
		{
			return new InvSNAvDHO();
		}

		/// <summary>
		/// SDPIHelper method. Used to instantiate a KeyInfo&lt;KeyInfoWrapper.InvSNAvKey&gt;
		/// object from a DataReader.
		/// </summary>
		/// <param name="reader">reader A DataReader that is positioned at the row from which the key info
		/// will be instantiated.</param>
		/// <returns>A KeyInfo object for the InvSNAv with the key information
		/// obtained from the reader.</returns>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.GetKeyFromReader(System.Data.IDataReader)" />
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// A null key column falls back to 0 or an empty string instead of throwing, so a bad
			// row yields a key that no real row matches.
			int lInventID = EntityDLO.GetInt32(reader, 0, 0);
			string sSerialNum = EntityDLO.GetString(reader, 1, string.Empty);
			return new KeyInfo<KeyInfoWrapper.InvSNAvKey>(new KeyInfoWrapper.InvSNAvKey(lInventID, sSerialNum));
		}


		/// <summary>
		/// Converts the given property enum value to the string representing the
		/// corresponding database column name.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.DefaultEntityDLO.ColumnNameFromEnum(System.Enum)" />
		protected override string ColumnNameFromEnum(Enum value)
		{
			// A property with no case here returns null, and the caller gets no column name for
			// it.
			string name = null;
			InvSNAvProperty property = (InvSNAvProperty)value;
			switch (property)
			{
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.InventId:
				name = "lInventID";
				break;
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.SerialNum:
				name = "sSerialNum";
				break;
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.InvSNumId:
				name = "lInvSNumID";
				break;
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.Status:
				name = "nStatus";
				break;
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.BOM:
				name = "bBOM";
				break;
			}

			return name;
		}

		/// <summary>
		/// Creates a new parameter object for the database type, appends the parameter
		/// to the command object, and returns the parameter object.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.AppendValueParameter(System.Data.IDbCommand, System.String, Sage.DALRONO.ACS.Framework.Common.PropertySortOrder, Sage.DALRONO.ACS.Framework.DataAccess.EntityDHO)" />
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			InvSNAvDHO InvSNAvDHO = (InvSNAvDHO)dho;
			IDbDataParameter param = command.CreateParameter();

			InvSNAvProperty property = (InvSNAvProperty)sortOrder.Property;
			switch (property)
			{
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.InventId:
				param.Value = InvSNAvDHO.InventId;
				param.DbType = DbType.Int32;
				break;
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.SerialNum:
				param.Value = InvSNAvDHO.SerialNum;
				param.DbType = DbType.String;
				// Size follows the current value, so a null SerialNum throws here before the
				// parameter is built; a ten-character serial gives a size of 10.
				param.Size = InvSNAvDHO.SerialNum.Length;
				break;
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.InvSNumId:
				param.Value = InvSNAvDHO.InvSNumId;
				param.DbType = DbType.Int32;
				break;
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.Status:
				param.Value = InvSNAvDHO.Status;
				param.DbType = DbType.Int16;
				break;
			case Sage.Simply.DataTypes.PropertyEnums.InvSNAvProperty.BOM:
				param.Value = InvSNAvDHO.BOM;
				// BOM goes out as a single byte, matching how FillDHOFromReader reads bBOM back
				// through GetBooleanByte.
				param.DbType = DbType.Byte;
				break;
			default:
				// Only the five InvSNAv properties can be bound, so a property from any other enum
				// stops here.
				throw new InvalidCastException("Unknown property given.");
			}
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary>
		/// Returns the PrimaryKeyColumnName for the given key.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.DefaultEntityDLO.LookupKeyColumnNames(Sage.DALRONO.ACS.Framework.DataAccess.KeyInfoBase)" />
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			// Only the InvSNAvKey wrapper is accepted; any other key type is logged and rejected,
			// and is never mapped to other columns.
			if (key is KeyInfo<KeyInfoWrapper.InvSNAvKey>)
			{
				return new string[]
				{
				     "lInventID", "sSerialNum"
				};
			}

			Log.Error(LogCategory.DataLayer, "Bad key type given for InvSNAv");
			throw new ArgumentException("Unknown key type", "key");
		}


		/// <summary>
		/// Fills up the given DHO with the data for the current row
		/// in the data reader for the specified group. If group number is
		/// not supported, throws an exception.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.FillDHOFromReader(System.Int32,System.Data.IDataRecord,Sage.DALRONO.ACS.Framework.DataAccess.EntityDHO,System.Int32@)" />
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its own columns first and moves currentColumn past them, so the
			// reads below start just after those.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			InvSNAvDHO InvSNAvDHO = (InvSNAvDHO)baseDHO;
			switch (groupNumber)
			{
			case 0:
				// The read order must match SelectFieldsForGroup exactly, because each value is
				// fetched by position and the counter goes up by one for each read.
				InvSNAvDHO.InventId = EntityDLO.GetInt32(record, currentColumn++, 0);
				InvSNAvDHO.SerialNum = EntityDLO.GetString(record, currentColumn++, string.Empty);
				InvSNAvDHO.InvSNumId = EntityDLO.GetInt32(record, currentColumn++, 0);
				InvSNAvDHO.Status = EntityDLO.GetInt16(record, currentColumn++, 0);
				InvSNAvDHO.BOM = EntityDLO.GetBooleanByte(record, currentColumn++, false);
				// The row has just been loaded, so it is marked unchanged and the setters above do
				// not count as edits.
				InvSNAvDHO.IsUnchanged = true;
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
				   groupNumber.ToString(), this.GetType().Name));
			}
			return;
		}

		/// <summary>
		/// Adds fields relating to the portion of the table represented
		/// by the specified groupNumber to the given fieldsList for the select
		/// statement. If the group number is not supported, throws an ApplicationException.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.SelectFieldsForGroup(System.Int32)" />
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Base fields come before this table's fields, which is the same order
			// FillDHOFromReader reads them in.
			string selectFields = base.SelectFieldsForGroup(groupNumber);
			if (selectFields != null && selectFields.Length != 0)
			{
				selectFields += ", ";
			}
			switch (groupNumber)
			{
			case 0:
				selectFields += "lInventID, sSerialNum, lInvSNumID, nStatus, bBOM";
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
				   groupNumber.ToString(), this.GetType().Name));
			}

			return selectFields;
		}

		/// <summary>
		/// Executed as part of the insert operation by the base class.
		/// If modifying, do not forget to call the base functionality.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.GetInsertColumns(System.Text.StringBuilder,System.Text.StringBuilder)" />
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// The base columns come first, and the comma is added only when the base wrote
			// something, so the list never starts with a separator.
			base.GetInsertColumns(columnNames, paramStr);

			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append("lInventID, sSerialNum, lInvSNumID, nStatus, bBOM");
			// These placeholders have to stay in step with the parameter names added in
			// AddInsertCommandParametersForDHO, or the insert will be short of values.
			paramStr.Append("?lInventID, ?sSerialNum, ?lInvSNumID, ?nStatus, ?bBOM");

		}

		/// <summary>
		/// Executed as part of the insert operation by the base class.
		/// If modifying, do not forget to call the base functionality.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.AddInsertCommandParametersForDHO(Sage.DALRONO.ACS.Framework.DataAccess.EntityDHO,System.Data.IDbCommand,Sage.DALRONO.ACS.Framework.DataAccess.DbOperationContext,System.Boolean)" />
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command,
				dbOperation, isReusingCmd);

			InvSNAvDHO InvSNAvDHO = (InvSNAvDHO)baseDHO;

			EntityDLO.AddParameter(command, isReusingCmd, "?lInventID",
				DbType.Int32, InvSNAvDHO.InventId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sSerialNum",
				DbType.String, InvSNAvDHO.SerialNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?lInvSNumID",
				DbType.Int32, InvSNAvDHO.InvSNumId);
			EntityDLO.AddParameter(command, isReusingCmd, "?nStatus",
				DbType.Int16, InvSNAvDHO.Status);
			EntityDLO.AddParameter(command, isReusingCmd, "?bBOM",
				DbType.Byte, InvSNAvDHO.BOM);
		}

		/// <summary>
		/// Executed as part of the update operation by the base class.
		/// If modifying, do not forget to call the base functionality.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.AddUpdateCommandParametersForDHO(System.Int32,Sage.DALRONO.ACS.Framework.DataAccess.EntityDHO,System.Data.IDbCommand,Sage.DALRONO.ACS.Framework.DataAccess.DbOperationContext,System.Boolean)" />
		protected override void AddUpdateCommandParametersForDHO(int groupNumber,
			EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
			bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command,
				dbOperation, isReusingCmd);

			InvSNAvDHO InvSNAvDHO = (InvSNAvDHO)baseDHO;
			switch (groupNumber)
			{
			case 0:
				EntityDLO.AddParameter(command, isReusingCmd, "?lInventID",
					DbType.Int32, InvSNAvDHO.InventId);
				EntityDLO.AddParameter(command, isReusingCmd, "?sSerialNum",
					DbType.String, InvSNAvDHO.SerialNum);
				EntityDLO.AddParameter(command, isReusingCmd, "?lInvSNumID",
					DbType.Int32, InvSNAvDHO.InvSNumId);
				EntityDLO.AddParameter(command, isReusingCmd, "?nStatus",
					DbType.Int16, InvSNAvDHO.Status);
				EntityDLO.AddParameter(command, isReusingCmd, "?bBOM",
					DbType.Byte, InvSNAvDHO.BOM);
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
				   groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Executed as part of the update operation by the base class. The where clause to
		/// fetch the existing record (for updation) usually contains the primary key columns values.
		/// If modifying, do not forget to call the base functionality.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.AddUpdateWhereParametersForDHO(System.Int32,Sage.DALRONO.ACS.Framework.DataAccess.EntityDHO,System.Data.IDbCommand,Sage.DALRONO.ACS.Framework.DataAccess.DbOperationContext,System.Boolean)" />
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command,
				dbOperation, isReusingCmd);

			InvSNAvDHO InvSNAvDHO = (InvSNAvDHO)baseDHO;
			// The Wh-prefixed names are kept apart from the SET parameters, so the row can be
			// found by its old key while the key columns are given new values.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlInventID",
				DbType.Int32, InvSNAvDHO.InventId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsSerialNum",
				DbType.String, InvSNAvDHO.SerialNum);
		}

		/// <summary>
		/// Executed as part of the update operation by the base class.
		/// If modifying, do not forget to call the base functionality.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.GetUpdateColumnsForGroup(System.Int32)" />
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
			if (updateColumns != null && updateColumns.Length != 0)
			{
				updateColumns += ", ";
			}

			switch (groupNumber)
			{
			case 0:
				// The key columns are in the SET list too, so an update can move a row to a new
				// lInventID or sSerialNum.
				updateColumns += "lInventID = ?lInventID, " +
					"sSerialNum = ?sSerialNum, " +
					"lInvSNumID = ?lInvSNumID, " +
					"nStatus = ?nStatus, " +
					"bBOM = ?bBOM";
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
				   groupNumber.ToString(), this.GetType().Name));
			}
			return updateColumns;
		}

		#region Base Class Method Implementation
		/// <summary>
		/// Returns the where clause to use for selecting records affected
		/// for an update or delete operation by the primary key.
		/// Called when NeedsWhereByPrimaryKey is true.
		/// If modifying, do not forget to call the base functionality.
		/// </summary>
		/// <see cref="M:Sage.DALRONO.ACS.Framework.DataAccess.SimplyDLO.GetWhereClause" />
		protected override string GetWhereClause()
		{
			string whereClauseFromBase = base.GetWhereClause();
			string whereClause = "lInventID = ?WhlInventID AND " +
				"sSerialNum = ?WhsSerialNum";
			// When the base adds no condition, the primary-key test alone limits the update or
			// delete to one row.
			if (whereClauseFromBase == null || whereClauseFromBase.Length == 0)
			{
				//if no where clause returned from base, we are fine
				whereClauseFromBase = whereClause;
			}
			else
			{
				// Each side is wrapped in parentheses so that an OR in the base clause cannot
				// widen the key match.
				whereClauseFromBase = String.Format("({0}) AND ({1})", whereClauseFromBase, whereClause);
			}
			return whereClauseFromBase;
		}
		#endregion


		/// <summary>
		/// Returns the singleton instance for this class.
		/// </summary>
		public static InvSNAvDLO Instance
		{
			get
			{
				// The instance is created lazily with no lock, so two threads arriving at the same
				// moment may each build one; the class holds no state of its own.
				if (s_DLO == null)
				{
					s_DLO = new InvSNAvDLO();
				}
				return s_DLO;
			}
		}
	}
}
