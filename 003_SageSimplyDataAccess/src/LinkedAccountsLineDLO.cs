#region Namespaces

using System;
using System.Data;
using System.Text;
using System.Data.Odbc;
using System.Diagnostics;

using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


#endregion

namespace Sage.Simply.DataAccess
{
    /// <summary>
	/// LinkedAccountsLineDLO class provides database interactions for
	/// the LinkedAccountsLineDHO object.
	/// </summary>
	public class LinkedAccountsLineDLO : SimplyDLO
	{
		#region Member variables

		/// <summary>
		/// Holds the single instance handed out by Instance; it stays null until first use.
		/// </summary>
		private static LinkedAccountsLineDLO s_DLO = null;

		#endregion

        #region Constructors

		/// <summary>
		/// Hide default constructor
		/// </summary>
		protected LinkedAccountsLineDLO()
		{
		}

		#endregion

                #region Object properties

        /// <summary>
        /// This boolean value determines whether a record for this type of entity contains
        /// common fields that track information about the last time the record was modfied.
        /// </summary>
        public override bool HasAuditStamp
		{
			// Returning true makes the base class treat the four revision columns as part of each
			// record, which the insert, update and concurrency code here relies on.
			get { return true; }
		}

		/// <summary>
		/// Provides the database table name.
		/// </summary>
		/// <valuevar name="Table name"/>
		public override string TableName
		{
			get { return "tLinkAct"; }
		}

		/// <summary>
		/// Provides the names of the database primary key columns.
		/// The names are delimited by a comma and a space.
		/// </summary>
		/// <valuevar name="Primary key column names"/>
		public override string PrimaryKeyColumnNames
		{
			// This order, company id then line number, is the same order used by GetKeyFromReader
			// and LookupKeyColumnNames.
			get { return "lCompId, nLineNum"; }
		}

		/// <summary>
		/// Provides the names of the database columns that contain the revision stamps
		/// used to check if a row has changed between a read/update cycle.
		/// The names are delimited by a comma and a space.
		/// </summary>
		public override string RevisionColumnNames
		{
			// These are the four stamp columns compared in GetWhereClause to detect a change
			// between read and update.
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		#endregion

		#region Memory management

		/// <summary>
		/// Creates a new data handling object of the supported type.
		/// </summary>
		/// <returns>A LinkedAccountsLineDHO object</returns>
		public override EntityDHO CreateDHO()
		{
			return new LinkedAccountsLineDHO();
		}

		/// <summary>
		/// Fetches a key from the reader.
		/// </summary>
		/// <param name="reader">An open data reader advanced to a row</param>
		/// <returns>A KeyInfo object with values read from the data reader.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Key columns are read from positions 0 and 1, so any query whose reader is passed
			// here must select lCompId first and nLineNum second. A NULL in either column becomes
			// 0.
			int nCompID = GetInt32(reader, 0, 0);
			short nLineNum = GetInt16(reader, 1, 0);
			return new KeyInfo<KeyInfoWrapper.LinkActKey>(new KeyInfoWrapper.LinkActKey(nCompID, nLineNum));
		}

		#endregion

		#region General queries

		/// <summary>
		/// This method converts a value from LinkedAccountsLineProperty enum to its
		/// equivalent database column name.
		/// </summary>
		/// <param name="value">A LinkedAccountsLineProperty enum value.</param>
		/// <returns>A string containing the database column name equivalent.</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string sColumnName = null;

			// An unmapped enum value falls through the switch and returns null, so callers get no
			// column name instead of an error.
			LinkedAccountsLineProperty nethodProperty = (LinkedAccountsLineProperty)value;

			switch (nethodProperty)
			{
				case LinkedAccountsLineProperty.CompId:
					sColumnName = "lCompId";
					break;
				case LinkedAccountsLineProperty.LineNum:
					sColumnName = "nLineNum";
					break;
				case LinkedAccountsLineProperty.AcNcashV:
					sColumnName = "lAcNcashV";
					break;
				case LinkedAccountsLineProperty.AcNcashC:
					sColumnName = "lAcNcashC";
					break;
				case LinkedAccountsLineProperty.AcNcashE:
					sColumnName = "lAcNcashE";
					break;
				case LinkedAccountsLineProperty.AcNaccRec:
					sColumnName = "lAcNaccRec";
					break;
				case LinkedAccountsLineProperty.AcNaccPay:
					sColumnName = "lAcNaccPay";
					break;
				case LinkedAccountsLineProperty.AcNholOwe:
					sColumnName = "lAcNholOwe";
					break;
				case LinkedAccountsLineProperty.AcNqTipPy:
					sColumnName = "lAcNqTipPy";
					break;
				case LinkedAccountsLineProperty.AcNretErn:
					sColumnName = "lAcNretErn";
					break;
				case LinkedAccountsLineProperty.AcNcurErn:
					sColumnName = "lAcNcurErn";
					break;
				case LinkedAccountsLineProperty.AcNFrRev:
					sColumnName = "lAcNFrRev";
					break;
				case LinkedAccountsLineProperty.AcNsalDis:
					sColumnName = "lAcNsalDis";
					break;
				case LinkedAccountsLineProperty.AcNFrExp:
					sColumnName = "lAcNFrExp";
					break;
				case LinkedAccountsLineProperty.AcNuicExp:
					sColumnName = "lAcNuicExp";
					break;
				case LinkedAccountsLineProperty.AcNcppExp:
					sColumnName = "lAcNcppExp";
					break;
				case LinkedAccountsLineProperty.AcNqppExp:
					sColumnName = "lAcNqppExp";
					break;
				case LinkedAccountsLineProperty.AcNwcbExp:
					sColumnName = "lAcNwcbExp";
					break;
				case LinkedAccountsLineProperty.AcNqHipEx:
					sColumnName = "lAcNqHipEx";
					break;
				case LinkedAccountsLineProperty.AcNehtExp:
					sColumnName = "lAcNehtExp";
					break;
				case LinkedAccountsLineProperty.AcNadcExp:
					sColumnName = "lAcNadcExp";
					break;
				case LinkedAccountsLineProperty.AcNpurDis:
					sColumnName = "lAcNpurDis";
					break;
				case LinkedAccountsLineProperty.AcNinvAdj:
					sColumnName = "lAcNinvAdj";
					break;
				case LinkedAccountsLineProperty.AcNTkDuty:
					sColumnName = "lAcNTkDuty";
					break;
				case LinkedAccountsLineProperty.AcNActCon:
					sColumnName = "lAcNActCon";
					break;
				case LinkedAccountsLineProperty.AcNinTran:
					sColumnName = "lAcNinTran";
					break;
				case LinkedAccountsLineProperty.AcNPrePyC:
					// The three prepayment columns use a t prefix in the table, unlike the other
					// account columns.
					sColumnName = "tAcNPrePyC";
					break;
				case LinkedAccountsLineProperty.AcNPrePay:
					sColumnName = "tAcNPrePay";
					break;
				case LinkedAccountsLineProperty.AcNPrePyP:
					sColumnName = "tAcNPrePyP";
					break;
				case LinkedAccountsLineProperty.AcNUExpAP:
					sColumnName = "lAcNUExpAP";
					break;
				case LinkedAccountsLineProperty.AcNUExpBP:
					sColumnName = "lAcNUExpBP";
					break;
				case LinkedAccountsLineProperty.AcNUExpCP:
					sColumnName = "lAcNUExpCP";
					break;
				case LinkedAccountsLineProperty.AcNUExpDP:
					sColumnName = "lAcNUExpDP";
					break;
				case LinkedAccountsLineProperty.AcNUExpEP:
					sColumnName = "lAcNUExpEP";
					break;
				case LinkedAccountsLineProperty.AcNUExpAE:
					sColumnName = "lAcNUExpAE";
					break;
				case LinkedAccountsLineProperty.AcNUExpBE:
					sColumnName = "lAcNUExpBE";
					break;
				case LinkedAccountsLineProperty.AcNUExpCE:
					sColumnName = "lAcNUExpCE";
					break;
				case LinkedAccountsLineProperty.AcNUExpDE:
					sColumnName = "lAcNUExpDE";
					break;
				case LinkedAccountsLineProperty.AcNUExpEE:
					sColumnName = "lAcNUExpEE";
					break;
				case LinkedAccountsLineProperty.AcNRQPay:
					sColumnName = "lAcNRQPay";
					break;
				case LinkedAccountsLineProperty.AcNRQBank:
					sColumnName = "lAcNRQBank";
					break;
				case LinkedAccountsLineProperty.AcNQpipEx:
					sColumnName = "lAcNQpipEx";
					break;
				case LinkedAccountsLineProperty.AuditStamp_Date:
					sColumnName = "dtASDate";
					break;
				case LinkedAccountsLineProperty.AuditStamp_Time:
					sColumnName = "tmASTime";
					break;
				case LinkedAccountsLineProperty.AuditStamp_UserId:
					sColumnName = "sASUserId";
					break;
				case LinkedAccountsLineProperty.AuditStamp_OrgId:
					sColumnName = "sASOrgId";
					break;
			}

			return sColumnName;
		}

		#endregion

		#region General commands

		/// <summary>
		/// This method adds a parameter value to a DB command. This method is called from
		/// BuildSelectWhereCommand and BuildPagedSelectWhereCommand.
		/// </summary>
		/// <param name="command">The command that needs this parameter.</param>
		/// <param name="parameterName">The name of the parameter.</param>
		/// <param name="sortOrder">A PropertySortOrder object that contains the property tag
		/// and a Boolean value that indicates whether the list should be sorted in ascending
		/// or descending order. Item values are used for adding parameters.</param>
		/// <param name="dho">The DHO containing item values that may be used for adding parameters.</param>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			LinkedAccountsLineDHO typedDHO = (LinkedAccountsLineDHO)dho;
			IDbDataParameter param = command.CreateParameter();

            LinkedAccountsLineProperty nethodProperty = (LinkedAccountsLineProperty)sortOrder.Property;

			switch (nethodProperty)
			{
				case LinkedAccountsLineProperty.CompId:
					// The DbType set in each case should match the column type; the line number is
					// Int16 while the account fields are Int32.
					param.Value = typedDHO.CompId;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.LineNum:
					param.Value = typedDHO.LineNum;
					param.DbType = DbType.Int16;
					break;
				case LinkedAccountsLineProperty.AcNcashV:
					param.Value = typedDHO.AcNcashV;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNcashC:
					param.Value = typedDHO.AcNcashC;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNcashE:
					param.Value = typedDHO.AcNcashE;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNaccRec:
					param.Value = typedDHO.AcNaccRec;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNaccPay:
					param.Value = typedDHO.AcNaccPay;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNholOwe:
					param.Value = typedDHO.AcNholOwe;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNqTipPy:
					param.Value = typedDHO.AcNqTipPy;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNretErn:
					param.Value = typedDHO.AcNretErn;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNcurErn:
					param.Value = typedDHO.AcNcurErn;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNFrRev:
					param.Value = typedDHO.AcNFrRev;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNsalDis:
					param.Value = typedDHO.AcNsalDis;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNFrExp:
					param.Value = typedDHO.AcNFrExp;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNuicExp:
					param.Value = typedDHO.AcNuicExp;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNcppExp:
					param.Value = typedDHO.AcNcppExp;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNqppExp:
					param.Value = typedDHO.AcNqppExp;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNwcbExp:
					param.Value = typedDHO.AcNwcbExp;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNqHipEx:
					param.Value = typedDHO.AcNqHipEx;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNehtExp:
					param.Value = typedDHO.AcNehtExp;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNadcExp:
					param.Value = typedDHO.AcNadcExp;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNpurDis:
					param.Value = typedDHO.AcNpurDis;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNinvAdj:
					param.Value = typedDHO.AcNinvAdj;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNTkDuty:
					param.Value = typedDHO.AcNTkDuty;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNActCon:
					param.Value = typedDHO.AcNActCon;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNinTran:
					param.Value = typedDHO.AcNinTran;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNPrePyC:
					param.Value = typedDHO.AcNPrePyC;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNPrePay:
					param.Value = typedDHO.AcNPrePay;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNPrePyP:
					param.Value = typedDHO.AcNPrePyP;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpAP:
					param.Value = typedDHO.AcNUExpAP;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpBP:
					param.Value = typedDHO.AcNUExpBP;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpCP:
					param.Value = typedDHO.AcNUExpCP;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpDP:
					param.Value = typedDHO.AcNUExpDP;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpEP:
					param.Value = typedDHO.AcNUExpEP;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpAE:
					param.Value = typedDHO.AcNUExpAE;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpBE:
					param.Value = typedDHO.AcNUExpBE;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpCE:
					param.Value = typedDHO.AcNUExpCE;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpDE:
					param.Value = typedDHO.AcNUExpDE;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNUExpEE:
					param.Value = typedDHO.AcNUExpEE;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNRQPay:
					param.Value = typedDHO.AcNRQPay;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNRQBank:
					param.Value = typedDHO.AcNRQBank;
					param.DbType = DbType.Int32;
					break;
				case LinkedAccountsLineProperty.AcNQpipEx:
					param.Value = typedDHO.AcNQpipEx;
					param.DbType = DbType.Int32;
					break;
                case LinkedAccountsLineProperty.AuditStamp_Date:
                    // Date and time are separate DateTime values matching the dtASDate and
                    // tmASTime columns.
                    param.Value = typedDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
                    break;
                case LinkedAccountsLineProperty.AuditStamp_Time:
                    param.Value = typedDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
                    break;
                case LinkedAccountsLineProperty.AuditStamp_UserId:
					param.Value = typedDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					// Size is taken from the current value's length, so the parameter fits that
					// string exactly. A null UserId here throws when its length is read.
					param.Size = typedDHO.AuditStamp.UserId.Length;
                    break;
                case LinkedAccountsLineProperty.AuditStamp_OrgId:
					param.Value = typedDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = typedDHO.AuditStamp.OrgId.Length;
                    break;
				default:
					// Every property needs its own case; a property added to the enum without a
					// case here fails at run time with this exception.
					throw new InvalidCastException("Unknown property given.");
			}

			param.ParameterName = parameterName;
			command.Parameters.Add(param);

			return param;
		}

		#endregion

		#region Read methods

		/// <summary>
		/// This method converts a KeyInfo object into database column name strings and
		/// returns them as an array.
		/// </summary>
		/// <param name="key">A KeyInfobase object that identifies the key.</param>
		/// <returns>An array of strings is returned, each string represents a database
		/// table name. The strings are used when building DB commands in the stored procedures.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;

			if (key is KeyInfo<KeyInfoWrapper.LinkActKey>)
			{
				// Column order matches the LinkActKey constructor, company id first and line
				// number second, as in PrimaryKeyColumnNames.
				columnNames = new string[2] { "lCompId", "nLineNum" };
			}
			else
			{
				Log.Error(LogCategory.Trace, "Bad key type given for LinkedAccountsLine");
				// Any other key type is logged and rejected rather than returning no columns,
				// which would otherwise produce a lookup with no key condition.
				throw new ArgumentException("Unknown key type", "key");
			}

			return columnNames;
		}

		/// <summary>
		/// Populates property values of the DHO based on the row of values in the provided
		/// data reader. It also updates the position of the current column being read
		/// by the data reader.
		/// </summary>
		/// <param name="groupNumber">Group identifier which indicates which property group should be read.</param>
		/// <param name="record">Data reader containing database information</param>
		/// <param name="baseDHO">DHO object in which to fill-in by the reader</param>
		/// <param name="currentColumn">Order of the column being read during examination
		/// of select columns from the reader.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
            // Call base class method to set any general properties
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			// Get actual type of DHO
			LinkedAccountsLineDHO daoObject = (LinkedAccountsLineDHO)baseDHO;
			// Update properties based on values retrieved from the data reader
			switch (groupNumber)
			{
				case 0:
					// Columns are read by position, so this order must match the column list in
					// SelectFieldsForGroup exactly, after the base class columns it has already
					// consumed through currentColumn. Adding, removing or reordering a column in
					// one place without the other shifts every later value into the wrong
					// property. A NULL column yields the given default, 0 for the account fields.
					daoObject.CompId = GetInt32(record, currentColumn++, 0);
					daoObject.LineNum = GetInt16(record, currentColumn++, 0);
					daoObject.AcNcashV = GetInt32(record, currentColumn++, 0);
					daoObject.AcNcashC = GetInt32(record, currentColumn++, 0);
					daoObject.AcNcashE = GetInt32(record, currentColumn++, 0);
					daoObject.AcNaccRec = GetInt32(record, currentColumn++, 0);
					daoObject.AcNaccPay = GetInt32(record, currentColumn++, 0);
					daoObject.AcNholOwe = GetInt32(record, currentColumn++, 0);
					daoObject.AcNqTipPy = GetInt32(record, currentColumn++, 0);
					daoObject.AcNretErn = GetInt32(record, currentColumn++, 0);
					daoObject.AcNcurErn = GetInt32(record, currentColumn++, 0);
					daoObject.AcNFrRev = GetInt32(record, currentColumn++, 0);
					daoObject.AcNsalDis = GetInt32(record, currentColumn++, 0);
					daoObject.AcNFrExp = GetInt32(record, currentColumn++, 0);
					daoObject.AcNuicExp = GetInt32(record, currentColumn++, 0);
					daoObject.AcNcppExp = GetInt32(record, currentColumn++, 0);
					daoObject.AcNqppExp = GetInt32(record, currentColumn++, 0);
					daoObject.AcNwcbExp = GetInt32(record, currentColumn++, 0);
					daoObject.AcNqHipEx = GetInt32(record, currentColumn++, 0);
					daoObject.AcNehtExp = GetInt32(record, currentColumn++, 0);
					daoObject.AcNadcExp = GetInt32(record, currentColumn++, 0);
					daoObject.AcNpurDis = GetInt32(record, currentColumn++, 0);
					daoObject.AcNinvAdj = GetInt32(record, currentColumn++, 0);
					daoObject.AcNTkDuty = GetInt32(record, currentColumn++, 0);
					daoObject.AcNActCon = GetInt32(record, currentColumn++, 0);
					daoObject.AcNinTran = GetInt32(record, currentColumn++, 0);
					daoObject.AcNPrePyC = GetInt32(record, currentColumn++, 0);
					daoObject.AcNPrePay = GetInt32(record, currentColumn++, 0);
					daoObject.AcNPrePyP = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpAP = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpBP = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpCP = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpDP = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpEP = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpAE = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpBE = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpCE = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpDE = GetInt32(record, currentColumn++, 0);
					daoObject.AcNUExpEE = GetInt32(record, currentColumn++, 0);
					daoObject.AcNRQPay = GetInt32(record, currentColumn++, 0);
					daoObject.AcNRQBank = GetInt32(record, currentColumn++, 0);
					daoObject.AcNQpipEx = GetInt32(record, currentColumn++, 0);
                    daoObject.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
					daoObject.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
					daoObject.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
					daoObject.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
					// The object has just been loaded from the database, so it is marked
					// unchanged; without this a freshly read line would look edited and could
					// trigger a needless save.
					daoObject.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Provides the names of the database columns that are to be read from the database
		/// when creating or updating an object from information in the database.
		/// </summary>
		/// <returns>A string containing a list of the database columns to select. The names are delimited by a comma and a space.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
            // Call base class to get any general columns
            string columns = base.SelectFieldsForGroup(groupNumber);
            // The base class may contribute leading columns; a separator is added only when it
            // did, so the list never begins with a comma.
            if (columns != null && columns.Length > 0) columns += ", ";

            // Depending on group number, append columns
			switch (groupNumber)
			{
				case 0:
					// The order here is the read order used in FillDHOFromReader; keep the two in
					// step. The three prepayment columns start with a t prefix rather than l, and
					// the names must be written as the table defines them.
					columns += @"lCompId, nLineNum, lAcNcashV, lAcNcashC, lAcNcashE, lAcNaccRec, lAcNaccPay, lAcNholOwe, lAcNqTipPy, lAcNretErn, lAcNcurErn, 
                        lAcNFrRev, lAcNsalDis, lAcNFrExp, lAcNuicExp, lAcNcppExp, lAcNqppExp, lAcNwcbExp, lAcNqHipEx, lAcNehtExp, lAcNadcExp, lAcNpurDis, 
                        lAcNinvAdj, lAcNTkDuty, lAcNActCon, lAcNinTran, tAcNPrePyC, tAcNPrePay, tAcNPrePyP, lAcNUExpAP, lAcNUExpBP, lAcNUExpCP, lAcNUExpDP, 
                        lAcNUExpEP, lAcNUExpAE, lAcNUExpBE, lAcNUExpCE, lAcNUExpDE, lAcNUExpEE, lAcNRQPay, lAcNRQBank, lAcNQpipEx, dtASDate, tmASTime, 
                        sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return columns;
		}

		#endregion

		#region Insert methods

		/// <summary>
		/// Provides the names of the database insert columns and their values in a string
		/// format for use in an SQL INSERT call.
		/// </summary>
		/// <param name="columnNames">String to be constructed containing insert column names</param>
		/// <param name="paramStr">String to be constructed containing insert value parameters</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
            base.GetInsertColumns(columnNames, paramStr);
            // The base class may already have written columns and parameters; both builders get a
            // separator only in that case, so the column list and the value list stay in step.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

			// Column names and the parameter list below must stay in the same order and count,
			// since INSERT pairs them by position. Each name must also match a parameter added in
			// AddInsertCommandParametersForDHO.
			columnNames.Append("lCompId, nLineNum, lAcNcashV, lAcNcashC, lAcNcashE, lAcNaccRec, lAcNaccPay, lAcNholOwe, lAcNqTipPy, lAcNretErn, lAcNcurErn, lAcNFrRev, lAcNsalDis, lAcNFrExp, lAcNuicExp, lAcNcppExp, lAcNqppExp, lAcNwcbExp, lAcNqHipEx, lAcNehtExp, lAcNadcExp, lAcNpurDis, lAcNinvAdj, lAcNTkDuty, lAcNActCon, lAcNinTran, tAcNPrePyC, tAcNPrePay, tAcNPrePyP, lAcNUExpAP, lAcNUExpBP, lAcNUExpCP, lAcNUExpDP, lAcNUExpEP, lAcNUExpAE, lAcNUExpBE, lAcNUExpCE, lAcNUExpDE, lAcNUExpEE, lAcNRQPay, lAcNRQBank, lAcNQpipEx, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lCompId, ?nLineNum, ?lAcNcashV, ?lAcNcashC, ?lAcNcashE, ?lAcNaccRec, ?lAcNaccPay, ?lAcNholOwe, ?lAcNqTipPy, ?lAcNretErn, ?lAcNcurErn, ?lAcNFrRev, ?lAcNsalDis, ?lAcNFrExp, ?lAcNuicExp, ?lAcNcppExp, ?lAcNqppExp, ?lAcNwcbExp, ?lAcNqHipEx, ?lAcNehtExp, ?lAcNadcExp, ?lAcNpurDis, ?lAcNinvAdj, ?lAcNTkDuty, ?lAcNActCon, ?lAcNinTran, ?tAcNPrePyC, ?tAcNPrePay, ?tAcNPrePyP, ?lAcNUExpAP, ?lAcNUExpBP, ?lAcNUExpCP, ?lAcNUExpDP, ?lAcNUExpEP, ?lAcNUExpAE, ?lAcNUExpBE, ?lAcNUExpCE, ?lAcNUExpDE, ?lAcNUExpEE, ?lAcNRQPay, ?lAcNRQBank, ?lAcNQpipEx, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// During a DB select or stored procedure command, this method adds all known
		/// parameters and their values to a stored procedure.
		/// </summary>
		/// <param name="baseDHO">DHO with latest values.</param>
		/// <param name="command">Current database command to be altered.</param>
		/// <param name="dbOperation">Defines if this operation is a single or chained database operation</param>
		/// <param name="isReusingCmd">True if an existing command object is being reused. False if this command will not be executed more than once.</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
            // Call base class method to set any general columns
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			// Get actual type of DHO
			LinkedAccountsLineDHO typedDHO = (LinkedAccountsLineDHO)baseDHO;

            // Setup Audit Stamp
            typedDHO.AuditStamp.PreIncrement();

			// Parameter names must match the placeholders in GetInsertColumns exactly, including
			// the ? prefix used by MySql.Data. The stamp values added last are the ones set by
			// PreIncrement above.
			AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, typedDHO.CompId);
			AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, typedDHO.LineNum);
			AddParameter(command, isReusingCmd, "?lAcNcashV", DbType.Int32, typedDHO.AcNcashV);
			AddParameter(command, isReusingCmd, "?lAcNcashC", DbType.Int32, typedDHO.AcNcashC);
			AddParameter(command, isReusingCmd, "?lAcNcashE", DbType.Int32, typedDHO.AcNcashE);
			AddParameter(command, isReusingCmd, "?lAcNaccRec", DbType.Int32, typedDHO.AcNaccRec);
			AddParameter(command, isReusingCmd, "?lAcNaccPay", DbType.Int32, typedDHO.AcNaccPay);
			AddParameter(command, isReusingCmd, "?lAcNholOwe", DbType.Int32, typedDHO.AcNholOwe);
			AddParameter(command, isReusingCmd, "?lAcNqTipPy", DbType.Int32, typedDHO.AcNqTipPy);
			AddParameter(command, isReusingCmd, "?lAcNretErn", DbType.Int32, typedDHO.AcNretErn);
			AddParameter(command, isReusingCmd, "?lAcNcurErn", DbType.Int32, typedDHO.AcNcurErn);
			AddParameter(command, isReusingCmd, "?lAcNFrRev", DbType.Int32, typedDHO.AcNFrRev);
			AddParameter(command, isReusingCmd, "?lAcNsalDis", DbType.Int32, typedDHO.AcNsalDis);
			AddParameter(command, isReusingCmd, "?lAcNFrExp", DbType.Int32, typedDHO.AcNFrExp);
			AddParameter(command, isReusingCmd, "?lAcNuicExp", DbType.Int32, typedDHO.AcNuicExp);
			AddParameter(command, isReusingCmd, "?lAcNcppExp", DbType.Int32, typedDHO.AcNcppExp);
			AddParameter(command, isReusingCmd, "?lAcNqppExp", DbType.Int32, typedDHO.AcNqppExp);
			AddParameter(command, isReusingCmd, "?lAcNwcbExp", DbType.Int32, typedDHO.AcNwcbExp);
			AddParameter(command, isReusingCmd, "?lAcNqHipEx", DbType.Int32, typedDHO.AcNqHipEx);
			AddParameter(command, isReusingCmd, "?lAcNehtExp", DbType.Int32, typedDHO.AcNehtExp);
			AddParameter(command, isReusingCmd, "?lAcNadcExp", DbType.Int32, typedDHO.AcNadcExp);
			AddParameter(command, isReusingCmd, "?lAcNpurDis", DbType.Int32, typedDHO.AcNpurDis);
			AddParameter(command, isReusingCmd, "?lAcNinvAdj", DbType.Int32, typedDHO.AcNinvAdj);
			AddParameter(command, isReusingCmd, "?lAcNTkDuty", DbType.Int32, typedDHO.AcNTkDuty);
			AddParameter(command, isReusingCmd, "?lAcNActCon", DbType.Int32, typedDHO.AcNActCon);
			AddParameter(command, isReusingCmd, "?lAcNinTran", DbType.Int32, typedDHO.AcNinTran);
			AddParameter(command, isReusingCmd, "?tAcNPrePyC", DbType.Int32, typedDHO.AcNPrePyC);
			AddParameter(command, isReusingCmd, "?tAcNPrePay", DbType.Int32, typedDHO.AcNPrePay);
			AddParameter(command, isReusingCmd, "?tAcNPrePyP", DbType.Int32, typedDHO.AcNPrePyP);
			AddParameter(command, isReusingCmd, "?lAcNUExpAP", DbType.Int32, typedDHO.AcNUExpAP);
			AddParameter(command, isReusingCmd, "?lAcNUExpBP", DbType.Int32, typedDHO.AcNUExpBP);
			AddParameter(command, isReusingCmd, "?lAcNUExpCP", DbType.Int32, typedDHO.AcNUExpCP);
			AddParameter(command, isReusingCmd, "?lAcNUExpDP", DbType.Int32, typedDHO.AcNUExpDP);
			AddParameter(command, isReusingCmd, "?lAcNUExpEP", DbType.Int32, typedDHO.AcNUExpEP);
			AddParameter(command, isReusingCmd, "?lAcNUExpAE", DbType.Int32, typedDHO.AcNUExpAE);
			AddParameter(command, isReusingCmd, "?lAcNUExpBE", DbType.Int32, typedDHO.AcNUExpBE);
			AddParameter(command, isReusingCmd, "?lAcNUExpCE", DbType.Int32, typedDHO.AcNUExpCE);
			AddParameter(command, isReusingCmd, "?lAcNUExpDE", DbType.Int32, typedDHO.AcNUExpDE);
			AddParameter(command, isReusingCmd, "?lAcNUExpEE", DbType.Int32, typedDHO.AcNUExpEE);
			AddParameter(command, isReusingCmd, "?lAcNRQPay", DbType.Int32, typedDHO.AcNRQPay);
			AddParameter(command, isReusingCmd, "?lAcNRQBank", DbType.Int32, typedDHO.AcNRQBank);
			AddParameter(command, isReusingCmd, "?lAcNQpipEx", DbType.Int32, typedDHO.AcNQpipEx);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, typedDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, typedDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, typedDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, typedDHO.AuditStamp.OrgId);
		}

		#endregion

		#region Update methods

		/// <summary>
		/// During a DB stored procedure command in the Update method, this method adds all known
		/// update parameters and their values to a stored procedure.
		/// </summary>
		/// <param name="groupNumber">The group identifier which may be used to examine a subset
		/// of properties for updating in the database.</param>
		/// <param name="baseDHO">DHO with latest values.</param>
		/// <param name="command">Current database command to be altered.</param>
		/// <param name="dbOperation">Defines if this operation is a single or chained database operation</param>
		/// <param name="isReusingCmd">True if an existing command object is being reused. False if this command will not be executed more than once.</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
            // Call base class method to set any general columns
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			// Get actual type of DHO
			LinkedAccountsLineDHO typedDHO = (LinkedAccountsLineDHO)baseDHO;

            // Setup Audit Stamp
            if (groupNumber == 0)
            {
            	// PreIncrement must run before the parameters below are added, so the SET clause
            	// writes the new stamp while PrevAuditStamp keeps the old one for the WHERE
            	// clause. Calling it more than once per save would move the previous stamp forward
            	// and make the concurrency check fail.
            	typedDHO.AuditStamp.PreIncrement();
            }

            // Add in parameters for the group
			switch (groupNumber)
			{
				case 0:
					// These names must match the placeholders produced by GetUpdateColumnsForGroup
					// for the same group.
					AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, typedDHO.CompId);
					AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, typedDHO.LineNum);
					AddParameter(command, isReusingCmd, "?lAcNcashV", DbType.Int32, typedDHO.AcNcashV);
					AddParameter(command, isReusingCmd, "?lAcNcashC", DbType.Int32, typedDHO.AcNcashC);
					AddParameter(command, isReusingCmd, "?lAcNcashE", DbType.Int32, typedDHO.AcNcashE);
					AddParameter(command, isReusingCmd, "?lAcNaccRec", DbType.Int32, typedDHO.AcNaccRec);
					AddParameter(command, isReusingCmd, "?lAcNaccPay", DbType.Int32, typedDHO.AcNaccPay);
					AddParameter(command, isReusingCmd, "?lAcNholOwe", DbType.Int32, typedDHO.AcNholOwe);
					AddParameter(command, isReusingCmd, "?lAcNqTipPy", DbType.Int32, typedDHO.AcNqTipPy);
					AddParameter(command, isReusingCmd, "?lAcNretErn", DbType.Int32, typedDHO.AcNretErn);
					AddParameter(command, isReusingCmd, "?lAcNcurErn", DbType.Int32, typedDHO.AcNcurErn);
					AddParameter(command, isReusingCmd, "?lAcNFrRev", DbType.Int32, typedDHO.AcNFrRev);
					AddParameter(command, isReusingCmd, "?lAcNsalDis", DbType.Int32, typedDHO.AcNsalDis);
					AddParameter(command, isReusingCmd, "?lAcNFrExp", DbType.Int32, typedDHO.AcNFrExp);
					AddParameter(command, isReusingCmd, "?lAcNuicExp", DbType.Int32, typedDHO.AcNuicExp);
					AddParameter(command, isReusingCmd, "?lAcNcppExp", DbType.Int32, typedDHO.AcNcppExp);
					AddParameter(command, isReusingCmd, "?lAcNqppExp", DbType.Int32, typedDHO.AcNqppExp);
					AddParameter(command, isReusingCmd, "?lAcNwcbExp", DbType.Int32, typedDHO.AcNwcbExp);
					AddParameter(command, isReusingCmd, "?lAcNqHipEx", DbType.Int32, typedDHO.AcNqHipEx);
					AddParameter(command, isReusingCmd, "?lAcNehtExp", DbType.Int32, typedDHO.AcNehtExp);
					AddParameter(command, isReusingCmd, "?lAcNadcExp", DbType.Int32, typedDHO.AcNadcExp);
					AddParameter(command, isReusingCmd, "?lAcNpurDis", DbType.Int32, typedDHO.AcNpurDis);
					AddParameter(command, isReusingCmd, "?lAcNinvAdj", DbType.Int32, typedDHO.AcNinvAdj);
					AddParameter(command, isReusingCmd, "?lAcNTkDuty", DbType.Int32, typedDHO.AcNTkDuty);
					AddParameter(command, isReusingCmd, "?lAcNActCon", DbType.Int32, typedDHO.AcNActCon);
					AddParameter(command, isReusingCmd, "?lAcNinTran", DbType.Int32, typedDHO.AcNinTran);
					AddParameter(command, isReusingCmd, "?tAcNPrePyC", DbType.Int32, typedDHO.AcNPrePyC);
					AddParameter(command, isReusingCmd, "?tAcNPrePay", DbType.Int32, typedDHO.AcNPrePay);
					AddParameter(command, isReusingCmd, "?tAcNPrePyP", DbType.Int32, typedDHO.AcNPrePyP);
					AddParameter(command, isReusingCmd, "?lAcNUExpAP", DbType.Int32, typedDHO.AcNUExpAP);
					AddParameter(command, isReusingCmd, "?lAcNUExpBP", DbType.Int32, typedDHO.AcNUExpBP);
					AddParameter(command, isReusingCmd, "?lAcNUExpCP", DbType.Int32, typedDHO.AcNUExpCP);
					AddParameter(command, isReusingCmd, "?lAcNUExpDP", DbType.Int32, typedDHO.AcNUExpDP);
					AddParameter(command, isReusingCmd, "?lAcNUExpEP", DbType.Int32, typedDHO.AcNUExpEP);
					AddParameter(command, isReusingCmd, "?lAcNUExpAE", DbType.Int32, typedDHO.AcNUExpAE);
					AddParameter(command, isReusingCmd, "?lAcNUExpBE", DbType.Int32, typedDHO.AcNUExpBE);
					AddParameter(command, isReusingCmd, "?lAcNUExpCE", DbType.Int32, typedDHO.AcNUExpCE);
					AddParameter(command, isReusingCmd, "?lAcNUExpDE", DbType.Int32, typedDHO.AcNUExpDE);
					AddParameter(command, isReusingCmd, "?lAcNUExpEE", DbType.Int32, typedDHO.AcNUExpEE);
					AddParameter(command, isReusingCmd, "?lAcNRQPay", DbType.Int32, typedDHO.AcNRQPay);
					AddParameter(command, isReusingCmd, "?lAcNRQBank", DbType.Int32, typedDHO.AcNRQBank);
					AddParameter(command, isReusingCmd, "?lAcNQpipEx", DbType.Int32, typedDHO.AcNQpipEx);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, typedDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, typedDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, typedDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, typedDHO.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

        }

		/// <summary>
		/// During a DB stored procedure command in the Update method, this method adds all known
		/// where parameters and their values to a stored procedure.
		/// </summary>
		/// <param name="groupNumber">The group identifier which may be used to examine a subset
		/// of properties for updating in the database.</param>
		/// <param name="baseDHO">DHO with latest values.</param>
		/// <param name="command">Current database command to be altered.</param>
		/// <param name="dbOperation">Defines if this operation is a single or chained database operation</param>
		/// <param name="isReusingCmd">True if an existing command object is being reused. False if this command will not be executed more than once.</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
            // Call base class method to set any general columns
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			// Get actual type of DHO
			LinkedAccountsLineDHO typedDHO = (LinkedAccountsLineDHO)baseDHO;

                // The ?Wh prefix keeps these names apart from the SET parameters of the same
                // columns, so the WHERE clause can bind its own values.
                AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, typedDHO.CompId);
                AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, typedDHO.LineNum);
                // The WHERE values come from PrevAuditStamp, not the current stamp, because
                // PreIncrement has already replaced the current stamp with the new values being
                // written. Comparing against the current stamp would look for a row that does not
                // exist yet.
                AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, typedDHO.AuditStamp.PrevAuditStamp.Date);
                AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, typedDHO.AuditStamp.PrevAuditStamp.Time);
                AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, typedDHO.AuditStamp.PrevAuditStamp.UserId);
                AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, typedDHO.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// This method construct the update string that will use in update stored procedure
		/// to update rows into database.
		/// </summary>
		/// <param name="groupNumber">The group identifier which may be used to examine a subset
		/// of properties for updating in the database.</param>
		/// <returns>An string containing the columns and new values used in an UPDATE statement.</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
            // Call base class to get any general columns
            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            // A separator is added only when the base class returned columns, so the SET list
            // never starts with a comma.
            if (columns != null && columns.Length > 0) columns += ", ";

			switch (groupNumber)
			{
				case 0:
					// The key columns are also set here, to the current key values; the row is
					// still located by the separate ?Wh parameters, which hold the key used in the
					// WHERE clause.
					columns += @"lCompId = ?lCompId, nLineNum = ?nLineNum, lAcNcashV = ?lAcNcashV, lAcNcashC = ?lAcNcashC, lAcNcashE = ?lAcNcashE, lAcNaccRec = ?lAcNaccRec, lAcNaccPay = ?lAcNaccPay, lAcNholOwe = ?lAcNholOwe, lAcNqTipPy = ?lAcNqTipPy, lAcNretErn = ?lAcNretErn, lAcNcurErn = ?lAcNcurErn, lAcNFrRev = ?lAcNFrRev, lAcNsalDis = ?lAcNsalDis, lAcNFrExp = ?lAcNFrExp, lAcNuicExp = ?lAcNuicExp, lAcNcppExp = ?lAcNcppExp, lAcNqppExp = ?lAcNqppExp, lAcNwcbExp = ?lAcNwcbExp, lAcNqHipEx = ?lAcNqHipEx, lAcNehtExp = ?lAcNehtExp, lAcNadcExp = ?lAcNadcExp, lAcNpurDis = ?lAcNpurDis, lAcNinvAdj = ?lAcNinvAdj, lAcNTkDuty = ?lAcNTkDuty, lAcNActCon = ?lAcNActCon, lAcNinTran = ?lAcNinTran, tAcNPrePyC = ?tAcNPrePyC, tAcNPrePay = ?tAcNPrePay, tAcNPrePyP = ?tAcNPrePyP, lAcNUExpAP = ?lAcNUExpAP, lAcNUExpBP = ?lAcNUExpBP, lAcNUExpCP = ?lAcNUExpCP, lAcNUExpDP = ?lAcNUExpDP, lAcNUExpEP = ?lAcNUExpEP, lAcNUExpAE = ?lAcNUExpAE, lAcNUExpBE = ?lAcNUExpBE, lAcNUExpCE = ?lAcNUExpCE, lAcNUExpDE = ?lAcNUExpDE, lAcNUExpEE = ?lAcNUExpEE, lAcNRQPay = ?lAcNRQPay, lAcNRQBank = ?lAcNRQBank, lAcNQpipEx = ?lAcNQpipEx, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return columns;
		}

		/// <summary>
        /// This method constructs the WHERE clause portion of an UPDATE SQL Command.
		/// </summary>
        /// <returns>An string containing the WHERE clause of an update
        /// statement.</returns>
		protected override string GetWhereClause()
		{
            string extensionClause = base.GetWhereClause();
            // A row matches only if its key equals the key read earlier and its stored audit stamp
            // still equals the stamp captured before this edit; if another writer changed the row
            // in between, no row matches and the update affects nothing. Date is compared by whole
            // days and time by whole seconds with TIMESTAMPDIFF, so fractional parts left over
            // from a round trip do not cause a false mismatch. A NULL in any stamp column in the
            // row counts as a match, so rows never stamped can still be updated.
            string concurrencyClause = @"lCompId = ?WhlCompId AND nLineNum = ?WhnLineNum AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // The base clause, when present, is wrapped in parentheses and joined with AND so that
            // any OR inside it cannot loosen the key and stamp checks, and the reverse.
            if (extensionClause == null || extensionClause.Length == 0) extensionClause = concurrencyClause;
            else extensionClause = String.Format("({0}) AND ({1})", extensionClause, concurrencyClause);

			return extensionClause;
		}

		#endregion

		#region Properties

		/// <summary>
		/// This property provides singleton access to the one instance of this
		/// DLO class that exists.
		/// </summary>
        public static LinkedAccountsLineDLO Instance
        {
            // The instance is created lazily on first access with no locking, so two threads
            // arriving together can each create one; the class holds no other state, so either
            // instance behaves the same.
            get { return s_DLO ?? (s_DLO = new LinkedAccountsLineDLO()); }
        }

		#endregion
	}
}
