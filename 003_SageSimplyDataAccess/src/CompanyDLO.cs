using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Provides DLO mapping services between the data layer and the business layer for Company.
	/// </summary>
	/// <remarks>
	/// NOTES: This class is a Singleton.  It should only be accessed by external code via
	/// the Instance property (unless, of course, you wish to create this class explicitly
	/// without using the Singleton pattern).
	/// </remarks>
	public class CompanyDLO : SimplyDLO
	{
		/// <summary>The column groups: only Default (all fields).</summary>
		private enum DbLoadGrouping
		{
			Default = 0
		}

		/// <summary>
		/// Holds the single shared instance that the Instance property creates on first use.
		/// </summary>
		private static CompanyDLO s_DLO;

		/// <summary>
		/// Saves the contents of a data holding object to the database and optionally encrypts parts of the DHO first.
		/// (on a save everything is encrypted and on a load everything is decrypted -- this way BL
		/// objects are able to remain stateless in terms of encryption).
		/// </summary>
		/// <param name="groupNumber">The column group we are to save</param>
		/// <param name="dho">Data representation object</param>
		/// <param name="dbOperation">Database master transaction used to ensure atomicity</param>
		protected override void SaveInternal( int groupNumber, EntityDHO dho, DbOperationContext dbOperation )
		{
			CompanyDHO companyDHO = dho as CompanyDHO;
			string originalMerchantKey = "";
			if (companyDHO != null)
			{
				// Save off the original, just in case something goes wrong.
				originalMerchantKey = companyDHO.MerchantKey;

				// The key is encrypted before the base save builds its parameters, so the
				// ciphertext is what reaches sMerchKey in both the insert and the update paths.
				string encryptedMerchantKey = Encrypt(companyDHO.MerchantKey);
				companyDHO.MerchantKey = encryptedMerchantKey;
			}
			try
			{
				base.SaveInternal(groupNumber, dho, dbOperation);
			}
			finally
			{
				// restore OG version in case they load it again
				if (companyDHO != null)
				{
					// The plaintext is put back after the save, so the caller's DHO keeps the readable
					// key, as it would after a load.
					companyDHO.MerchantKey = originalMerchantKey;
				}
			}
		}

		/// <summary>
		/// Loads the contents of a database into a data holding object and optionally decrypts parts of the
		/// data before returning.  
		/// (on a save everything is encrypted and on a load everything is decrypted -- this way BL
		/// objects are able to remain stateless in terms of encryption).
		/// </summary>
		/// <param name="dho">Data representation object to save to</param>
		/// <param name="keyInfo">The info about the parent key of the objects being loaded.</param>
		/// <param name="dbOperation">Database operation thats being performed</param>
		/// <returns>True on success, false on failure.</returns>
		protected override bool LoadInternal(out EntityDHO dho, KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			bool success = base.LoadInternal(out dho, keyInfo, dbOperation);
			CompanyDHO companyDHO = dho as CompanyDHO;
			if( companyDHO != null )
			{
				// The key is decrypted whenever the base returned a CompanyDHO, whatever the
				// success flag says, so a DHO coming out of this call always holds the plaintext
				// form.
				string decryptedMerchantKey = Decrypt(companyDHO.MerchantKey);
				companyDHO.MerchantKey = decryptedMerchantKey;
			}
			return success;
		}

		/// <summary>
		/// Loads the contents of a database into a data holding object and optionally decrypts parts of the data before returning.  
		/// (on a save everything is encrypted and on a load everything is decrypted -- this way BL objects are able to remain stateless 
		/// in terms of encryption).
		/// </summary>
		/// <param name="keyInfo">The info about the parent key of the objects being loaded.</param>
		/// <param name="dbOperation">Database operation thats being performed</param>
		/// <returns>The fully-populated dho of entity data.</returns>
		protected override EntityDHO LoadInternal(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			EntityDHO dho = base.LoadInternal(keyInfo, dbOperation);

			CompanyDHO companyDHO = dho as CompanyDHO;
			if (companyDHO != null)
			{
				string decryptedMerchantKey = Decrypt(companyDHO.MerchantKey);
				companyDHO.MerchantKey = decryptedMerchantKey;
			}
			// This returns the "as" cast, so the result is null if the base load produced a DHO
			// that is not a CompanyDHO.
			return companyDHO;
		}

		/// <summary>
		/// This wraps the ref-based PasswordUtil call. The result starts as string.Empty and holds
		/// whatever PasswordUtil writes into it.
		/// </summary>
		private string Decrypt(string merchantKey)
		{
			string unencryptedKey = string.Empty;
			string encryptedKey = merchantKey;

			PasswordUtil.Decrypt(ref encryptedKey, ref unencryptedKey);
			return unencryptedKey;
		}

		/// <summary>
		/// This is the counterpart of Decrypt, and the same ref pattern applies to its output.
		/// </summary>
		private string Encrypt(string merchantKey)
		{
			string encryptedKey = string.Empty;
			string unencryptedKey = merchantKey;
			PasswordUtil.Encrypt(ref unencryptedKey, ref encryptedKey);
			return encryptedKey;
		}

		/// <summary>
		/// Protected constructor for preventing direct instantiation (outside of Singleton).
		/// </summary>
		protected CompanyDLO()
			: base()
		{
		}	

		#region Properties

		/// <summary>
		/// Gets a flag indicating if this DLO supports data stamps.
		/// </summary>
		public override bool HasAuditStamp { get { return true; } }
		
		/// <summary>
		/// Gets the name of this entities database table
		/// </summary>
		public override string TableName { get { return "tCompany"; } }

		/// <summary>
		/// Gets the list of columns in the PK.
		/// </summary>
		/// Each column is expected to be a separate field in the corresponding KeyInfo class.
		public override string PrimaryKeyColumnNames { get { return "lId"; } }

		/// <summary>
		/// Gets the list of columns that can be used to track if a record has been updated.
		/// </summary>
		/// For ASE a good candidate for this is the audit date and time.
		public override string RevisionColumnNames { get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; } }
		#endregion

		/// <summary>
		/// Created a new DHO of the correct class type.
		/// </summary>
		/// <returns>The new object.</returns>
		public override EntityDHO CreateDHO()
		{
			// The base class relies on this to get a DHO that FillDHOFromReader can cast to
			// CompanyDHO.
			return new CompanyDHO();
		}

		/// <summary>
		/// Fills and returns a new KeyInfo from the given record by assuming that the key columns 
		/// are the first N columns in the record, where N = KeyInfo.ColumnCount.  For
		/// reasons of efficiency, we need to know the number of columns in the KeyInfo.  By having this 
		/// knowledge, we can simply assume that the key columns are at the beginning of the record.
		/// </summary>
		/// <param name="reader">Record with a record pointer already advanced to the next position</param>
		/// <returns>A new KeyInfo fully populated from the given record with the given columns for its key</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// The key is read from column 0, so the record must begin with lId. A NULL there
			// yields key 0.
			int id = EntityDLO.GetInt32( reader, 0, 0 );
			return new KeyInfo<int>( id );
		}

		/// <summary>
		/// Returns the database column name given the set of database columns and an enum.  The enum is assumed 
		/// to be of the enum type associated with an object who's data layer this is.  For example, for this
		/// business layer, it would be of type CompanyProperty since this is the OBJECT dho used for
		/// fetches.
		/// </summary>
		/// <param name="value">A property enum for getting this dho's column name.</param>
		/// <returns>The string containing the name of the column as it appears in the database, or null if the property is unknown.</returns>
		protected override string ColumnNameFromEnum( Enum value )
		{
			string columnName = null;

			// The enum passed in is expected to be a CompanyProperty. Unmapped values fall through
			// and return null.
			CompanyProperty specializedEnum = (CompanyProperty)((object)value);
			switch( specializedEnum )
			{
				case CompanyProperty.DateModified: columnName = "dtASDate"; break;
				case CompanyProperty.TimeModified: columnName = "tmASTime"; break;
				case CompanyProperty.ModifiedBy: columnName = "sASUserId"; break;
				case CompanyProperty.OrgID: columnName = "sASOrgId"; break;
				case CompanyProperty.BusType: columnName = "szBusType"; break;
				case CompanyProperty.BusTypeF: columnName = "szBusTypeF"; break;
				case CompanyProperty.CashDate: columnName = "dtCashDate"; break;
				case CompanyProperty.Conversion: columnName = "dtCDate"; break;
				case CompanyProperty.ConversionLY: columnName = "dtCDateLY"; break;
				case CompanyProperty.City: columnName = "sCity"; break;
				case CompanyProperty.CmpCatType: columnName = "nCmpCat"; break;
				case CompanyProperty.CmpLogo: columnName = "szCmpLogo"; break;
				case CompanyProperty.CompanyName: columnName = "sCompName"; break;
				case CompanyProperty.CmpType: columnName = "nCompType"; break;
				case CompanyProperty.Country: columnName = "sCountry"; break;
				case CompanyProperty.ActualCountry: columnName = "nCountry"; break;
				case CompanyProperty.EarlyCash: columnName = "dtErlyCash"; break;
				case CompanyProperty.Fax: columnName = "sFax"; break;
				case CompanyProperty.FiscalEnd: columnName = "dtFDate"; break;
				case CompanyProperty.FiscalEndLY: columnName = "dtFDateLY"; break;
				case CompanyProperty.FedId: columnName = "sFedId"; break;
				case CompanyProperty.DataPath: columnName = "szFileName"; break;
				case CompanyProperty.CmpID: columnName = "lId"; break;
				case CompanyProperty.IEType: columnName = "nIEType"; break;
				case CompanyProperty.ITLstClr: columnName = "dtITLstClr"; break;
				case CompanyProperty.LULstClr: columnName = "dtLULstClr"; break;
				case CompanyProperty.MRQID: columnName = "szMRQID"; break;
				case CompanyProperty.Phone1: columnName = "sPhone1"; break;
				case CompanyProperty.Phone2: columnName = "sPhone2"; break;
				case CompanyProperty.PostalZip: columnName = "sPostZip"; break;
				case CompanyProperty.ProvNum: columnName = "nProvNum"; break;
				case CompanyProperty.ProvState: columnName = "sProvStat"; break;
				case CompanyProperty.ReadyCEN: columnName = "bReadyCEN"; break;
				case CompanyProperty.ReadyGEN: columnName = "bReadyGEN"; break;
				case CompanyProperty.ReadyINV: columnName = "bReadyINV"; break;
				// ReadyIRL maps to the bReadyJEN column, and to the DHO's ReadyJEN property in
				// AppendValueParameter and FillDHOFromReader.
				case CompanyProperty.ReadyIRL: columnName = "bReadyJEN"; break;
				case CompanyProperty.ReadyMEN: columnName = "bReadyMEN"; break;
				case CompanyProperty.ReadyVEN: columnName = "bReadyVEN"; break;
				case CompanyProperty.SBusNum: columnName = "sSBusNum"; break;
				case CompanyProperty.FiscalStart: columnName = "dtSDate"; break;
				case CompanyProperty.FiscalStartLY: columnName = "dtSDateLY"; break;
				case CompanyProperty.StatId: columnName = "sStatId"; break;
				case CompanyProperty.Street1: columnName = "sStreet1"; break;
				case CompanyProperty.Street2: columnName = "sStreet2"; break;
				case CompanyProperty.UseClicR: columnName = "bUseClicR"; break;
				case CompanyProperty.SetupFlag: columnName = "nSetupFlag"; break;
				case CompanyProperty.MerchantId: columnName = "sMerchId"; break;
				case CompanyProperty.MerchantKey: columnName = "sMerchKey"; break;
			}
			// This is null for any property not listed above. Callers must treat null as "no such
			// column".
			return columnName;
		}

		/// <summary>
		/// Appends a new database sql aprameter given a parameter name, database command object, boolean 
		/// indicating if we are appending values (as in insert) or column list syntax (as in update) and the 
		/// sort order given.  The sort order is assumed to reflect a canonical sort order in its sort order 
		/// index.
		/// INNER USE ONLY:
		/// Any fields that need to be encrypted/decrypted should not be handled here, they should be handled in
		/// their respective LoadInternal and SaveInternal methods.  (A quick way to find the non-changeing values
		/// is to look for the return values of the two CreateParameter methods, one has 3 parameters passed to it.
		/// Those values are fixed, otherwise they will change form database type to database type.)
		/// </summary>
		/// <param name="command">Database Command to append</param>
		/// <param name="parameterName">Name of the parameter to apply.  This is the name the database would need for proper binding of values to the parameter.</param>
		/// <param name="sortOrder">Sort order index of the column (from get column method)</param>
		/// <param name="dho">The DHO that contains all the values</param>
		/// <returns>Newlyadded database command param</returns>
		protected override IDbDataParameter AppendValueParameter( IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho )
		{
			CompanyDHO companyDHO = (CompanyDHO)dho;
			IDbDataParameter dbParameter = command.CreateParameter();
            CompanyProperty specializedEnum = (CompanyProperty)((object)sortOrder.Property);
            switch (specializedEnum)
            {
                case CompanyProperty.DateModified:
                    // The audit fields bound here are whatever the DHO holds at call time. No
                    // PreIncrement happens in this method.
                    dbParameter.Value = companyDHO.AuditStamp.Date;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.TimeModified:
                    dbParameter.Value = companyDHO.AuditStamp.Time;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.ModifiedBy:
                    dbParameter.Value = companyDHO.AuditStamp.UserId;
                    dbParameter.DbType = DbType.String;
                    // Size comes from the current string length, so an empty string gives size 0,
                    // and a null string throws before the parameter is added.
                    dbParameter.Size = companyDHO.AuditStamp.UserId.Length;
                    break;
                case CompanyProperty.OrgID:
                    dbParameter.Value = companyDHO.AuditStamp.OrgId;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.AuditStamp.OrgId.Length;
                    break;
                case CompanyProperty.BusType:
                    dbParameter.Value = companyDHO.BusType;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.BusType.Length;
                    break;
                case CompanyProperty.BusTypeF:
                    dbParameter.Value = companyDHO.BusTypeF;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.BusTypeF.Length;
                    break;
                case CompanyProperty.CashDate:
                    dbParameter.Value = companyDHO.CashDate;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.Conversion:
                    dbParameter.Value = companyDHO.ConversionDate;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.ConversionLY:
                    dbParameter.Value = companyDHO.CDateLY;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.City:
                    dbParameter.Value = companyDHO.City;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.City.Length;
                    break;
                case CompanyProperty.CmpCatType:
                    dbParameter.Value = companyDHO.CmpCat;
                    dbParameter.DbType = DbType.Int16;
                    break;
                case CompanyProperty.CmpLogo:
                    dbParameter.Value = companyDHO.CmpLogo;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.CmpLogo.Length;
                    break;
                case CompanyProperty.CompanyName:
                    dbParameter.Value = companyDHO.CompName;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.CompName.Length;
                    break;
                case CompanyProperty.CmpType:
                    dbParameter.Value = companyDHO.CompType;
                    dbParameter.DbType = DbType.Int16;
                    break;
                case CompanyProperty.Country:
                    dbParameter.Value = companyDHO.Country;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.Country.Length;
                    break;
                case CompanyProperty.ActualCountry:
                    dbParameter.Value = companyDHO.ActualCountry;
                    dbParameter.DbType = DbType.Int16;
                    break;
                case CompanyProperty.EarlyCash:
                    dbParameter.Value = companyDHO.EarlyCash;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.Fax:
                    dbParameter.Value = companyDHO.Fax;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.Fax.Length;
                    break;
                case CompanyProperty.FiscalEnd:
                    dbParameter.Value = companyDHO.FiscalEnd;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.FiscalEndLY:
                    dbParameter.Value = companyDHO.FiscalEndLY;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.FedId:
                    dbParameter.Value = companyDHO.FedId;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.FedId.Length;
                    break;
                case CompanyProperty.DataPath:
                    dbParameter.Value = companyDHO.FileName;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.FileName.Length;
                    break;
                case CompanyProperty.CmpID:
                    dbParameter.Value = companyDHO.Id;
                    dbParameter.DbType = DbType.Int32;
                    break;
                case CompanyProperty.IEType:
                    dbParameter.Value = companyDHO.IEType;
                    dbParameter.DbType = DbType.Int16;
                    break;
                case CompanyProperty.ITLstClr:
                    dbParameter.Value = companyDHO.ITLstClr;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.LULstClr:
                    dbParameter.Value = companyDHO.LULstClr;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.MRQID:
                    dbParameter.Value = companyDHO.MRQID;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.MRQID.Length;
                    break;
                case CompanyProperty.Phone1:
                    dbParameter.Value = companyDHO.Phone1;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.Phone1.Length;
                    break;
                case CompanyProperty.Phone2:
                    dbParameter.Value = companyDHO.Phone2;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.Phone2.Length;
                    break;
                case CompanyProperty.PostalZip:
                    dbParameter.Value = companyDHO.PostalZip;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.PostalZip.Length;
                    break;
                case CompanyProperty.ProvNum:
                    dbParameter.Value = companyDHO.ProvNum;
                    dbParameter.DbType = DbType.Int16;
                    break;
                case CompanyProperty.ProvState:
                    dbParameter.Value = companyDHO.ProvState;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.ProvState.Length;
                    break;
                case CompanyProperty.ReadyCEN:
                    dbParameter.Value = companyDHO.ReadyCEN;
                    dbParameter.DbType = DbType.Byte;
                    break;
                case CompanyProperty.ReadyGEN:
                    dbParameter.Value = companyDHO.ReadyGEN;
                    dbParameter.DbType = DbType.Byte;
                    break;
                case CompanyProperty.ReadyINV:
                    dbParameter.Value = companyDHO.ReadyINV;
                    dbParameter.DbType = DbType.Byte;
                    break;
                case CompanyProperty.ReadyIRL:
                    dbParameter.Value = companyDHO.ReadyJEN;
                    dbParameter.DbType = DbType.Byte;
                    break;
                case CompanyProperty.ReadyMEN:
                    dbParameter.Value = companyDHO.ReadyMEN;
                    dbParameter.DbType = DbType.Byte;
                    break;
                case CompanyProperty.ReadyVEN:
                    dbParameter.Value = companyDHO.ReadyVEN;
                    dbParameter.DbType = DbType.Byte;
                    break;
                case CompanyProperty.SBusNum:
                    dbParameter.Value = companyDHO.SBusNum;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.SBusNum.Length;
                    break;
                case CompanyProperty.FiscalStart:
                    dbParameter.Value = companyDHO.FiscalStart;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.FiscalStartLY:
                    dbParameter.Value = companyDHO.FiscalStartLY;
                    dbParameter.DbType = DbType.DateTime;
                    break;
                case CompanyProperty.StatId:
                    dbParameter.Value = companyDHO.StatId;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.StatId.Length;
                    break;
                case CompanyProperty.Street1:
                    dbParameter.Value = companyDHO.Street1;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.Street1.Length;
                    break;
                case CompanyProperty.Street2:
                    dbParameter.Value = companyDHO.Street2;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.Street2.Length;
                    break;
                case CompanyProperty.UseClicR:
                    dbParameter.Value = companyDHO.UseClicR;
                    dbParameter.DbType = DbType.Byte;
                    break;
                case CompanyProperty.SetupFlag:
                    dbParameter.Value = companyDHO.SecondarySetupFlags;
                    dbParameter.DbType = DbType.Int16;
                    break;
                case CompanyProperty.MerchantId:
                    dbParameter.Value = companyDHO.MerchantId;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.MerchantId.Length;
                    break;
                case CompanyProperty.MerchantKey:
                    // This binds whatever MerchantKey holds at that moment. During SaveInternal
                    // that is the encrypted form.
                    dbParameter.Value = companyDHO.MerchantKey;
                    dbParameter.DbType = DbType.String;
                    dbParameter.Size = companyDHO.MerchantKey.Length;
                    break;
                // Reaching this point means the property has no case here, so no parameter is
                // created or added to the command.
                default:
                    // This indicates an enum incompatible with this dlo was given, or this dlo
                    // wasn't set up right for the dho (one of the above cases is missing).
                    throw new System.InvalidCastException("Unknown property given.");
            }
			// The name is set after the value and type so that every case shares one exit path.
			// The parameter is only attached to the command once fully built.
			dbParameter.ParameterName = parameterName;
			command.Parameters.Add( dbParameter );
			return dbParameter;
		}

		/// <summary>
		/// Gets the database table column names for the key given.  Note, the use of an array is done so that 
		/// derived DLOs can adapt to keys of varying db columns.
		/// Unknown key types must give a null or empty list return.  Callers are expected to use the correct type.
		/// If an incorrect one is given, a definiate error needs to be produced, especially on save!
		/// This is because the keys are being compared outside of this routine and thus its possible that a 
		/// DataKey is passed in for Release File Group.  It would not throw an invalid cast excpetion, but
		/// it would subvert the intent because fro the File Group it would just return a key value not check.
		/// </summary>
		/// <param name="key">The key whose column names we're getting</param>
		/// <returns>The actual column names of the database table that are to be used to look up the supplied
		/// key.</returns>
		protected override string[] LookupKeyColumnNames( KeyInfoBase key )
		{
			string[] keyNames = null;
			// Get the column names based on the primary keys column properties.
			if( key is KeyInfo<int> )
			{
				// The table has one key column, matching PrimaryKeyColumnNames.
				string[] foundKeyNames = { "lId" };
				keyNames = foundKeyNames;
			}
			else
			{
				// Any key type other than KeyInfo<int> is logged and then rejected, so a
				// mismatched key can never silently produce an unfiltered lookup.
				Log.Error( LogCategory.System, "Bad key type given for Company" );
				throw new System.ArgumentException( "Unknown key type", "key" );
			}
			return keyNames;
		}

		/// <summary>
		/// Fills the data of a dho from a record.
		/// </summary>
		/// <param name="groupNumber">Database load grouping to use (must be in synch with the getSelect).</param>
		/// <param name="record">The record from the database.</param>
		/// <param name="baseDHO">The dho to fill.</param>
		/// <param name="currentColumn">The column to start reading from in the record</param>
		protected override void FillDHOFromReader( int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn )
		{
			// !!!IMPORTANT!!!
			// relies on base class behavior - no funny business here.  however we now have a pattern choice - either do what
			// derived classes do and have our own currentColumn variable we start from where the base class left off and then
			// pass that ref to them (so they re-start from where we ended conceptually -- what used to happen below)
			// OR we do what we do below - send ref over and let them pick up from where the base class last left things -
			// currentColumn. we'll attempt to be consistant with that pattern from now on however since this seems more
			// elegant.  
			base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );

			CompanyDHO companyDHO = (CompanyDHO)baseDHO;

			switch( groupNumber )
			{
				case (int)DbLoadGrouping.Default:
					// Each read advances currentColumn by one, so these lines must follow the
					// exact column order of SelectFieldsForGroup for the same group. currentColumn
					// arrives already past any columns the base class selected.
					companyDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.AuditStamp.UserId = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.AuditStamp.OrgId = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.BusType = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.BusTypeF = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.CashDate = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.ConversionDate = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.CDateLY = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.City = EntityDLO.GetString( record, currentColumn++, string.Empty );
					// Numeric NULLs load as 0, string NULLs as empty, flag NULLs as false, and
					// date NULLs stay null. Saving therefore writes 0, empty or false back where
					// the row held NULL, except for dates.
					companyDHO.CmpCat = EntityDLO.GetInt16( record, currentColumn++, 0 );
					companyDHO.CmpLogo = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.CompName = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.CompType = EntityDLO.GetInt16( record, currentColumn++, 0 );
					companyDHO.Country = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.ActualCountry = EntityDLO.GetInt16( record, currentColumn++, 0 );
					companyDHO.EarlyCash = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.Fax = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.FiscalEnd = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.FiscalEndLY = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.FedId = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.FileName = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.Id = EntityDLO.GetInt32( record, currentColumn++, 0 );
					companyDHO.IEType = EntityDLO.GetInt16( record, currentColumn++, 0 );
					companyDHO.ITLstClr = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.LULstClr = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.MRQID = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.Phone1 = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.Phone2 = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.PostalZip = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.ProvNum = EntityDLO.GetInt16( record, currentColumn++, 0 );
					companyDHO.ProvState = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.ReadyCEN = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					companyDHO.ReadyGEN = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					companyDHO.ReadyINV = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					companyDHO.ReadyJEN = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					companyDHO.ReadyMEN = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					companyDHO.ReadyVEN = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					companyDHO.SBusNum = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.FiscalStart = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.FiscalStartLY = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					companyDHO.StatId = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.Street1 = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.Street2 = EntityDLO.GetString( record, currentColumn++, string.Empty );
					companyDHO.UseClicR = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					companyDHO.SecondarySetupFlags = EntityDLO.GetInt16( record, currentColumn++, 0 );
					companyDHO.MerchantId = EntityDLO.GetString( record, currentColumn++, string.Empty );
					// This reads the stored form of the key. Both LoadInternal overloads decrypt
					// it after the fill returns.
					companyDHO.MerchantKey = EntityDLO.GetString( record, currentColumn++, string.Empty );

					// Set up the flag.
					companyDHO.IsUnchanged = true;
					break;
				default:
					// Default is the only group this table supports. Any other group number stops
					// the load instead of leaving the DHO partly filled.
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name ) );
			}
		}

		/// <summary>
		/// Gets the select columns for all columns in a given group.
		/// </summary>
		/// <param name="groupNumber">Group to base select on</param>
		protected override string SelectFieldsForGroup( int groupNumber )
		{
			string result = base.SelectFieldsForGroup( groupNumber );
			
			// !!!IMPORTANT!!!
			// since we have a pattern where the base class is expected to return either null
			// or a list that terminates with a comma and space already, we DO NOT do one here. if this
			// ever changes (and everyone does it to be consistant) - this will need to change!
			if( result != null && result.Length != 0 )
			{
				// A separator is added only when the base returned columns, so an empty base
				// result starts the list with dtASDate.
				result += ", ";
			}
			switch( groupNumber )
			{
				case (int)DbLoadGrouping.Default:
					// The order of this list is a contract with FillDHOFromReader, which reads
					// columns by position. Moving, adding or removing a column here means making
					// the same change to the assignments there, or every later field reads the
					// wrong column.
					result += "dtASDate, tmASTime, sASUserId, sASOrgId, szBusType, szBusTypeF, dtCashDate, dtCDate, dtCDateLY, sCity, nCmpCat, \r\n" +
						"                        szCmpLogo, sCompName, nCompType, sCountry, nCountry, dtErlyCash, sFax, dtFDate, dtFDateLY, sFedId, szFileName, \r\n" +
						"                        lId, nIEType, dtITLstClr, dtLULstClr, szMRQID, sPhone1, sPhone2, sPostZip, nProvNum, sProvStat, bReadyCEN, \r\n" +
						"                        bReadyGEN, bReadyINV, bReadyJEN, bReadyMEN, bReadyVEN, sSBusNum, dtSDate, dtSDateLY, sStatId, sStreet1, sStreet2, \r\n" +
						"                        bUseClicR, nSetupFlag, sMerchId, sMerchKey";
					break;
				default:
					// This mirrors the group check in FillDHOFromReader. A group selected here
					// must also be readable there.
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name ) );
			}
			return result;
		}

		/// <summary>
		/// Gets the column names and value parameters used when inserting.
		/// </summary>
		/// <param name="columnNames">Result containing comma seperated list of insert columns</param>
		/// <param name="paramStr">Result containing comma seperated list of params for each insert statement</param>
		protected override void GetInsertColumns( StringBuilder columnNames, StringBuilder paramStr )
		{
			base.GetInsertColumns( columnNames, paramStr );

			// The separator goes into both builders together, keeping the column list and the
			// placeholder list in step.
			if( columnNames.Length != 0 )
			{
				columnNames.Append( ", " );
				paramStr.Append( ", " );
			}

			// Each entry here must line up with the parameter list below, and every "?name" must
			// match a name given to AddParameter in AddInsertCommandParametersForDHO. The order of
			// this list differs from the select list, which is fine because nothing reads it by
			// position.
			columnNames.Append( "lId, sCompName, sStreet1, sStreet2, sCity, sProvStat, sCountry, sPostZip, sPhone1, sPhone2, sFax, sSBusNum, sStatId, sFedId, dtSDate, dtCDate, dtFDate, dtSDateLY, dtCDateLY, dtFDateLY, dtITLstClr, dtLULstClr, dtCashDate, dtErlyCash, bReadyGEN, bReadyVEN, bReadyCEN, bReadyMEN, bReadyINV, bReadyJEN, nCountry, nIEType, nCompType, szFileName, nCmpCat, nProvNum, szBusType, szCmpLogo, szMRQID, bUseClicR, szBusTypeF, dtASDate, tmASTime, sASUserId, sASOrgId, nSetupFlag, sMerchId, sMerchKey" );

			// One placeholder per column above, in the same order. For example, the 48th column
			// sMerchKey pairs with the 48th placeholder ?sMerchKey.
			paramStr.Append( "?lId, ?sCompName, ?sStreet1, ?sStreet2, ?sCity, ?sProvStat, ?sCountry, ?sPostZip, ?sPhone1, ?sPhone2, ?sFax, ?sSBusNum, ?sStatId, ?sFedId, ?dtSDate, ?dtCDate, ?dtFDate, ?dtSDateLY, ?dtCDateLY, ?dtFDateLY, ?dtITLstClr, ?dtLULstClr, ?dtCashDate, ?dtErlyCash, ?bReadyGEN, ?bReadyVEN, ?bReadyCEN, ?bReadyMEN, ?bReadyINV, ?bReadyJEN, ?nCountry, ?nIEType, ?nCompType, ?szFileName, ?nCmpCat, ?nProvNum, ?szBusType, ?szCmpLogo, ?szMRQID, ?bUseClicR, ?szBusTypeF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?nSetupFlag, ?sMerchId, ?sMerchKey" );
		}

		/// <summary>
		/// Adds all the parameters that will need to be filled by the dho to the command object.  This
		/// is separate from adding the insert columns to the command text so that derived classes have
		/// a chance to handle the logic determining which parameters actually go into the command.
		/// </summary>
		/// <param name="baseDHO">dho that we get the information from</param>
		/// <param name="command">Database command to add</param>
		/// <param name="dbOperation">Transaction information</param>
		/// <param name="isReusingCmd">True/False if transaction statements are being reused for performance</param>
		protected override void AddInsertCommandParametersForDHO( EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );

			CompanyDHO dho = (CompanyDHO)baseDHO;

			// The stamp advances here, before ?dtASDate through ?sASOrgId are added, so a new row
			// is inserted already carrying the new stamp.
			dho.AuditStamp.PreIncrement();
			// Names here must match the placeholders in GetInsertColumns exactly, including the
			// "?" prefix. Binding is by name, so the order of these calls does not matter.
			AddParameter( command, isReusingCmd, "?lId", DbType.Int32, dho.Id );
			AddParameter( command, isReusingCmd, "?sCompName", DbType.String, dho.CompName );
			AddParameter( command, isReusingCmd, "?sStreet1", DbType.String, dho.Street1 );
			AddParameter( command, isReusingCmd, "?sStreet2", DbType.String, dho.Street2 );
			AddParameter( command, isReusingCmd, "?sCity", DbType.String, dho.City );
			AddParameter( command, isReusingCmd, "?sProvStat", DbType.String, dho.ProvState );
			AddParameter( command, isReusingCmd, "?sCountry", DbType.String, dho.Country );
			AddParameter( command, isReusingCmd, "?sPostZip", DbType.String, dho.PostalZip );
			AddParameter( command, isReusingCmd, "?sPhone1", DbType.String, dho.Phone1 );
			AddParameter( command, isReusingCmd, "?sPhone2", DbType.String, dho.Phone2 );
			AddParameter( command, isReusingCmd, "?sFax", DbType.String, dho.Fax );
			AddParameter( command, isReusingCmd, "?sSBusNum", DbType.String, dho.SBusNum );
			AddParameter( command, isReusingCmd, "?sStatId", DbType.String, dho.StatId );
			AddParameter( command, isReusingCmd, "?sFedId", DbType.String, dho.FedId );
			AddParameter( command, isReusingCmd, "?dtSDate", DbType.DateTime, dho.FiscalStart );
			AddParameter( command, isReusingCmd, "?dtCDate", DbType.DateTime, dho.ConversionDate );
			AddParameter( command, isReusingCmd, "?dtFDate", DbType.DateTime, dho.FiscalEnd );
			AddParameter( command, isReusingCmd, "?dtSDateLY", DbType.DateTime, dho.FiscalStartLY );
			AddParameter( command, isReusingCmd, "?dtCDateLY", DbType.DateTime, dho.CDateLY );
			AddParameter( command, isReusingCmd, "?dtFDateLY", DbType.DateTime, dho.FiscalEndLY );
			AddParameter( command, isReusingCmd, "?dtITLstClr", DbType.DateTime, dho.ITLstClr );
			AddParameter( command, isReusingCmd, "?dtLULstClr", DbType.DateTime, dho.LULstClr );
			AddParameter( command, isReusingCmd, "?dtCashDate", DbType.DateTime, dho.CashDate );
			AddParameter( command, isReusingCmd, "?dtErlyCash", DbType.DateTime, dho.EarlyCash );
			AddParameter( command, isReusingCmd, "?bReadyGEN", DbType.Byte, dho.ReadyGEN );
			AddParameter( command, isReusingCmd, "?bReadyVEN", DbType.Byte, dho.ReadyVEN );
			AddParameter( command, isReusingCmd, "?bReadyCEN", DbType.Byte, dho.ReadyCEN );
			AddParameter( command, isReusingCmd, "?bReadyMEN", DbType.Byte, dho.ReadyMEN );
			AddParameter( command, isReusingCmd, "?bReadyINV", DbType.Byte, dho.ReadyINV );
			AddParameter( command, isReusingCmd, "?bReadyJEN", DbType.Byte, dho.ReadyJEN );
			AddParameter( command, isReusingCmd, "?nCountry", DbType.Int16, dho.ActualCountry );
			AddParameter( command, isReusingCmd, "?nIEType", DbType.Int16, dho.IEType );
			AddParameter( command, isReusingCmd, "?nCompType", DbType.Int16, dho.CompType );
			AddParameter( command, isReusingCmd, "?szFileName", DbType.String, dho.FileName );
			AddParameter( command, isReusingCmd, "?nCmpCat", DbType.Int16, dho.CmpCat );
			AddParameter( command, isReusingCmd, "?nProvNum", DbType.Int16, dho.ProvNum );
			AddParameter( command, isReusingCmd, "?szBusType", DbType.String, dho.BusType );
			AddParameter( command, isReusingCmd, "?szCmpLogo", DbType.String, dho.CmpLogo );
			AddParameter( command, isReusingCmd, "?szMRQID", DbType.String, dho.MRQID );
			AddParameter( command, isReusingCmd, "?bUseClicR", DbType.Byte, dho.UseClicR );
			AddParameter( command, isReusingCmd, "?szBusTypeF", DbType.String, dho.BusTypeF );
			AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date );
			AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time );
			AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId );
			AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId );
			AddParameter( command, isReusingCmd, "?nSetupFlag", DbType.Int16, dho.SecondarySetupFlags );
			AddParameter( command, isReusingCmd, "?sMerchId", DbType.String, dho.MerchantId );
			AddParameter( command, isReusingCmd, "?sMerchKey", DbType.String, dho.MerchantKey );
		}

		/// <summary>
		/// Adds all the parameters that will need to be filled by the dho to the command object.  This
		/// is separate from adding the update columns to the command text so that derived classes have
		/// a chance to handle the logic determining which parameters actually go into the command.
		/// </summary>
		/// <param name="groupNumber">Group to add (update column count was based on it).</param>
		/// <param name="baseDHO">dho that we get the information from</param>
		/// <param name="command">Database command to add</param>
		/// <param name="dbOperation">Transaction information</param>
		/// <param name="isReusingCmd">True/False if transaction statements are being reused for performance</param>
		protected override void AddUpdateCommandParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateCommandParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );

			CompanyDHO dho = (CompanyDHO)baseDHO;
			// Before updating, we need to increment the AS field.
			// We do it here because this is before the postSave
			// routine gets called.
			if( groupNumber == (int)DbLoadGrouping.Default )
			{
				// PreIncrement has to run before the audit parameters below are added. Otherwise
				// the SET list would write back the old stamp instead of the new one.
				dho.AuditStamp.PreIncrement();
			}
			// Add any update parameters.
			switch( groupNumber )
			{
				case (int)DbLoadGrouping.Default:
					// Names must match the "col = ?name" pairs in GetUpdateColumnsForGroup for the
					// Default group.
					AddParameter( command, isReusingCmd, "?lId", DbType.Int32, dho.Id );
					AddParameter( command, isReusingCmd, "?sCompName", DbType.String, dho.CompName );
					AddParameter( command, isReusingCmd, "?sStreet1", DbType.String, dho.Street1 );
					AddParameter( command, isReusingCmd, "?sStreet2", DbType.String, dho.Street2 );
					AddParameter( command, isReusingCmd, "?sCity", DbType.String, dho.City );
					AddParameter( command, isReusingCmd, "?sProvStat", DbType.String, dho.ProvState );
					AddParameter( command, isReusingCmd, "?sCountry", DbType.String, dho.Country );
					AddParameter( command, isReusingCmd, "?sPostZip", DbType.String, dho.PostalZip );
					AddParameter( command, isReusingCmd, "?sPhone1", DbType.String, dho.Phone1 );
					AddParameter( command, isReusingCmd, "?sPhone2", DbType.String, dho.Phone2 );
					AddParameter( command, isReusingCmd, "?sFax", DbType.String, dho.Fax );
					AddParameter( command, isReusingCmd, "?sSBusNum", DbType.String, dho.SBusNum );
					AddParameter( command, isReusingCmd, "?sStatId", DbType.String, dho.StatId );
					AddParameter( command, isReusingCmd, "?sFedId", DbType.String, dho.FedId );
					AddParameter( command, isReusingCmd, "?dtSDate", DbType.DateTime, dho.FiscalStart );
					AddParameter( command, isReusingCmd, "?dtCDate", DbType.DateTime, dho.ConversionDate );
					AddParameter( command, isReusingCmd, "?dtFDate", DbType.DateTime, dho.FiscalEnd );
					AddParameter( command, isReusingCmd, "?dtSDateLY", DbType.DateTime, dho.FiscalStartLY );
					AddParameter( command, isReusingCmd, "?dtCDateLY", DbType.DateTime, dho.CDateLY );
					AddParameter( command, isReusingCmd, "?dtFDateLY", DbType.DateTime, dho.FiscalEndLY );
					AddParameter( command, isReusingCmd, "?dtITLstClr", DbType.DateTime, dho.ITLstClr );
					AddParameter( command, isReusingCmd, "?dtLULstClr", DbType.DateTime, dho.LULstClr );
					AddParameter( command, isReusingCmd, "?dtCashDate", DbType.DateTime, dho.CashDate );
					AddParameter( command, isReusingCmd, "?dtErlyCash", DbType.DateTime, dho.EarlyCash );
					AddParameter( command, isReusingCmd, "?bReadyGEN", DbType.Byte, dho.ReadyGEN );
					AddParameter( command, isReusingCmd, "?bReadyVEN", DbType.Byte, dho.ReadyVEN );
					AddParameter( command, isReusingCmd, "?bReadyCEN", DbType.Byte, dho.ReadyCEN );
					AddParameter( command, isReusingCmd, "?bReadyMEN", DbType.Byte, dho.ReadyMEN );
					AddParameter( command, isReusingCmd, "?bReadyINV", DbType.Byte, dho.ReadyINV );
					AddParameter( command, isReusingCmd, "?bReadyJEN", DbType.Byte, dho.ReadyJEN );
					AddParameter( command, isReusingCmd, "?nCountry", DbType.Int16, dho.ActualCountry );
					AddParameter( command, isReusingCmd, "?nIEType", DbType.Int16, dho.IEType );
					AddParameter( command, isReusingCmd, "?nCompType", DbType.Int16, dho.CompType );
					AddParameter( command, isReusingCmd, "?szFileName", DbType.String, dho.FileName );
					AddParameter( command, isReusingCmd, "?nCmpCat", DbType.Int16, dho.CmpCat );
					AddParameter( command, isReusingCmd, "?nProvNum", DbType.Int16, dho.ProvNum );
					AddParameter( command, isReusingCmd, "?szBusType", DbType.String, dho.BusType );
					AddParameter( command, isReusingCmd, "?szCmpLogo", DbType.String, dho.CmpLogo );
					AddParameter( command, isReusingCmd, "?szMRQID", DbType.String, dho.MRQID );
					AddParameter( command, isReusingCmd, "?bUseClicR", DbType.Byte, dho.UseClicR );
					AddParameter( command, isReusingCmd, "?szBusTypeF", DbType.String, dho.BusTypeF );
					AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date );
					AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time );
					AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId );
					AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId );
					AddParameter( command, isReusingCmd, "?nSetupFlag", DbType.Int16, dho.SecondarySetupFlags );
					AddParameter( command, isReusingCmd, "?sMerchId", DbType.String, dho.MerchantId );
					AddParameter( command, isReusingCmd, "?sMerchKey", DbType.String, dho.MerchantKey );
					break;
				default:
					// Only the Default group has update parameters. Other groups are rejected
					// rather than sending a command with unbound placeholders.
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name ) );
			}
		}

		/// <summary>
		/// Adds all the parameters that will need to be filled by the dho to the command object.  This
		/// is separate from adding the update columns to the command text so that derived classes have
		/// a chance to handle the logic determining which parameters actually go into the command.
		/// </summary>
		/// <param name="groupNumber">Group to add (update column count was based on it).</param>
		/// <param name="baseDHO">dho that we get the information from</param>
		/// <param name="command">Database command to add</param>
		/// <param name="dbOperation">Transaction information</param>
		/// <param name="isReusingCmd">True/False if transaction statements are being reused for performance</param>
		protected override void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateWhereParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			CompanyDHO dho = (CompanyDHO)baseDHO;

			// The "Wh" prefix keeps these names apart from the SET parameters of the same columns
			// (?lId, ?dtASDate and so on). Both sets sit in one command, so shared names would
			// bind the wrong values.
			AddParameter( command, isReusingCmd, "?WhlId", DbType.Int32, dho.Id );
			// The WHERE side binds the previous audit stamp, while the SET side binds the current
			// one. The row therefore matches only if nobody has stamped it since this DHO was
			// read.
			AddParameter( command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date );
			AddParameter( command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time );
			AddParameter( command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId );
			AddParameter( command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId );
		}

		/// <summary>
		/// Gets the column names and value parameters used when updating this group
		/// </summary>
		/// <param name="groupNumber">Group ID for which to get column names</param>
		/// <returns>Comma seperated list of columns and parameters</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string updateValues = base.GetUpdateColumnsForGroup(groupNumber);
			
			// !!!IMPORTANT!!!
			// since we have a pattern where the base class is expected to return either null
			// or a list that terminates with a comma and space already, we DO NOT do one here. if this
			// ever changes (and everyone does it to be consistant) - this will need to change!
			if( updateValues != null && updateValues.Length != 0 )
			{
				// The same separator rule as the select list: nothing is added when the base
				// contributed no assignments.
				updateValues += ", ";
			}

			switch (groupNumber)
			{
				case (int)DbLoadGrouping.Default:
					// lId is also set, to the value it is matched on in the WHERE clause, so the
					// key itself does not change here.
					updateValues += "lId = ?lId, sCompName = ?sCompName, sStreet1 = ?sStreet1, sStreet2 = ?sStreet2, sCity = ?sCity, sProvStat = ?sProvStat, sCountry = ?sCountry, sPostZip = ?sPostZip, sPhone1 = ?sPhone1, sPhone2 = ?sPhone2, sFax = ?sFax, sSBusNum = ?sSBusNum, sStatId = ?sStatId, sFedId = ?sFedId, dtSDate = ?dtSDate, dtCDate = ?dtCDate, dtFDate = ?dtFDate, dtSDateLY = ?dtSDateLY, dtCDateLY = ?dtCDateLY, dtFDateLY = ?dtFDateLY, dtITLstClr = ?dtITLstClr, dtLULstClr = ?dtLULstClr, dtCashDate = ?dtCashDate, dtErlyCash = ?dtErlyCash, bReadyGEN = ?bReadyGEN, bReadyVEN = ?bReadyVEN, bReadyCEN = ?bReadyCEN, bReadyMEN = ?bReadyMEN, bReadyINV = ?bReadyINV, bReadyJEN = ?bReadyJEN, nCountry = ?nCountry, nIEType = ?nIEType, nCompType = ?nCompType, szFileName = ?szFileName, nCmpCat = ?nCmpCat, nProvNum = ?nProvNum, szBusType = ?szBusType, szCmpLogo = ?szCmpLogo, szMRQID = ?szMRQID, bUseClicR = ?bUseClicR, szBusTypeF = ?szBusTypeF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, nSetupFlag = ?nSetupFlag, sMerchId = ?sMerchId, sMerchKey = ?sMerchKey";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return updateValues;
		}

		/// <summary>
		/// Creates a where clause for updates.
		/// </summary>
		/// <returns>Where clause text without the where.</returns>
		protected override string GetWhereClause()
		{
			string result = base.GetWhereClause();
	
			// This is the optimistic concurrency check. The row only updates if it still carries
			// the audit stamp this DHO was loaded with. dtASDate is compared to the day and
			// tmASTime to the second through TIMESTAMPDIFF, so any sub-second part is ignored. A
			// column that is NULL in the row matches any stamp, so a row that was never stamped
			// can always be updated.
			string whereClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if( result == null || result.Length == 0 )
			{
				// With no base clause, only the key and audit stamp conditions apply.
				result = whereClause;
			}
			else
			{
				// Each side is wrapped in parentheses so that any OR inside the base clause cannot
				// bind across the AND. For example, "a OR b" and "c" become "(a OR b) AND (c)".
				result = string.Format( "({0}) AND ({1})", result, whereClause );
			}

			return result;
		}

		#region Singleton accessor

		public static CompanyDLO Instance
		{
			get
			{
				// The instance is created lazily on the first read of Instance, and later reads
				// return that same object.
				if (s_DLO == null)
				{
					s_DLO = new CompanyDLO();
				}
				return s_DLO;
			}
		}

		#endregion Singleton accessor
	}
}
