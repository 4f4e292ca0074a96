using System;
using System.Data;
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{ 
	/// <summary>
	///  This is used type of DLO when making non-backup-aware calls to save data.
	/// </summary>
	public class UserRptAccessDLO : SimplyDLO
	{
		private static UserRptAccessDLO s_DLO;

		#region .Ctor

		///////////////////////////////////////////////////////////////
		///
		/// Use Instance function to instance this DLO.
		///
		/// .Ctor
		/// 
		///////////////////////////////////////////////////////////////
		protected UserRptAccessDLO ()
		{
		}
		#endregion

		#region Specialized Methods

		/// <summary>
		/// This is the database table name.
		/// </summary>
		public override string TableName
		{
			get 
			{
				return "tUsrRpt";
			}
		}
		/// <summary>
		/// This is the primary key name.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get 
			{
				// Both columns together form the key, so there is one row per user and report
				// pair.
				return "lUserId, lReportId";
			}
		}

		/// <summary>
		/// This is the revision columns name.
		/// </summary>
		public override string RevisionColumnNames
		{
			get 
			{
				// An empty string means this table has no revision column to check when saving.
				return "";
			}
		}    
    
		/// <summary>
		/// Creates and returns a new <see cref="UserRptAccessDHO"/> object.
		/// </summary>
		public override EntityDHO CreateDHO ()
		{
			return new UserRptAccessDHO ();
		}

		/// <summary>
		/// Populate a key object given a reader.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader (IDataRecord reader)
		{
			// Reads the key by position, so the user id must be the first column and the report id
			// the second.
			int intvalue_lUserId = EntityDLO.GetInt32(reader, 0, 0);
			int intvalue_lReportId = EntityDLO.GetInt32(reader, 1, 0);
			// This key type must match the one LookupKeyColumnNames accepts.
			return new KeyInfo <KeyInfoWrapper.UserRptAccessKey> 
				(new KeyInfoWrapper.UserRptAccessKey(intvalue_lUserId, intvalue_lReportId));
		}    
    
		/// <summary>
		/// Returns the database column name that corresponds to the given
		/// property enumeration.
		/// </summary>
		/// <param name="value">
		/// The property enumeration to convert to a database column name.
		/// </param>
		/// <returns>The database column name for the given enumeration.</returns>
		protected override string ColumnNameFromEnum (Enum value)
		{
			// An unmapped property falls through and returns null rather than throwing.
			string colName = null;

			UserRptAccessProperty property = (UserRptAccessProperty) value;

			switch (property)
			{
				case UserRptAccessProperty.ID:
					colName = "lUserId";
					break;

				case UserRptAccessProperty.ReportId:
					colName = "lReportId";
					break;

				case UserRptAccessProperty.Access:
					colName = "nAccess";
					break;

			}

			return colName;
		}

		/// <summary>
		/// Creates an <see cref="IDbDataParameter"/> given an enumeration value.
		/// </summary>
		/// <param name="command">
		/// The command to append the parameter to.
		/// </param>
		/// <param name="parameterName">
		/// The name of the paramter to create.
		/// </param>
		/// <param name="sortOrder">
		/// The property to create a parameter for.
		/// </param>
		/// <param name="dho">
		/// The data object that contains the data to be set on the parameter.
		/// </param>
		/// <returns>The new populated parameter.</returns>
		protected override IDbDataParameter AppendValueParameter 
			(IDbCommand command, string parameterName, 
			PropertySortOrder sortOrder, EntityDHO dho)
		{
			UserRptAccessDHO vaveDHO = (UserRptAccessDHO) dho;

			IDbDataParameter param = command.CreateParameter ();

			UserRptAccessProperty property = (UserRptAccessProperty) sortOrder.Property;

			switch (property)
			{
				case UserRptAccessProperty.ID:
					param.Value = vaveDHO.ID;
					param.DbType = DbType.Int32;
					break;

				case UserRptAccessProperty.ReportId:
					param.Value = vaveDHO.ReportId;
					param.DbType = DbType.Int32;
					break;

				case UserRptAccessProperty.Access:
					param.Value = vaveDHO.Access;
					param.DbType = DbType.Int16;
					break;

				default:
					// Any property other than the three mapped here is rejected before a parameter
					// is added.
					throw new InvalidCastException ("Unknown property given.");
			} // switch
			

			param.ParameterName = parameterName;
			command.Parameters.Add (param);

			return param;
		}    
    
		/// <summary>
		/// Return an array of column names that make up the primary key for this table.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columns = null;
			// Only this wrapped key type is accepted; any other key is logged and rejected.
			if (key is KeyInfo<KeyInfoWrapper.UserRptAccessKey>)
			{
				columns = new[]{"lUserId", "lReportId"}; 
			}
			else
			{
				Log.Error (LogCategory.Database, "Bad key type given for UserRptAccess");
				throw new ArgumentException ("Unknown key type", "key");
			}

			return columns;
		}

		/// <summary>
		/// Fill a DHO from an IDataReader.
		/// </summary>
		protected override void FillDHOFromReader (int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its columns first and advances currentColumn, so these reads
			// follow on from where it stops.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			UserRptAccessDHO dho = (UserRptAccessDHO) baseDHO;

			switch (groupNumber)
			{
				case 0:
					// The read order must match the column order in SelectFieldsForGroup, since
					// values are read by position.
					dho.ID = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.ReportId = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.Access = EntityDLO.GetInt16(record, currentColumn++, 0);

					// A freshly loaded row matches the database, so it starts with no pending
					// change to save.
					dho.IsUnchanged = true;
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber, GetType().Name));
			} // switch
		}

		/// <summary>
		/// Return the list of selected fields for the group number.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string columns = base.SelectFieldsForGroup(groupNumber);
	
			if (columns != null && columns.Length > 0)
				columns += ", ";

			switch (groupNumber)
			{
				case 0:
					// The order of these three columns must match the read order in
					// FillDHOFromReader.
					columns += "lUserId, lReportId, nAccess";
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber, GetType().Name));
			} // switch
			
			return columns;
		}

		/// <summary>
		/// Return all insert columns and their associated parameters.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
	
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lUserId, lReportId, nAccess");
			// Column names and parameter names are appended in the same order so each column pairs
			// with its value.
			paramStr.Append("?lUserId, ?lReportId, ?nAccess");
			
		}

		/// <summary>
		/// Add all the necessary parameters that the
		/// <see cref="GetInsertColumns"/> returned.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			UserRptAccessDHO dho = (UserRptAccessDHO) baseDHO;

			EntityDLO.AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, dho.ReportId);
			EntityDLO.AddParameter(command, isReusingCmd, "?nAccess", DbType.Int16, dho.Access);
			
		} // function AddInsertCommandParametersForDHO
	
		/// <summary>
		/// Add all the necessary parameters that the
		/// <see cref="GetUpdateColumnsForGroup"/> returned.
		/// </summary>
		protected override  void AddUpdateCommandParametersForDHO (int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			UserRptAccessDHO dho = (UserRptAccessDHO) baseDHO;

			switch (groupNumber)
			{
				case 0:
					// The key columns are also in the SET list, so an update can change a row's
					// user or report id.
					EntityDLO.AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.ID);
					EntityDLO.AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, dho.ReportId);
					EntityDLO.AddParameter(command, isReusingCmd, "?nAccess", DbType.Int16, dho.Access);
					
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber, GetType().Name));
			} // switch
		}

		/// <summary>
		/// Add all the necessary where parameters that the
		/// <see cref="GetWhereClause"/> returned.
		/// </summary>
		protected override  void AddUpdateWhereParametersForDHO (int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			UserRptAccessDHO dho = (UserRptAccessDHO) baseDHO;

			// The Wh prefix keeps these apart from the SET parameters of the same columns; both
			// are filled from the same properties.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, dho.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlReportId", DbType.Int32, dho.ReportId);
			
		}
		
		/// <summary>
		/// Returns a list of columns starting with "SET" that the update
		/// statement should populate.
		/// </summary>
		protected override  string GetUpdateColumnsForGroup (int groupNumber)
		{
			StringBuilder updateString = new StringBuilder (base.GetUpdateColumnsForGroup (groupNumber));
			
			if (updateString.Length > 0)
				updateString.Append(", ");

			switch (groupNumber)
			{
				case 0:
					updateString.Append("lUserId = ?lUserId, lReportId = ?lReportId, nAccess = ?nAccess");
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber, GetType().Name));
			} // switch 

			
			return updateString.ToString();
		}

		/// <summary>
		/// Return the where clause for the delete/update/select statements.
		/// </summary>
		/// <returns></returns>
		protected override string GetWhereClause()
		{
			string baseClause = base.GetWhereClause();
			
			// Must use the same parameter names that AddUpdateWhereParametersForDHO adds.
			const string keyClause = "lUserId = ?WhlUserId AND lReportId = ?WhlReportId";

			// A base condition is wrapped in brackets and joined with AND, as in "(base) AND
			// (key)", so operator precedence on either side is kept.
			if (baseClause == null || baseClause.Length == 0)
				baseClause = keyClause;
			else
				baseClause = String.Format ("({0}) AND ({1})", baseClause, keyClause);

			return baseClause;
		}

		

		#endregion




		#region Helper Methods

		// --------------------------------------------------------------
		// Helper methods
		// --------------------------------------------------------------

		/// <summary>
		/// Gets a cached static instance of the <see cref="UserRptAccessDLO"/> class.
		/// </summary>
		public static UserRptAccessDLO Instance
		{
			get	
			{
				// This can cause temporary multiple instances on multiple threads
				// starting simultaneously, however, we can live with that and it
				// is less likely to break using no locking than using any.
				if (s_DLO == null)
					s_DLO = new UserRptAccessDLO ();
	
				// A second instance built in a race is harmless because the class holds no
				// per-call state.
				return s_DLO;
			}
		}

		#endregion
	
	
	} // class UserRptAccessDLO	
} // namespace Sage.Simply.DataAccess
