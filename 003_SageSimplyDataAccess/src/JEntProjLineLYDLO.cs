using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// <see href="JEntProjLineLYDLO"/> is the <see cref="EntityDLO"/> for <see cref="JEntProjLineLYDHO"/>.
	/// </summary>
	public class JEntProjLineLYDLO : SimplyDLO
	{
		/// <summary>
		/// Not to be used by client code.
		/// </summary>
		protected JEntProjLineLYDLO()
		{
		}
		#region EntityDLO Methods
		/// <summary>
		/// Gets the table name this DLO uses.
		/// </summary>
		public override string TableName
		{
			get { return "tJEntLYP"; }
		}
		/// <summary>
		/// Specifies the name of table column(s) that make up the primary key for this DLO.
		/// This is a comma-separated list (without a trailing comma).
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			// Four columns form the key: an account line can hold several project lines, told
			// apart by nLineNumPj.
			get { return "lJEntId, nLineNumAc, nLineNumPj, lCompId"; }
		}
		/// <summary>
		/// Specifies the name of column(s) that contains the last revision numbers for this DLO.
		/// This is a comma-separated list (without a trailing comma) that must match
		/// the order and number of columns identified in the PrimaryKeyColumnNames.
		/// </summary>
		public override string RevisionColumnNames
		{
			// This table declares no revision columns.
			get { return ""; }
		}
		/// <summary>
		/// Creates a new DHO that is capable of holding the type of data stored by this DLO.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new JEntProjLineLYDHO();
		}
		/// <summary>
		/// Gets the primary key from a data reader.
		/// </summary>
		/// <param name="reader">Data reader.</param>
		public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
		{
			// Reads the key by position 0 to 3, so the reader must return lJEntId, nLineNumAc,
			// nLineNumPj and lCompId first, in that order. A NULL reads as zero.
			int jEntId = GetInt32( reader, 0, 0 );
			short lineNumAc = GetInt16( reader, 1, 0 );
			short lineNumPj = GetInt16( reader, 2, 0 );
			int compId = GetInt32( reader, 3, 0 );
			return new KeyInfo<JEntLYPKey>( new JEntLYPKey( jEntId, lineNumAc, lineNumPj, compId ) );
		}
		/// <summary>
		/// Returns the name of the column that maps to the property with the given value.
		/// </summary>
		protected override string ColumnNameFromEnum( Enum value )
		{
			string result = null;
			// Returns null for any property not listed. JEntAcctLineLYId maps to nLineNumAc, the
			// parent account line number.
			switch ( ( JEntProjLineLYProperty ) value )
			{
				case JEntProjLineLYProperty.JEntId:
					result = "lJEntId";
					break;
				case JEntProjLineLYProperty.JEntAcctLineLYId:
					result = "nLineNumAc";
					break;

				case JEntProjLineLYProperty.LineNumPj:
					result = "nLineNumPj";
					break;
				case JEntProjLineLYProperty.ProjectID:
					result = "lPrjId";
					break;
				case JEntProjLineLYProperty.HomeAmount:
					result = "dAmount";
					break;
				case JEntProjLineLYProperty.ForeignAmount:
					result = "dAmountFor";
					break;
				case JEntProjLineLYProperty.CompId:
					result = "lCompId";
					break;
				case JEntProjLineLYProperty.PrjHrsId:
					result = "lPrjHrsId";
					break;
			}
			return result;
		}
		/// <summary>
		/// Adds a new Database Parameter and appends it to the Parameters collection of the command.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter( IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho )
		{
			JEntProjLineLYDHO theDHO = ( JEntProjLineLYDHO ) dho;
			IDbDataParameter p = command.CreateParameter();
			// Any property not listed below throws rather than adding an untyped parameter.
			switch ( ( JEntProjLineLYProperty ) sortOrder.Property )
			{
				case JEntProjLineLYProperty.JEntId:
					p.Value = theDHO.JEntId;
					p.DbType = DbType.Int32;
					break;
				case JEntProjLineLYProperty.JEntAcctLineLYId:
					p.Value = theDHO.LineNumAc;
					p.DbType = DbType.Int16;
					break;
				case JEntProjLineLYProperty.LineNumPj:
					p.Value = theDHO.LineNumPj;
					p.DbType = DbType.Int16;
					break;
				case JEntProjLineLYProperty.ProjectID:
					p.Value = theDHO.ProjectID;
					p.DbType = DbType.Int32;
					break;
				case JEntProjLineLYProperty.HomeAmount:
					p.Value = theDHO.HomeAmount;
					p.DbType = DbType.Double;
					break;
				case JEntProjLineLYProperty.ForeignAmount:
					p.Value = theDHO.ForeignAmount;
					p.DbType = DbType.Double;
					break;
				case JEntProjLineLYProperty.CompId:
					p.Value = theDHO.CompId;
					p.DbType = DbType.Int32;
					break;
				case JEntProjLineLYProperty.PrjHrsId:
					p.Value = theDHO.PrjHrsId;
					p.DbType = DbType.Int32;
					break;
				default:
					throw new InvalidCastException( "Unknown property given." );
			}
			p.ParameterName = parameterName;
			command.Parameters.Add( p );
			return p;
		}
		/// <summary>
		/// Returns the names of the database columns containing primary key information for the <see cref="JEntProjLineLYDHO"/> object.
		/// </summary>
		/// <param name="key">The object's identifier.</param>
		protected override string[] LookupKeyColumnNames( KeyInfoBase key )
		{
			string[] result = null;
			if ( key is KeyInfo<JEntLYPKey> )
			{
				result = new string[] { "lJEntId", "nLineNumAc", "nLineNumPj", "lCompId" };

			}
			else
			{
				Log.Error( LogCategory.Database, "Bad key type given for JEntProjLineLY" );
				throw new ArgumentException( "Unknown key type", "key" );
			}
			return result;
		}
		/// <summary>
		/// Appends the filled property values in a reader to the given DHO. The column numbers must be processed in the
		/// order they are given in the reader.
		/// </summary>
		/// <param name="groupNumber">The number of the group of columns (starting with 0). When a table is totally normalized
		/// each table row will contain only 1 "group".</param>
		/// <param name="record">The reader with the information.</param>
		/// <param name="baseDHO">The DHO to fill.</param>
		/// <param name="currentColumn">Used to track the current return column number. This value will be -1 if no columns were returned.
		/// <para>Used important: This value must be reset after the reader has been processed.</para></param>
		protected override void FillDHOFromReader( int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn )
		{
			// The base class fills its columns first and moves currentColumn past them. Each read
			// below takes the current column and then moves on, so the read order must match the
			// column order in SelectFieldsForGroup exactly.
			base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );
			JEntProjLineLYDHO dho = ( JEntProjLineLYDHO ) baseDHO;
			switch ( groupNumber )
			{
				case 0:
					dho.JEntId = GetInt32( record, currentColumn++, 0 );
					dho.LineNumAc = GetInt16( record, currentColumn++, 0 );
					dho.LineNumPj = GetInt16( record, currentColumn++, 0 );
					dho.ProjectID = GetInt32( record, currentColumn++, 0 );
					dho.HomeAmount = GetDouble( record, currentColumn++, 0 );
					dho.StoredHomeAmount = dho.HomeAmount;
					dho.ForeignAmount = GetDouble( record, currentColumn++, 0 );
					dho.CompId = GetInt32( record, currentColumn++, 0 );
					dho.PrjHrsId = GetInt32( record, currentColumn++, 0 );
					// Marked unchanged after filling, so a freshly loaded row does not count as
					// edited.
					dho.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name ) );
			}
		}
		/// <summary>
		/// Returns the columns that should be included in a SELECT statement for the given group number of a <see cref="JEntProjLineLYDHO"/> object.
		/// </summary>
		/// <param name="groupNumber">The number of the group of columns (starting with 0). When a table is totally normalized
		/// each table row will contain only 1 "group".</param>
		protected override string SelectFieldsForGroup( int groupNumber )
		{
			string columns = base.SelectFieldsForGroup( groupNumber );
			// A separating comma is added only when the base class supplied columns.
			if ( columns != null && columns.Length > 0 )
			{
				columns += ", ";
			}
			switch ( groupNumber )
			{
				case 0:
					// This order is the one FillDHOFromReader reads in; reordering one list
					// without the other loads values into the wrong properties.
					columns += "lJEntId, nLineNumAc, nLineNumPj, lPrjId, dAmount, dAmountFor, lCompId, lPrjHrsId";
					break;
				default:
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name ) );
			}
			return columns;
		}
		/// <summary>
		/// Returns the list of database columns that should be included in an INSERT statement and the list of
		/// named parameters that should be included in an INSERT statement.
		/// </summary>
		/// <param name="columnNames">The string of columns to be updated and the delimiter.</param>
		/// <param name="paramStr">The string of parameters to be inserted and the delimiter.</param>
		protected override void GetInsertColumns( StringBuilder columnNames, StringBuilder paramStr )
		{
			base.GetInsertColumns( columnNames, paramStr );
			// A separating comma is added only when the base class supplied columns.
			if ( columnNames.Length > 0 )
			{
				columnNames.Append( ", " );
				paramStr.Append( ", " );
			}
			// group 0
			columnNames.Append( "lJEntId, nLineNumAc, nLineNumPj, lPrjId, dAmount, dAmountFor, lCompId" );
			// Each placeholder here needs a parameter of the same name from
			// AddInsertCommandParametersForDHO.
			paramStr.Append( "?lJEntId, ?nLineNumAc, ?nLineNumPj, ?lPrjId, ?dAmount, ?dAmountFor, ?lCompId" );
		}
		/// <summary>
		/// Adds command parameters for the given group number for a parameterized INSERT statement.
		/// </summary>
		/// <param name="baseDHO">The <see cref="JEntProjLineLYDHO"/> containing the data.</param>
		/// <param name="command">The command to be executed.</param>
		/// <param name="dbOperation">The database operation.</param>
		/// <param name="isReusingCmd"><c>true</c> if the command object has been reused and the parameters are
		/// already in place (must be set) or <c>false</c> if the parameter needs to be added.</param>
		protected override void AddInsertCommandParametersForDHO( EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );
			JEntProjLineLYDHO dho = ( JEntProjLineLYDHO ) baseDHO;
			// First group
			AddParameter( command, isReusingCmd, "?lJEntId", DbType.Int32, dho.JEntId );
			AddParameter( command, isReusingCmd, "?nLineNumAc", DbType.Int16, dho.LineNumAc );
			AddParameter( command, isReusingCmd, "?nLineNumPj", DbType.Int16, dho.LineNumPj );
			AddParameter( command, isReusingCmd, "?lPrjId", DbType.Int32, dho.ProjectID );
			AddParameter( command, isReusingCmd, "?dAmount", DbType.Double, dho.HomeAmount );
			AddParameter( command, isReusingCmd, "?dAmountFor", DbType.Double, dho.ForeignAmount );
			AddParameter( command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId );
		}
		/// <summary>
		/// Adds command parameters for the given group number for a parameterized UPDATE statement.
		/// </summary>
		/// <param name="groupNumber">The number of the group of columns (starting with 0). When a table is totally normalized
		/// each table row will contain only 1 "group".</param>
		/// <param name="baseDHO">The <see cref="JEntProjLineLYDHO"/> containing the data.</param>
		/// <param name="command">The command to be executed.</param>
		/// <param name="dbOperation">The database operation.</param>
		/// <param name="isReusingCmd"><c>true</c> if the command object has been reused and the parameters are
		/// already in place (must be set) or <c>false</c> if the parameter needs to be added.</param>
		protected override void AddUpdateCommandParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateCommandParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			JEntProjLineLYDHO dho = ( JEntProjLineLYDHO ) baseDHO;
			switch ( groupNumber )
			{
				case 0:
					// These names must match the placeholders in GetUpdateColumnsForGroup.
					AddParameter( command, isReusingCmd, "?lJEntId", DbType.Int32, dho.JEntId );
					AddParameter( command, isReusingCmd, "?nLineNumAc", DbType.Int16, dho.LineNumAc );
					AddParameter( command, isReusingCmd, "?nLineNumPj", DbType.Int16, dho.LineNumPj );
					AddParameter( command, isReusingCmd, "?lPrjId", DbType.Int32, dho.ProjectID );
					AddParameter( command, isReusingCmd, "?dAmount", DbType.Double, dho.HomeAmount );
					AddParameter( command, isReusingCmd, "?dAmountFor", DbType.Double, dho.ForeignAmount );
					AddParameter( command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId );
					break;
				default:
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name ) );
			}
		}
		/// <summary>
		/// Adds command parameters for the WHERE clause for a parameterized UPDATE statement for the given group number.
		/// </summary>
		/// <param name="groupNumber">The number of the group of columns (starting with 0). When a table is totally normalized
		/// each table row will contain only 1 "group".</param>
		/// <param name="baseDHO">The <see cref="JEntProjLineLYDHO"/> containing the data.</param>
		/// <param name="command">The command to be executed.</param>
		/// <param name="dbOperation">The database operation.</param>
		/// <param name="isReusingCmd"><c>true</c> if the command object has been reused and the parameters are
		/// already in place (must be set) or <c>false</c> if the parameter needs to be added.</param>
		protected override void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateWhereParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			JEntProjLineLYDHO dho = ( JEntProjLineLYDHO ) baseDHO;
			// The "Wh" prefix keeps the WHERE parameters apart from the SET parameters for the
			// same columns, so both sets can sit in one command.
			AddParameter( command, isReusingCmd, "?WhlJEntId", DbType.Int32, dho.JEntId );
			AddParameter( command, isReusingCmd, "?WhnLineNumAc", DbType.Int16, dho.LineNumAc );
			AddParameter( command, isReusingCmd, "?WhnLineNumPj", DbType.Int16, dho.LineNumPj );
			AddParameter( command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId );
		}
		/// <summary>
		/// Returns the columns that should make up the SET part of the UPDATE statement for the given group number.
		/// </summary>
		/// <param name="groupNumber">The number of the group of columns (starting with 0). When a table is totally normalized
		/// each table row will contain only 1 "group".</param>
		protected override string GetUpdateColumnsForGroup( int groupNumber )
		{
			string result = base.GetUpdateColumnsForGroup( groupNumber );
			if ( result != null && result.Length > 0 )
			{
				result += ", ";
			}
			switch ( groupNumber )
			{
				case 0:
					result += "lJEntId = ?lJEntId, nLineNumAc = ?nLineNumAc, nLineNumPj = ?nLineNumPj, lPrjId = ?lPrjId, dAmount = ?dAmount, dAmountFor = ?dAmountFor, lCompId = ?lCompId";
					break;
				default:
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name ) );
			}
			return result;
		}
		/// <summary>
		/// Returns the WHERE clause for a parameterized UPDATE statement based on the columns identified
		/// in the PrimaryKeyColumnNames and RevisionColumnNames properties.
		/// </summary>
		protected override string GetWhereClause()
		{
			// Any base condition is kept and ANDed with the four-part key match, each side in
			// parentheses.
			string result = base.GetWhereClause();
			string myWhereClause = "lJEntId = ?WhlJEntId AND nLineNumAc = ?WhnLineNumAc AND nLineNumPj = ?WhnLineNumPj AND lCompId = ?WhlCompId";
			if ( result == null || result.Length == 0 ) result = myWhereClause;
			else result = string.Format( "({0}) AND ({1})", result, myWhereClause );
			return result;
		}

		#endregion
		#region HasOne Resolutions

		/// <summary>
		/// Sets the foreign key properties of a child <see cref="JEntProjLineLYDHO"/> in a parent/child
		/// relationship with a <see cref="JEntAcctLineLYDHO"/>.
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="child">The child object.</param>
		public override void ResolveParentRelationships( EntityDHO parent, EntityDHO child )
		{
			JEntProjLineLYDHO childDHO = ( JEntProjLineLYDHO ) child;
			// Only an account-line parent is handled here; any other parent type goes to the base
			// class. The parent's LineNum becomes this row's LineNumAc.
			if ( parent is JEntAcctLineLYDHO )
			{
				JEntAcctLineLYDHO p = ( JEntAcctLineLYDHO ) parent;
				childDHO.JEntId = p.JEntId;
				childDHO.LineNumAc = p.LineNum;
				childDHO.CompId = p.CompId;
				return;
			}
			base.ResolveParentRelationships( parent, child );
		}

		#endregion
		#region Has Many Support

		/// <summary>
		/// Delete all of the <see cref="JEntProjLineLYDHO"/> objects associated with the given
		/// <see cref="JEntAcctLineLYDHO"/>.
		/// <para>Note: Does not call <see cref="SimplyDLO.ReleaseAllCachedData"/> if used. </para>
		/// </summary>
		/// <param name="parentDHO">The parent DHO that these children belong to.</param>
		/// <param name="dbOperation">The operation to take part in.</param>
		/// <returns>The number of rows actually deleted.</returns>
		public int DeleteForParent( JEntAcctLineLYDHO parentDHO, DbOperationContext dbOperation )
		{
			if ( Log.IsDebugEnabled && Logger.IsCategoryEnabled( LogCategory.Database ) ) Log.DebugFormat( LogCategory.Database, "Deleting jEntProjLineLYs for JEntAcctLineLY = {0}", parentDHO.Key.ToString() );
			int result = 0;
			// The command is created from the caller's operation and disposed once the delete has
			// run.
			using ( IDbCommand command = dbOperation.CreateCommand() )
			{
				command.CommandType = CommandType.Text;
				int jEntId = parentDHO.JEntId;
				EntityDLO.AddParameter( command, false, "?JEntId", DbType.Int32, jEntId );
				short lineNumAc = parentDHO.LineNum;
				EntityDLO.AddParameter( command, false, "?LineNumAc", DbType.Int16, lineNumAc );
				int compId = parentDHO.CompId;
				EntityDLO.AddParameter( command, false, "?CompId", DbType.Int32, compId );
				// Only the table name is formatted into the text; the key values are passed as
				// parameters. Every project line of the account line is removed, whatever its
				// nLineNumPj.
				command.CommandText = String.Format( "DELETE FROM `{0}` WHERE lJEntId=?JEntId AND nLineNumAc=?LineNumAc AND lCompId=?CompId" , TableName );
				if ( Log.IsDebugEnabled && Logger.IsCategoryEnabled( LogCategory.SQL ) ) Log.DebugFormat( LogCategory.SQL, "Deleting jEntProjLineLYs: {0}", Helpers.DumpCommandAndParameters( command ) );
				result = command.ExecuteNonQuery();
			}
			if ( Log.IsDebugEnabled && Logger.IsCategoryEnabled( LogCategory.Database ) ) Log.DebugFormat( LogCategory.Database, "Deleted {0} jEntProjLineLYs.", result.ToString() );
			return result;
		}

		#endregion
		
		/// <summary>
		/// Returns the one allowable instance of this type.
		/// </summary>
		public static JEntProjLineLYDLO Instance
		{
			get
			{
				// Created on first use and then reused for every later call.
				if ( s_DLO == null ) s_DLO = new JEntProjLineLYDLO();
				return s_DLO;
			}
		}
		
		#region Data Members
		private static JEntProjLineLYDLO s_DLO;
		#endregion
	}
}
