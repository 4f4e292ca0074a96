/*
 * Maps ITLULiPDHO objects to the tITLULiP table by overriding hooks that the base data-layer class
 * calls to build SELECT, INSERT and UPDATE text and their parameters. Each hook first asks the
 * base for its part and then appends this table's columns. The column lists, placeholders and
 * parameter names must therefore keep the same order and spelling across all the methods. Only
 * column group 0 exists, and the group-aware overrides throw for any other number.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	public class ITLULiPDLO : SimplyDLO
	{
		/// <summary>
		/// Created on the first read of Instance and reused for every later read.
		/// </summary>
		private static	ITLULiPDLO s_DLO = null;

		/// <summary>
		/// Protected, so code outside subclasses obtains the object through Instance.
		/// </summary>
		protected ITLULiPDLO()
		{
		}

		public override string TableName
		{
			get { return "tITLULiP"; }
		}

		public override string PrimaryKeyColumnNames
		{
			get { return "lITRecId, nLineNumAc, nLineNumPj"; }
		}

		public override string RevisionColumnNames
		{
			get { return ""; }
		}

		public override EntityDHO CreateDHO() 
		{
			return( new ITLULiPDHO() );
		}


		/// <summary>
		/// Reads the key by fixed ordinals 0, 1 and 2, so the record must begin with lITRecId,
		/// nLineNumAc and nLineNumPj in that order. The two line numbers are read as 16-bit values
		/// to match the ITLULiPKey constructor.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
		{
			int keyValue0 = EntityDLO.GetInt32( reader, 0, 0 );
			short keyValue1 = EntityDLO.GetInt16( reader, 1, 0 );
			short keyValue2 = EntityDLO.GetInt16( reader, 2, 0 );
			return( new KeyInfo<ITLULiPKey>( new ITLULiPKey( keyValue0, keyValue1, keyValue2 ) ) );
		}

		/// <summary>
		/// Any enum value not listed here yields null rather than an exception.
		/// </summary>
		protected override string ColumnNameFromEnum( Enum value )
		{
			string colName = null;
			switch( (ITLULiPProperty) value )
			{
				case ITLULiPProperty.ITRecId:
					colName = "lITRecId";
				break;
				case ITLULiPProperty.LineNumAc:
					colName = "nLineNumAc";
				break;
				case ITLULiPProperty.LineNumPj:
					colName = "nLineNumPj";
				break;
				case ITLULiPProperty.ProjId:
					colName = "lProjId";
				break;
				case ITLULiPProperty.Amount:
					colName = "dAmount";
				break;
			}
			return( colName );
		}

		/// <summary>
		/// Puts the DHO's current value for the sort-order property into a typed parameter, names
		/// it, adds it to the command and returns it. For example, LineNumAc gives an Int16
		/// parameter that holds myDHO.LineNumAc. Any other property throws InvalidCastException.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(
				IDbCommand command, string parameterName,
				PropertySortOrder sortOrder, EntityDHO dho )
		{
			ITLULiPDHO myDHO = (ITLULiPDHO) dho;
			IDbDataParameter param = command.CreateParameter();
			switch( (ITLULiPProperty) sortOrder.Property )
			{
				case ITLULiPProperty.ITRecId:
					param.Value = myDHO.ITRecId;
					param.DbType = DbType.Int32;
				break;
				case ITLULiPProperty.LineNumAc:
					param.Value = myDHO.LineNumAc;
					param.DbType = DbType.Int16;
				break;
				case ITLULiPProperty.LineNumPj:
					param.Value = myDHO.LineNumPj;
					param.DbType = DbType.Int16;
				break;
				case ITLULiPProperty.ProjId:
					param.Value = myDHO.ProjId;
					param.DbType = DbType.Int32;
				break;
				case ITLULiPProperty.Amount:
					param.Value = myDHO.Amount;
					param.DbType = DbType.Double;
				break;
				default:
					throw new System.InvalidCastException("Unknown property given.");
			}
			param.ParameterName = parameterName;
			command.Parameters.Add( param );
			return( param );
		}

		/// <summary>
		/// Accepts only a KeyInfo that wraps ITLULiPKey, and returns its columns in the order
		/// GetKeyFromReader reads them. Any other key type is logged and then rejected.
		/// </summary>
		protected override string[] LookupKeyColumnNames( KeyInfoBase key )
		{
			string[] colNames = null;
			if( key is KeyInfo< ITLULiPKey > )
			{
				colNames = new string[]{ "lITRecId", "nLineNumAc", "nLineNumPj" };
			}
			else
			{
				Log.Error( LogCategory.Application, "Bad key type given for ITLULiP" );
				throw new ArgumentException("Unknown key type", "key");
			}
			return( colNames );
		}

		/// <summary>
		/// The base call runs first and may move currentColumn past its own columns, and this
		/// method reads on from there. For example, entering at 2 reads lITRecId from column 2
		/// through dAmount from column 6 and leaves the counter at 7. This read order must match
		/// SelectFieldsForGroup.
		/// </summary>
		protected override void FillDHOFromReader( int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn )
		{
			base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );
			ITLULiPDHO dho = (ITLULiPDHO) baseDHO;
			switch( groupNumber )
			{
				case 0:
					dho.ITRecId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.LineNumAc = EntityDLO.GetInt16( record, currentColumn++, 0 );
					dho.LineNumPj = EntityDLO.GetInt16( record, currentColumn++, 0 );
					dho.ProjId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.Amount = EntityDLO.GetDouble( record, currentColumn++, 0 );
					// Set after every field is assigned, so the freshly loaded object is flagged
					// unchanged.
					dho.IsUnchanged = true;
				break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// The separator is added only when the base returned text. An empty base result gives just
		/// this table's five columns, and a base result "X" gives "X, lITRecId, ...".
		/// </summary>
		protected override string SelectFieldsForGroup( int groupNumber )
		{
			string fields = base.SelectFieldsForGroup( groupNumber );
			if( (fields != null) && (fields.Length > 0) )
			{
				fields += ", ";
			}
			switch( groupNumber )
			{
				case 0:
					fields += "lITRecId, nLineNumAc, nLineNumPj, lProjId, dAmount";
				break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return( fields );
		}

		/// <summary>
		/// The separator goes into both builders only when columnNames already holds text. The two
		/// lists are appended in the same order so that each ?-placeholder lines up with its
		/// column.
		/// </summary>
		protected override void GetInsertColumns( StringBuilder columnNames, StringBuilder paramStr )
		{
			base.GetInsertColumns( columnNames, paramStr );

			if( columnNames.Length > 0 )
			{
				columnNames.Append( ", ");
				paramStr.Append( ", ");
			}

			columnNames.Append( "lITRecId, nLineNumAc, nLineNumPj, lProjId, dAmount" );
			paramStr.Append( "?lITRecId, ?nLineNumAc, ?nLineNumPj, ?lProjId, ?dAmount" );
		}

		/// <summary>
		/// The parameter names must equal the placeholders that GetInsertColumns writes.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO( EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );
			ITLULiPDHO dho = (ITLULiPDHO) baseDHO;

			EntityDLO.AddParameter( command,  isReusingCmd, "?lITRecId", DbType.Int32, dho.ITRecId );
			EntityDLO.AddParameter( command,  isReusingCmd, "?nLineNumAc", DbType.Int16, dho.LineNumAc );
			EntityDLO.AddParameter( command,  isReusingCmd, "?nLineNumPj", DbType.Int16, dho.LineNumPj );
			EntityDLO.AddParameter( command,  isReusingCmd, "?lProjId", DbType.Int32, dho.ProjId );
			EntityDLO.AddParameter( command,  isReusingCmd, "?dAmount", DbType.Double, dho.Amount );
		}

		/// <summary>
		/// Fills the SET parameters named in GetUpdateColumnsForGroup, key columns included, from
		/// the DHO's current values.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateCommandParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			ITLULiPDHO dho = (ITLULiPDHO) baseDHO;
			switch( groupNumber )
			{
				case 0:
					EntityDLO.AddParameter( command,  isReusingCmd, "?lITRecId", DbType.Int32, dho.ITRecId );
					EntityDLO.AddParameter( command,  isReusingCmd, "?nLineNumAc", DbType.Int16, dho.LineNumAc );
					EntityDLO.AddParameter( command,  isReusingCmd, "?nLineNumPj", DbType.Int16, dho.LineNumPj );
					EntityDLO.AddParameter( command,  isReusingCmd, "?lProjId", DbType.Int32, dho.ProjId );
					EntityDLO.AddParameter( command,  isReusingCmd, "?dAmount", DbType.Double, dho.Amount );
				break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// The Wh prefix keeps the WHERE parameters apart from the SET parameters for the same
		/// columns, and their names match GetWhereClause. Unlike the SET side, this method ignores
		/// groupNumber.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateWhereParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			ITLULiPDHO dho = (ITLULiPDHO) baseDHO;
			EntityDLO.AddParameter( command,  isReusingCmd, "?WhlITRecId", DbType.Int32, dho.ITRecId );
			EntityDLO.AddParameter( command,  isReusingCmd, "?WhnLineNumAc", DbType.Int16, dho.LineNumAc );
			EntityDLO.AddParameter( command,  isReusingCmd, "?WhnLineNumPj", DbType.Int16, dho.LineNumPj );
		}

		/// <summary>
		/// Uses the same separator rule as SelectFieldsForGroup and produces one "column = ?column"
		/// pair for each of the five columns.
		/// </summary>
		protected override string GetUpdateColumnsForGroup( int groupNumber )
		{
			string updateColumns = base.GetUpdateColumnsForGroup( groupNumber );
			if( (updateColumns != null) && (updateColumns.Length > 0) )
			{
				updateColumns += ", ";
			}
			switch( groupNumber )
			{
				case 0:
					updateColumns += "lITRecId = ?lITRecId, nLineNumAc = ?nLineNumAc, nLineNumPj = ?nLineNumPj, lProjId = ?lProjId, dAmount = ?dAmount";
				break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return( updateColumns );
		}

		/// <summary>
		/// With no base clause the key condition is returned alone. Otherwise both are wrapped and
		/// joined, so a base "A" becomes "(A) AND (lITRecId = ?WhlITRecId AND ...)".
		/// </summary>
		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			string primaryWhere = "lITRecId = ?WhlITRecId AND nLineNumAc = ?WhnLineNumAc AND nLineNumPj = ?WhnLineNumPj";
			if( whereClause == null || whereClause.Length == 0 )
			{
				whereClause = primaryWhere;
			}
			else
			{
				whereClause = string.Format( "({0}) AND ({1})", whereClause, primaryWhere );
			}
			return( whereClause );
		}

		/// <summary>
		/// The new modifier hides the base class's Instance member. The object is built on the
		/// first read, and that same object is returned afterwards.
		/// </summary>
		public static new ITLULiPDLO Instance
		{
			get { 
				if( s_DLO == null ) 
				{ 
					s_DLO = new ITLULiPDLO(); 
				} 

				return( s_DLO );			
			} // get
		}

	}
}
