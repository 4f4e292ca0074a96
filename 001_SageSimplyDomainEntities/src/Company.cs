/*
 * Holds one company record as a change-tracked entity. Every property reads from and writes to a
 * CompanyDHO, and each setter wraps the write in PrePropertySet and PostPropertySet so the base
 * entity sees the edit. Merge compares this object field by field with a copy read from disk: it
 * takes disk values that do not clash with local edits and throws MergePropertyException when they
 * do. Static helpers send deletes, counts and existence checks to CompanyDLO under the connection
 * manager's global operation, rethrowing database errors inside a transaction and passing them to
 * DomainExceptionHandler otherwise. A lazily loaded singleton, Instance, acts as the shared
 * company setting, and the fiscal-year methods sort dates into its current, last and historical
 * fiscal ranges.
 */
using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
	/// <summary> 
    /// Class representing the data for a Company.
    /// </summary>	
	public class Company: CompanySetting, IAddress
	{
		#region Field Length Constants
		/// <summary>
		/// Maximum lengths of the string fields. Each ValidateStringLengthAttribute on the matching
		/// property repeats the same number as a literal, so changing a length here means changing
		/// that attribute too.
		/// </summary>
		public const int LENGTH_BUS_TYPE = 35;
		public const int LENGTH_BUS_TYPE_F = 35;
		public const int LENGTH_CITY = 35;
		/// <summary>
		/// Equals 0x1FFFFFFE, the hexadecimal literal used on the CmpLogo attribute.
		/// </summary>
		public const int LENGTH_CMP_LOGO = 536870910;
		public const int LENGTH_COMP_NAME = 52;
		public const int LENGTH_COUNTRY = 30;
		public const int LENGTH_FAX = 25;
		public const int LENGTH_FED_ID = 9;
		public const int LENGTH_FILE_NAME = 255;
		public const int LENGTH_MRQID = 10;
		public const int LENGTH_PHONE1 = 25;
		public const int LENGTH_PHONE2 = 25;
		public const int LENGTH_POSTAL_ZIP = 9;
		public const int LENGTH_PROV_STATE = 20;
		public const int LENGTH_S_BUS_NUM = 22;
		public const int LENGTH_STAT_ID = 19;
		public const int LENGTH_STREET1 = 50;
		public const int LENGTH_STREET2 = 50;
		public const int LENGTH_MERCHANT_ID = 20;
		public const int LENGTH_MERCHANT_KEY = 255;

		#endregion

		/// <summary>
		/// Numeric codes matched against ActualCountry; IsIndia compares ActualCountry with INDIA.
		/// </summary>
		private const short AUSTRALIA = 5;
		private const short INDIA = 6;
		private const short AFRICA = 7;
		private const short UNITEDKINGDOM = 8;
		private const short OTHERCOUNTRY = 9;
		private const short ASIA = 10;

		/// <summary>
		/// Read-only alias with no storage of its own: it returns CompName, so it changes whenever
		/// CompName does.
		/// </summary>
		public string Contact { get => CompName; }

		#region Constructors

		/// <summary>
		/// Every constructor ends by setting MergeRule to TableMergeRule.Write, after any base or
		/// DHO setup has run.
		/// </summary>
		public Company()
        {
			MergeRule = TableMergeRule.Write;
		}

		/// <summary>
		/// Hands the parent tracker and the property name to the base constructor; no DHO is
		/// supplied here.
		/// </summary>
		public Company(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)		
        {
			MergeRule = TableMergeRule.Write;
		}

		/// <summary>
		/// Installs the given CompanyDHO through SetDHO before MergeRule is set, so the new entity
		/// wraps that DHO's values.
		/// </summary>
		public Company(ITracksChanges parent, string parentPropertyName, CompanyDHO dho)
			: base(parent, parentPropertyName)		
        {
			SetDHO(dho);
			MergeRule = TableMergeRule.Write;
		}

		/// <summary>
		/// Writes the id straight into the DHO and bypasses the Id setter, so neither
		/// PrePropertySet nor PostPropertySet runs. Instance builds the singleton this way with id
		/// 1 before calling LoadSetting.
		/// </summary>
		public Company(int id)
		{
			MyDHO.Id = id;
			MergeRule = TableMergeRule.Write;
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Typed view of the base DHO. CreateDHO returns a CompanyDHO, and this cast throws
		/// InvalidCastException if a DHO of any other type is in place.
		/// </summary>
		protected CompanyDHO MyDHO => (CompanyDHO)DHO;

		/// <summary>
		/// The DHO's key cast to an int key; Delete, DoesExist and the Load overloads build keys of
		/// this same KeyInfo&lt;int&gt; shape from a plain id.
		/// </summary>
		public KeyInfo<int> Key => (KeyInfo<int>)MyDHO.Key;
		/// <summary>
		/// Points the base entity at the shared CompanyDLO singleton, which the static data access
		/// methods below also use.
		/// </summary>
		protected override EntityDLO DLO => CompanyDLO.Instance;
		#endregion

		#region BusType
		[ValidateStringLengthAttribute(MaxLength = 35)]
		public virtual string BusType
		{
			get => MyDHO.BusType;
			// Every setter in this class follows this pattern: compare with the current value,
			// call PrePropertySet with the name, old value and new value, write to the DHO, then
			// call PostPropertySet. Assigning a value equal to the current one does nothing, so it
			// causes no change notification.
			set
			{
				// String inequality compares by value, ordinally and case-sensitively: changing
				// "abc" to "ABC" counts as a change, while assigning an equal string built
				// elsewhere does not.
				if (BusType != value)
				{
					PrePropertySet("BusType", BusType, value);
					try
					{
						MyDHO.BusType = value;
					}
					finally
					{
						// Sits in finally so PostPropertySet still runs when the DHO assignment
						// throws. Each PrePropertySet call is therefore followed by a
						// PostPropertySet call.
						PostPropertySet("BusType", value);
					}
				}
			}
		}
		#endregion
		
		#region BusTypeF
		[ValidateStringLengthAttribute(MaxLength = 35)]
		public virtual string BusTypeF
		{
			get => MyDHO.BusTypeF;
			set
			{
				if (BusTypeF != value)
				{
					PrePropertySet("BusTypeF", BusTypeF, value);
					try
					{
						MyDHO.BusTypeF = value;
					}
					finally
					{
						PostPropertySet("BusTypeF", value);
					}
				}
			}
		}
		#endregion
		
		#region CashDate
		/// <summary>
		/// For nullable dates, != treats two nulls as equal and null against any date as different,
		/// so clearing an already null date does nothing, while clearing a set date goes through
		/// tracking.
		/// </summary>
		public virtual DateTime? CashDate
		{
			get => MyDHO.CashDate;
			set
			{
				if (CashDate != value)
				{
					PrePropertySet("CashDate", CashDate, value);
					try
					{
						MyDHO.CashDate = value;
					}
					finally
					{
						PostPropertySet("CashDate", value);
					}
				}
			}
		}
		#endregion
		
		#region ConversionDate
		/// <summary>
		/// One of the three dates GetITEarliestAdjustDate compares, and the last one it applies
		/// MaxOf to.
		/// </summary>
		public virtual DateTime? ConversionDate
		{
			get => MyDHO.ConversionDate;
			set
			{
				if (ConversionDate != value)
				{
					PrePropertySet("ConversionDate", ConversionDate, value);
					try
					{
						MyDHO.ConversionDate = value;
					}
					finally
					{
						PostPropertySet("ConversionDate", value);
					}
				}
			}
		}
		public virtual DateTime? CDateLY
		{
			get => MyDHO.CDateLY;
			set
			{
				if (CDateLY != value)
				{
					PrePropertySet("CDateLY", CDateLY, value);
					try
					{
						MyDHO.CDateLY = value;
					}
					finally
					{
						PostPropertySet("CDateLY", value);
					}
				}
			}
		}
		#endregion
		#region City
		[ValidateStringLengthAttribute(MaxLength = 35)]
		public virtual string City
		{
			get => MyDHO.City;
			set
			{
				if (City != value)
				{
					PrePropertySet("City", City, value);
					try
					{
						MyDHO.City = value;
					}
					finally
					{
						PostPropertySet("City", value);
					}
				}
			}
		}
		#endregion
		
		#region CmpCat
		/// <summary>
		/// Plain short value; the guard compares numerically, so only a different number reaches
		/// PrePropertySet.
		/// </summary>
		public virtual short CmpCat
		{
			get => MyDHO.CmpCat;
			set
			{
				if (CmpCat != value)
				{
					PrePropertySet("CmpCat", CmpCat, value);
					try
					{
						MyDHO.CmpCat = value;
					}
					finally
					{
						PostPropertySet("CmpCat", value);
					}
				}
			}
		}
		#endregion
		
		#region CmpLogo
		/// <summary>
		/// The limit literal matches LENGTH_CMP_LOGO.
		/// </summary>
		[ValidateStringLengthAttribute(MaxLength = 0x1FFFFFFE)]
		public virtual string CmpLogo
		{
			get => MyDHO.CmpLogo;
			set
			{
				if (CmpLogo != value)
				{
					PrePropertySet("CmpLogo", CmpLogo, value);
					try
					{
						MyDHO.CmpLogo = value;
					}
					finally
					{
						PostPropertySet("CmpLogo", value);
					}
				}
			}
		}
		#endregion
		
		#region CompName
		/// <summary>
		/// Contact returns this value, so renaming the company also changes Contact.
		/// </summary>
		[ValidateStringLengthAttribute(MaxLength = 52)]
		public virtual string CompName
		{
			get => MyDHO.CompName;
			set
			{
				if (CompName != value)
				{
					PrePropertySet("CompName", CompName, value);
					try
					{
						MyDHO.CompName = value;
					}
					finally
					{
						PostPropertySet("CompName", value);
					}
				}
			}
		}
		#endregion
		
		#region CompType
		public virtual short CompType
		{
			get => MyDHO.CompType;
			set
			{
				if (CompType != value)
				{
					PrePropertySet("CompType", CompType, value);
					try
					{
						MyDHO.CompType = value;
					}
					finally
					{
						PostPropertySet("CompType", value);
					}
				}
			}
		}
		#endregion
		
		#region Country
		/// <summary>
		/// Free text of at most 30 characters, kept apart from the numeric ActualCountry; IsIndia
		/// never reads it.
		/// </summary>
		[ValidateStringLengthAttribute(MaxLength = 30)]
		public virtual string Country
		{
			get => MyDHO.Country;
			set
			{
				if (Country != value)
				{
					PrePropertySet("Country", Country, value);
					try
					{
						MyDHO.Country = value;
					}
					finally
					{
						PostPropertySet("Country", value);
					}
				}
			}
		}
		#endregion
		
		#region ActualCountry
		/// <summary>
		/// Numeric code that IsIndia compares with INDIA (6); the private constants near the top of
		/// the class list the other values.
		/// </summary>
		public virtual short ActualCountry
		{
			get => MyDHO.ActualCountry;
			set
			{
				if (ActualCountry != value)
				{
					PrePropertySet("ActualCountry", ActualCountry, value);
					try
					{
						MyDHO.ActualCountry = value;
					}
					finally
					{
						PostPropertySet("ActualCountry", value);
					}
				}
			}
		}
		#endregion
		
		#region EarlyCash
		public virtual DateTime? EarlyCash
		{
			get => MyDHO.EarlyCash;
			set
			{
				if (EarlyCash != value)
				{
					PrePropertySet("EarlyCash", EarlyCash, value);
					try
					{
						MyDHO.EarlyCash = value;
					}
					finally
					{
						PostPropertySet("EarlyCash", value);
					}
				}
			}
		}
		#endregion
		
		#region Fax
		[ValidateStringLengthAttribute(MaxLength = 25)]
		public virtual string Fax
		{
			get => MyDHO.Fax;
			set
			{
				if (Fax != value)
				{
					PrePropertySet("Fax", Fax, value);
					try
					{
						MyDHO.Fax = value;
					}
					finally
					{
						PostPropertySet("Fax", value);
					}
				}
			}
		}
		#endregion
		
		#region FiscalEnd
		/// <summary>
		/// Together with FiscalStart, bounds the range that GetFiscalYearFromDate reports as 1000.
		/// </summary>
		public virtual DateTime? FiscalEnd
		{
			get => MyDHO.FiscalEnd;
			set
			{
				if (FiscalEnd != value)
				{
					PrePropertySet("FiscalEnd", FiscalEnd, value);
					try
					{
						MyDHO.FiscalEnd = value;
					}
					finally
					{
						PostPropertySet("FiscalEnd", value);
					}
				}
			}
		}
		
		#endregion
		
		#region FiscalEndLY
		/// <summary>
		/// Together with FiscalStartLY, bounds the range that GetFiscalYearFromDate reports as
		/// 1001.
		/// </summary>
		public virtual DateTime? FiscalEndLY
		{
			get => MyDHO.FiscalEndLY;
			set
			{
				if (FiscalEndLY != value)
				{
					PrePropertySet("FiscalEndLY", FiscalEndLY, value);
					try
					{
						MyDHO.FiscalEndLY = value;
					}
					finally
					{
						PostPropertySet("FiscalEndLY", value);
					}
				}
			}
		}
		#endregion
		
		#region FedId
		[ValidateStringLengthAttribute(MaxLength = 9)]
		public virtual string FedId
		{
			get => MyDHO.FedId;
			set
			{
				if (FedId != value)
				{
					PrePropertySet("FedId", FedId, value);
					try
					{
						MyDHO.FedId = value;
					}
					finally
					{
						PostPropertySet("FedId", value);
					}
				}
			}
		}
		#endregion
		
		#region FileName
		[ValidateStringLengthAttribute(MaxLength = 255)]
		public virtual string FileName
		{
			get => MyDHO.FileName;
			set
			{
				if (FileName != value)
				{
					PrePropertySet("FileName", FileName, value);
					try
					{
						MyDHO.FileName = value;
					}
					finally
					{
						PostPropertySet("FileName", value);
					}
				}
			}
		}
		#endregion
		#region Id
		/// <summary>
		/// Goes through change tracking, unlike the int constructor and ResetAsAddedInternal, which
		/// write MyDHO.Id directly. Load() reads this value to choose the row to load.
		/// </summary>
		public virtual int Id
		{
			get => MyDHO.Id;
			set
			{
				if (Id != value)
				{
					PrePropertySet("Id", Id, value);
					try
					{
						MyDHO.Id = value;
					}
					finally
					{
						PostPropertySet("Id", value);
					}
				}
			}
		}
		#endregion
		
		#region IEType
		public virtual short IEType
		{
			get => MyDHO.IEType;
			set
			{
				if (IEType != value)
				{
					PrePropertySet("IEType", IEType, value);
					try
					{
						MyDHO.IEType = value;
					}
					finally
					{
						PostPropertySet("IEType", value);
					}
				}
			}
		}
		#endregion
		#region ITLstClr
		/// <summary>
		/// Compared with LULstClr first in GetITEarliestAdjustDate; the later of the two is then
		/// compared with ConversionDate.
		/// </summary>
		public virtual DateTime? ITLstClr
		{
			get => MyDHO.ITLstClr;
			set
			{
				if (ITLstClr != value)
				{
					PrePropertySet("ITLstClr", ITLstClr, value);
					try
					{
						MyDHO.ITLstClr = value;
					}
					finally
					{
						PostPropertySet("ITLstClr", value);
					}
				}
			}
		}
		#endregion
		#region LULstClr
		/// <summary>
		/// The second operand of the first MaxOf in GetITEarliestAdjustDate.
		/// </summary>
		public virtual DateTime? LULstClr
		{
			get => MyDHO.LULstClr;
			set
			{
				if (LULstClr != value)
				{
					PrePropertySet("LULstClr", LULstClr, value);
					try
					{
						MyDHO.LULstClr = value;
					}
					finally
					{
						PostPropertySet("LULstClr", value);
					}
				}
			}
		}
		#endregion
		#region MRQID
		[ValidateStringLengthAttribute(MaxLength = 10)]
		public virtual string MRQID
		{
			get => MyDHO.MRQID;
			set
			{
				if (MRQID != value)
				{
					PrePropertySet("MRQID", MRQID, value);
					try
					{
						MyDHO.MRQID = value;
					}
					finally
					{
						PostPropertySet("MRQID", value);
					}
				}
			}
		}
		#endregion
		
		#region Phone1
		[ValidateStringLengthAttribute(MaxLength = 25)]
		public virtual string Phone1
		{
			get => MyDHO.Phone1;
			set
			{
				if (Phone1 != value)
				{
					PrePropertySet("Phone1", Phone1, value);
					try
					{
						MyDHO.Phone1 = value;
					}
					finally
					{
						PostPropertySet("Phone1", value);
					}
				}
			}
		}
		#endregion
		
		#region Phone2
		[ValidateStringLengthAttribute(MaxLength = 25)]
		public virtual string Phone2
		{
			get => MyDHO.Phone2;
			set
			{
				if (Phone2 != value)
				{
					PrePropertySet("Phone2", Phone2, value);
					try
					{
						MyDHO.Phone2 = value;
					}
					finally
					{
						PostPropertySet("Phone2", value);
					}
				}
			}
		}
		#endregion
		
		#region PostalZip
		[ValidateStringLengthAttribute(MaxLength = 9)]
		public virtual string PostalZip
		{
			get => MyDHO.PostalZip;
			set
			{
				if (PostalZip != value)
				{
					PrePropertySet("PostalZip", PostalZip, value);
					try
					{
						MyDHO.PostalZip = value;
					}
					finally
					{
						PostPropertySet("PostalZip", value);
					}
				}
			}
		}
		#endregion
		
		#region ProvNum
		public virtual short ProvNum
		{
			get => MyDHO.ProvNum;
			set
			{
				if (ProvNum != value)
				{
					PrePropertySet("ProvNum", ProvNum, value);
					try
					{
						MyDHO.ProvNum = value;
					}
					finally
					{
						PostPropertySet("ProvNum", value);
					}
				}
			}
		}
		#endregion
		#region ProvState
		[ValidateStringLengthAttribute(MaxLength = 20)]
		public virtual string ProvState
		{
			get => MyDHO.ProvState;
			set
			{
				if (ProvState != value)
				{
					PrePropertySet("ProvState", ProvState, value);
					try
					{
						MyDHO.ProvState = value;
					}
					finally
					{
						PostPropertySet("ProvState", value);
					}
				}
			}
		}
		#endregion
		#region ReadyCEN
		/// <summary>
		/// Boolean fields use the same guarded setter; setting true when already true produces no
		/// tracking call.
		/// </summary>
		public virtual bool ReadyCEN
		{
			get => MyDHO.ReadyCEN;
			set
			{
				if (ReadyCEN != value)
				{
					PrePropertySet("ReadyCEN", ReadyCEN, value);
					try
					{
						MyDHO.ReadyCEN = value;
					}
					finally
					{
						PostPropertySet("ReadyCEN", value);
					}
				}
			}
		}
		#endregion
		
		#region LinkCurAcct
		/// <summary>
		/// Whether accounts are linked to currencies (a bank account in a foreign currency): so
		/// once the company uses multiple currencies. No column of its own.
		/// </summary>
		public bool LinkCurAcct
		{
			get { return CompOther.Instance.UseMultiCurr; }
		}
		#endregion

		#region ReadyGEN
		public virtual bool ReadyGEN
		{
			get => MyDHO.ReadyGEN;
			set
			{
				if (ReadyGEN != value)
				{
					PrePropertySet("ReadyGEN", ReadyGEN, value);
					try
					{
						MyDHO.ReadyGEN = value;
					}
					finally
					{
						PostPropertySet("ReadyGEN", value);
					}
				}
			}
		}
		#endregion
		
		#region ReadyINV
		public virtual bool ReadyINV
		{
			get => MyDHO.ReadyINV;
			set
			{
				if (ReadyINV != value)
				{
					PrePropertySet("ReadyINV", ReadyINV, value);
					try
					{
						MyDHO.ReadyINV = value;
					}
					finally
					{
						PostPropertySet("ReadyINV", value);
					}
				}
			}
		}
		#endregion
		
		#region ReadyJEN
		public virtual bool ReadyJEN
		{
			get => MyDHO.ReadyJEN;
			set
			{
				if (ReadyJEN != value)
				{
					PrePropertySet("ReadyJEN", ReadyJEN, value);
					try
					{
						MyDHO.ReadyJEN = value;
					}
					finally
					{
						PostPropertySet("ReadyJEN", value);
					}
				}
			}
		}
		#endregion
		
		#region ReadyMEN
		public virtual bool ReadyMEN
		{
			get => MyDHO.ReadyMEN;
			set
			{
				if (ReadyMEN != value)
				{
					PrePropertySet("ReadyMEN", ReadyMEN, value);
					try
					{
						MyDHO.ReadyMEN = value;
					}
					finally
					{
						PostPropertySet("ReadyMEN", value);
					}
				}
			}
		}
		#endregion
		
		#region ReadyVEN
		public virtual bool ReadyVEN
		{
			get => MyDHO.ReadyVEN;
			set
			{
				if (ReadyVEN != value)
				{
					PrePropertySet("ReadyVEN", ReadyVEN, value);
					try
					{
						MyDHO.ReadyVEN = value;
					}
					finally
					{
						PostPropertySet("ReadyVEN", value);
					}
				}
			}
		}
		#endregion
		
		#region SBusNum
		[ValidateStringLengthAttribute(MaxLength = 22)]
		public virtual string SBusNum
		{
			get => MyDHO.SBusNum;
			set
			{
				if (SBusNum != value)
				{
					PrePropertySet("SBusNum", SBusNum, value);
					try
					{
						MyDHO.SBusNum = value;
					}
					finally
					{
						PostPropertySet("SBusNum", value);
					}
				}
			}
		}
		#endregion
		
		#region FiscalStart
		/// <summary>
		/// GetFiscalYearFromDate caches the historical year list against this value. Changing it
		/// forces a reload the next time a date falls outside both the current and last fiscal
		/// ranges. That reload casts this to DateTime, so a null FiscalStart makes it throw
		/// InvalidOperationException.
		/// </summary>
		public virtual DateTime? FiscalStart
		{
			get => MyDHO.FiscalStart;
			set
			{
				if (FiscalStart != value)
				{
					PrePropertySet("FiscalStart", FiscalStart, value);
					try
					{
						MyDHO.FiscalStart = value;
					}
					finally
					{
						PostPropertySet("FiscalStart", value);
					}
				}
			}
		}
		#endregion
		
		#region FiscalStartLY
		/// <summary>
		/// Together with FiscalEndLY, gives the last-year range that GetFiscalYearFromDate checks
		/// after the current one.
		/// </summary>
		public virtual DateTime? FiscalStartLY
		{
			get => MyDHO.FiscalStartLY;
			set
			{
				if (FiscalStartLY != value)
				{
					PrePropertySet("FiscalStartLY", FiscalStartLY, value);
					try
					{
						MyDHO.FiscalStartLY = value;
					}
					finally
					{
						PostPropertySet("FiscalStartLY", value);
					}
				}
			}
		}
		#endregion
		
		#region StatId
		[ValidateStringLengthAttribute(MaxLength = 19)]
		public virtual string StatId
		{
			get => MyDHO.StatId;
			set
			{
				if (StatId != value)
				{
					PrePropertySet("StatId", StatId, value);
					try
					{
						MyDHO.StatId = value;
					}
					finally
					{
						PostPropertySet("StatId", value);
					}
				}
			}
		}
		#endregion
		
		#region Street1
		[ValidateStringLengthAttribute(MaxLength = 50)]
		public virtual string Street1
		{
			get => MyDHO.Street1;
			set
			{
				if (Street1 != value)
				{
					PrePropertySet("Street1", Street1, value);
					try
					{
						MyDHO.Street1 = value;
					}
					finally
					{
						PostPropertySet("Street1", value);
					}
				}
			}
		}
		#endregion
		
		#region Street2
		[ValidateStringLengthAttribute(MaxLength = 50)]
		public virtual string Street2
		{
			get => MyDHO.Street2;
			set
			{
				if (Street2 != value)
				{
					PrePropertySet("Street2", Street2, value);
					try
					{
						MyDHO.Street2 = value;
					}
					finally
					{
						PostPropertySet("Street2", value);
					}
				}
			}
		}
		#endregion

		#region UseClicR
		public virtual bool UseClicR
		{
			get => MyDHO.UseClicR;
			set
			{
				if (UseClicR != value)
				{
					PrePropertySet("UseClicR", UseClicR, value);
					try
					{
						MyDHO.UseClicR = value;
					}
					finally
					{
						PostPropertySet("UseClicR", value);
					}
				}
			}
		}
		#endregion
		
		#region SecondarySetupFlags
		/// <summary>
		/// Stored and merged as a plain short; this class gives its bits no meaning.
		/// </summary>
		public virtual short SecondarySetupFlags
		{
			get => MyDHO.SecondarySetupFlags;
			set
			{
				if (SecondarySetupFlags != value)
				{
					PrePropertySet("SecondarySetupFlags", SecondarySetupFlags, value);
					try
					{
						MyDHO.SecondarySetupFlags = value;
					}
					finally
					{
						PostPropertySet("SecondarySetupFlags", value);
					}
				}
			}
		}
		#endregion
		
		#region MerchantId
		[ValidateStringLengthAttribute(MaxLength = 20)]
		public virtual string MerchantId
		{
			get => MyDHO.MerchantId;
			set
			{
				if (MerchantId != value)
				{
					PrePropertySet("MerchantId", MerchantId, value);
					try
					{
						MyDHO.MerchantId = value;
					}
					finally
					{
						PostPropertySet("MerchantId", value);
					}
				}
			}
		}
		#endregion

		#region MerchantKey
		/// <summary>
		/// Up to 255 characters, matching LENGTH_MERCHANT_KEY; merged like every other field.
		/// </summary>
		[ValidateStringLengthAttribute(MaxLength = 255)]
		public virtual string MerchantKey
		{
			get => MyDHO.MerchantKey;
			set
			{
				if (MerchantKey != value)
				{
					PrePropertySet("MerchantKey", MerchantKey, value);
					try
					{
						MyDHO.MerchantKey = value;
					}
					finally
					{
						PostPropertySet("MerchantKey", value);
					}
				}
			}
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// These three overrides each pass ConnectionManager.Instance.GlobalOperation to the
		/// matching CompanyDLO method and return its result unchanged.
		/// </summary>
		public override int LockNextPID()
		{
			return CompanyDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		public override int GetNextPID()
		{
			return CompanyDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		public override bool IsStatusChanged()
		{
			return CompanyDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Returns a new Company with no id set and no values copied from this one; only the
		/// default constructor's MergeRule is in place.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new Company();
		}
		
		/// <summary>
		/// Supplies the DHO type that MyDHO casts to.
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new CompanyDHO();
		}
		
		/// <summary>
		/// Loads by the id already held in the DHO, so the id must be set first, for example
		/// through Company(int) or the Id setter. The work is done by Load(int), whose TryLoad
		/// result is returned here.
		/// </summary>
		public override bool Load()
		{
			// trigger validation
			bool returnValue = Load(MyDHO.Id);
			if (returnValue)
			{
				PostPropertySet(string.Empty, null);
			}
			return returnValue;
		}

		/// <summary>
		/// Wraps the int in a KeyInfo&lt;int&gt; and hands it to the key overload of
		/// LoadWithChildren, returning that call's result.
		/// </summary>
		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Runs the base reset first and then zeroes the id directly in the DHO, outside change
		/// tracking, so the record stops carrying its old key.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			MyDHO.Id = 0;
		}
		
		/// <summary>
		/// Three-way merge of each field. The base value is the recorded original if
		/// GetOriginalFieldValue has one, otherwise the current value. If the base matches disk,
		/// the field is left alone, so local edits survive. If it differs and the current value
		/// also differs from disk while an original exists, the merge throws. Otherwise the disk
		/// value is taken.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Anything that is not a Company, including null, is rejected with field name "none"
			// before any field is touched.
			Company disk = fromDisk as Company;
			if (disk == null)
			{
				throw new MergePropertyException("Company", "none", this, null);
			}
			
			// Reused for every field: hasOriginal says whether an original was recorded, and orig
			// holds that original or falls back to the current value.
			bool hasOriginal;
			object orig;
			hasOriginal = GetOriginalFieldValue("BusType", out orig);
			if (!hasOriginal)
			{
				orig = BusType;
			}
			if (!Object.Equals(orig, disk.BusType))
			{
				// Worked cases for BusType. Original "A", current "B", disk "C": the base differs
				// from disk and so does the current value, so it throws. Original "A", current
				// "B", disk "B": the else branch assigns "B", which the setter ignores as
				// unchanged. No original, current "A", disk "C": it takes "C". Original "A",
				// current "B", disk "A": the base equals disk, so "B" stays.
				if (hasOriginal && !Object.Equals(BusType, disk.BusType))
				{
					throw new MergePropertyException("Company", "BusType", BusType, disk.BusType);
				}
				else
				{
					// Assignment goes through the property setter, so merged values are tracked
					// exactly like user edits.
					BusType = disk.BusType;
				}
			}
			hasOriginal = GetOriginalFieldValue("BusTypeF", out orig);
			if (!hasOriginal)
			{
				orig = BusTypeF;
			}
			if (!Object.Equals(orig, disk.BusTypeF))
			{
				if (hasOriginal && !Object.Equals(BusTypeF, disk.BusTypeF))
				{
					throw new MergePropertyException("Company", "BusTypeF", BusTypeF, disk.BusTypeF);
				}
				else
				{
					BusTypeF = disk.BusTypeF;
				}
			}
			hasOriginal = GetOriginalFieldValue("CashDate", out orig);
			if (!hasOriginal)
			{
				orig = CashDate;
			}
			if (!Object.Equals(orig, disk.CashDate))
			{
				if (hasOriginal && !Object.Equals(CashDate, disk.CashDate))
				{
					throw new MergePropertyException("Company", "CashDate", CashDate, disk.CashDate);
				}
				else
				{
					CashDate = disk.CashDate;
				}
			}
			hasOriginal = GetOriginalFieldValue("ConversionDate", out orig);
			if (!hasOriginal)
			{
				orig = ConversionDate;
			}
			if (!Object.Equals(orig, disk.ConversionDate))
			{
				if (hasOriginal && !Object.Equals(ConversionDate, disk.ConversionDate))
				{
					throw new MergePropertyException("Company", "ConversionDate", ConversionDate, disk.ConversionDate);
				}
				else
				{
					ConversionDate = disk.ConversionDate;
				}
			}
			hasOriginal = GetOriginalFieldValue("CDateLY", out orig);
			if (!hasOriginal)
			{
				orig = CDateLY;
			}
			if (!Object.Equals(orig, disk.CDateLY))
			{
				if (hasOriginal && !Object.Equals(CDateLY, disk.CDateLY))
				{
					throw new MergePropertyException("Company", "CDateLY", CDateLY, disk.CDateLY);
				}
				else
				{
					CDateLY = disk.CDateLY;
				}
			}
			hasOriginal = GetOriginalFieldValue("City", out orig);
			if (!hasOriginal)
			{
				orig = City;
			}
			if (!Object.Equals(orig, disk.City))
			{
				if (hasOriginal && !Object.Equals(City, disk.City))
				{
					throw new MergePropertyException("Company", "City", City, disk.City);
				}
				else
				{
					City = disk.City;
				}
			}
			hasOriginal = GetOriginalFieldValue("CmpCat", out orig);
			if (!hasOriginal)
			{
				orig = CmpCat;
			}
			if (!Object.Equals(orig, disk.CmpCat))
			{
				if (hasOriginal && !Object.Equals(CmpCat, disk.CmpCat))
				{
					throw new MergePropertyException("Company", "CmpCat", CmpCat, disk.CmpCat);
				}
				else
				{
					CmpCat = disk.CmpCat;
				}
			}
			hasOriginal = GetOriginalFieldValue("CmpLogo", out orig);
			if (!hasOriginal)
			{
				orig = CmpLogo;
			}
			if (!Object.Equals(orig, disk.CmpLogo))
			{
				if (hasOriginal && !Object.Equals(CmpLogo, disk.CmpLogo))
				{
					throw new MergePropertyException("Company", "CmpLogo", CmpLogo, disk.CmpLogo);
				}
				else
				{
					CmpLogo = disk.CmpLogo;
				}
			}
			hasOriginal = GetOriginalFieldValue("CompName", out orig);
			if (!hasOriginal)
			{
				orig = CompName;
			}
			if (!Object.Equals(orig, disk.CompName))
			{
				if (hasOriginal && !Object.Equals(CompName, disk.CompName))
				{
					throw new MergePropertyException("Company", "CompName", CompName, disk.CompName);
				}
				else
				{
					CompName = disk.CompName;
				}
			}
			hasOriginal = GetOriginalFieldValue("CompType", out orig);
			if (!hasOriginal)
			{
				orig = CompType;
			}
			if (!Object.Equals(orig, disk.CompType))
			{
				if (hasOriginal && !Object.Equals(CompType, disk.CompType))
				{
					throw new MergePropertyException("Company", "CompType", CompType, disk.CompType);
				}
				else
				{
					CompType = disk.CompType;
				}
			}
			hasOriginal = GetOriginalFieldValue("Country", out orig);
			if (!hasOriginal)
			{
				orig = Country;
			}
			if (!Object.Equals(orig, disk.Country))
			{
				if (hasOriginal && !Object.Equals(Country, disk.Country))
				{
					throw new MergePropertyException("Company", "Country", Country, disk.Country);
				}
				else
				{
					Country = disk.Country;
				}
			}
			hasOriginal = GetOriginalFieldValue("ActualCountry", out orig);
			if (!hasOriginal)
			{
				orig = ActualCountry;
			}
			if (!Object.Equals(orig, disk.ActualCountry))
			{
				if (hasOriginal && !Object.Equals(ActualCountry, disk.ActualCountry))
				{
					throw new MergePropertyException("Company", "ActualCountry", ActualCountry, disk.ActualCountry);
				}
				else
				{
					ActualCountry = disk.ActualCountry;
				}
			}
			hasOriginal = GetOriginalFieldValue("EarlyCash", out orig);
			if (!hasOriginal)
			{
				orig = EarlyCash;
			}
			if (!Object.Equals(orig, disk.EarlyCash))
			{
				if (hasOriginal && !Object.Equals(EarlyCash, disk.EarlyCash))
				{
					throw new MergePropertyException("Company", "EarlyCash", EarlyCash, disk.EarlyCash);
				}
				else
				{
					EarlyCash = disk.EarlyCash;
				}
			}
			hasOriginal = GetOriginalFieldValue("Fax", out orig);
			if (!hasOriginal)
			{
				orig = Fax;
			}
			if (!Object.Equals(orig, disk.Fax))
			{
				if (hasOriginal && !Object.Equals(Fax, disk.Fax))
				{
					throw new MergePropertyException("Company", "Fax", Fax, disk.Fax);
				}
				else
				{
					Fax = disk.Fax;
				}
			}
			hasOriginal = GetOriginalFieldValue("FiscalEnd", out orig);
			if (!hasOriginal)
			{
				orig = FiscalEnd;
			}
			if (!Object.Equals(orig, disk.FiscalEnd))
			{
				if (hasOriginal && !Object.Equals(FiscalEnd, disk.FiscalEnd))
				{
					throw new MergePropertyException("Company", "FiscalEnd", FiscalEnd, disk.FiscalEnd);
				}
				else
				{
					FiscalEnd = disk.FiscalEnd;
				}
			}
			hasOriginal = GetOriginalFieldValue("FiscalEndLY", out orig);
			if (!hasOriginal)
			{
				orig = FiscalEndLY;
			}
			if (!Object.Equals(orig, disk.FiscalEndLY))
			{
				if (hasOriginal && !Object.Equals(FiscalEndLY, disk.FiscalEndLY))
				{
					throw new MergePropertyException("Company", "FiscalEndLY", FiscalEndLY, disk.FiscalEndLY);
				}
				else
				{
					FiscalEndLY = disk.FiscalEndLY;
				}
			}
			hasOriginal = GetOriginalFieldValue("FedId", out orig);
			if (!hasOriginal)
			{
				orig = FedId;
			}
			if (!Object.Equals(orig, disk.FedId))
			{
				if (hasOriginal && !Object.Equals(FedId, disk.FedId))
				{
					throw new MergePropertyException("Company", "FedId", FedId, disk.FedId);
				}
				else
				{
					FedId = disk.FedId;
				}
			}
			hasOriginal = GetOriginalFieldValue("FileName", out orig);
			if (!hasOriginal)
			{
				orig = FileName;
			}
			if (!Object.Equals(orig, disk.FileName))
			{
				if (hasOriginal && !Object.Equals(FileName, disk.FileName))
				{
					throw new MergePropertyException("Company", "FileName", FileName, disk.FileName);
				}
				else
				{
					FileName = disk.FileName;
				}
			}
			// The key itself is merged: a disk copy with a different Id replaces this Id unless a
			// recorded original exists and the current Id also differs from disk.
			hasOriginal = GetOriginalFieldValue("Id", out orig);
			if (!hasOriginal)
			{
				orig = Id;
			}
			if (!Object.Equals(orig, disk.Id))
			{
				if (hasOriginal && !Object.Equals(Id, disk.Id))
				{
					throw new MergePropertyException("Company", "Id", Id, disk.Id);
				}
				else
				{
					Id = disk.Id;
				}
			}
			hasOriginal = GetOriginalFieldValue("IEType", out orig);
			if (!hasOriginal)
			{
				orig = IEType;
			}
			if (!Object.Equals(orig, disk.IEType))
			{
				if (hasOriginal && !Object.Equals(IEType, disk.IEType))
				{
					throw new MergePropertyException("Company", "IEType", IEType, disk.IEType);
				}
				else
				{
					IEType = disk.IEType;
				}
			}
			hasOriginal = GetOriginalFieldValue("ITLstClr", out orig);
			if (!hasOriginal)
			{
				orig = ITLstClr;
			}
			if (!Object.Equals(orig, disk.ITLstClr))
			{
				if (hasOriginal && !Object.Equals(ITLstClr, disk.ITLstClr))
				{
					throw new MergePropertyException("Company", "ITLstClr", ITLstClr, disk.ITLstClr);
				}
				else
				{
					ITLstClr = disk.ITLstClr;
				}
			}
			hasOriginal = GetOriginalFieldValue("LULstClr", out orig);
			if (!hasOriginal)
			{
				orig = LULstClr;
			}
			if (!Object.Equals(orig, disk.LULstClr))
			{
				if (hasOriginal && !Object.Equals(LULstClr, disk.LULstClr))
				{
					throw new MergePropertyException("Company", "LULstClr", LULstClr, disk.LULstClr);
				}
				else
				{
					LULstClr = disk.LULstClr;
				}
			}
			hasOriginal = GetOriginalFieldValue("MRQID", out orig);
			if (!hasOriginal)
			{
				orig = MRQID;
			}
			if (!Object.Equals(orig, disk.MRQID))
			{
				if (hasOriginal && !Object.Equals(MRQID, disk.MRQID))
				{
					throw new MergePropertyException("Company", "MRQID", MRQID, disk.MRQID);
				}
				else
				{
					MRQID = disk.MRQID;
				}
			}
			hasOriginal = GetOriginalFieldValue("Phone1", out orig);
			if (!hasOriginal)
			{
				orig = Phone1;
			}
			if (!Object.Equals(orig, disk.Phone1))
			{
				if (hasOriginal && !Object.Equals(Phone1, disk.Phone1))
				{
					throw new MergePropertyException("Company", "Phone1", Phone1, disk.Phone1);
				}
				else
				{
					Phone1 = disk.Phone1;
				}
			}
			hasOriginal = GetOriginalFieldValue("Phone2", out orig);
			if (!hasOriginal)
			{
				orig = Phone2;
			}
			if (!Object.Equals(orig, disk.Phone2))
			{
				if (hasOriginal && !Object.Equals(Phone2, disk.Phone2))
				{
					throw new MergePropertyException("Company", "Phone2", Phone2, disk.Phone2);
				}
				else
				{
					Phone2 = disk.Phone2;
				}
			}
			hasOriginal = GetOriginalFieldValue("PostalZip", out orig);
			if (!hasOriginal)
			{
				orig = PostalZip;
			}
			if (!Object.Equals(orig, disk.PostalZip))
			{
				if (hasOriginal && !Object.Equals(PostalZip, disk.PostalZip))
				{
					throw new MergePropertyException("Company", "PostalZip", PostalZip, disk.PostalZip);
				}
				else
				{
					PostalZip = disk.PostalZip;
				}
			}
			hasOriginal = GetOriginalFieldValue("ProvNum", out orig);
			if (!hasOriginal)
			{
				orig = ProvNum;
			}
			if (!Object.Equals(orig, disk.ProvNum))
			{
				if (hasOriginal && !Object.Equals(ProvNum, disk.ProvNum))
				{
					throw new MergePropertyException("Company", "ProvNum", ProvNum, disk.ProvNum);
				}
				else
				{
					ProvNum = disk.ProvNum;
				}
			}
			hasOriginal = GetOriginalFieldValue("ProvState", out orig);
			if (!hasOriginal)
			{
				orig = ProvState;
			}
			if (!Object.Equals(orig, disk.ProvState))
			{
				if (hasOriginal && !Object.Equals(ProvState, disk.ProvState))
				{
					throw new MergePropertyException("Company", "ProvState", ProvState, disk.ProvState);
				}
				else
				{
					ProvState = disk.ProvState;
				}
			}
			hasOriginal = GetOriginalFieldValue("ReadyCEN", out orig);
			if (!hasOriginal)
			{
				orig = ReadyCEN;
			}
			if (!Object.Equals(orig, disk.ReadyCEN))
			{
				if (hasOriginal && !Object.Equals(ReadyCEN, disk.ReadyCEN))
				{
					throw new MergePropertyException("Company", "ReadyCEN", ReadyCEN, disk.ReadyCEN);
				}
				else
				{
					ReadyCEN = disk.ReadyCEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("ReadyGEN", out orig);
			if (!hasOriginal)
			{
				orig = ReadyGEN;
			}
			if (!Object.Equals(orig, disk.ReadyGEN))
			{
				if (hasOriginal && !Object.Equals(ReadyGEN, disk.ReadyGEN))
				{
					throw new MergePropertyException("Company", "ReadyGEN", ReadyGEN, disk.ReadyGEN);
				}
				else
				{
					ReadyGEN = disk.ReadyGEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("ReadyINV", out orig);
			if (!hasOriginal)
			{
				orig = ReadyINV;
			}
			if (!Object.Equals(orig, disk.ReadyINV))
			{
				if (hasOriginal && !Object.Equals(ReadyINV, disk.ReadyINV))
				{
					throw new MergePropertyException("Company", "ReadyINV", ReadyINV, disk.ReadyINV);
				}
				else
				{
					ReadyINV = disk.ReadyINV;
				}
			}
			hasOriginal = GetOriginalFieldValue("ReadyJEN", out orig);
			if (!hasOriginal)
			{
				orig = ReadyJEN;
			}
			if (!Object.Equals(orig, disk.ReadyJEN))
			{
				if (hasOriginal && !Object.Equals(ReadyJEN, disk.ReadyJEN))
				{
					throw new MergePropertyException("Company", "ReadyJEN", ReadyJEN, disk.ReadyJEN);
				}
				else
				{
					ReadyJEN = disk.ReadyJEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("ReadyMEN", out orig);
			if (!hasOriginal)
			{
				orig = ReadyMEN;
			}
			if (!Object.Equals(orig, disk.ReadyMEN))
			{
				if (hasOriginal && !Object.Equals(ReadyMEN, disk.ReadyMEN))
				{
					throw new MergePropertyException("Company", "ReadyMEN", ReadyMEN, disk.ReadyMEN);
				}
				else
				{
					ReadyMEN = disk.ReadyMEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("ReadyVEN", out orig);
			if (!hasOriginal)
			{
				orig = ReadyVEN;
			}
			if (!Object.Equals(orig, disk.ReadyVEN))
			{
				if (hasOriginal && !Object.Equals(ReadyVEN, disk.ReadyVEN))
				{
					throw new MergePropertyException("Company", "ReadyVEN", ReadyVEN, disk.ReadyVEN);
				}
				else
				{
					ReadyVEN = disk.ReadyVEN;
				}
			}
			hasOriginal = GetOriginalFieldValue("SBusNum", out orig);
			if (!hasOriginal)
			{
				orig = SBusNum;
			}
			if (!Object.Equals(orig, disk.SBusNum))
			{
				if (hasOriginal && !Object.Equals(SBusNum, disk.SBusNum))
				{
					throw new MergePropertyException("Company", "SBusNum", SBusNum, disk.SBusNum);
				}
				else
				{
					SBusNum = disk.SBusNum;
				}
			}
			hasOriginal = GetOriginalFieldValue("FiscalStart", out orig);
			if (!hasOriginal)
			{
				orig = FiscalStart;
			}
			if (!Object.Equals(orig, disk.FiscalStart))
			{
				if (hasOriginal && !Object.Equals(FiscalStart, disk.FiscalStart))
				{
					throw new MergePropertyException("Company", "FiscalStart", FiscalStart, disk.FiscalStart);
				}
				else
				{
					FiscalStart = disk.FiscalStart;
				}
			}
			hasOriginal = GetOriginalFieldValue("FiscalStartLY", out orig);
			if (!hasOriginal)
			{
				orig = FiscalStartLY;
			}
			if (!Object.Equals(orig, disk.FiscalStartLY))
			{
				if (hasOriginal && !Object.Equals(FiscalStartLY, disk.FiscalStartLY))
				{
					throw new MergePropertyException("Company", "FiscalStartLY", FiscalStartLY, disk.FiscalStartLY);
				}
				else
				{
					FiscalStartLY = disk.FiscalStartLY;
				}
			}
			hasOriginal = GetOriginalFieldValue("StatId", out orig);
			if (!hasOriginal)
			{
				orig = StatId;
			}
			if (!Object.Equals(orig, disk.StatId))
			{
				if (hasOriginal && !Object.Equals(StatId, disk.StatId))
				{
					throw new MergePropertyException("Company", "StatId", StatId, disk.StatId);
				}
				else
				{
					StatId = disk.StatId;
				}
			}
			hasOriginal = GetOriginalFieldValue("Street1", out orig);
			if (!hasOriginal)
			{
				orig = Street1;
			}
			if (!Object.Equals(orig, disk.Street1))
			{
				if (hasOriginal && !Object.Equals(Street1, disk.Street1))
				{
					throw new MergePropertyException("Company", "Street1", Street1, disk.Street1);
				}
				else
				{
					Street1 = disk.Street1;
				}
			}
			hasOriginal = GetOriginalFieldValue("Street2", out orig);
			if (!hasOriginal)
			{
				orig = Street2;
			}
			if (!Object.Equals(orig, disk.Street2))
			{
				if (hasOriginal && !Object.Equals(Street2, disk.Street2))
				{
					throw new MergePropertyException("Company", "Street2", Street2, disk.Street2);
				}
				else
				{
					Street2 = disk.Street2;
				}
			}
			hasOriginal = GetOriginalFieldValue("UseClicR", out orig);
			if (!hasOriginal)
			{
				orig = UseClicR;
			}
			if (!Object.Equals(orig, disk.UseClicR))
			{
				if (hasOriginal && !Object.Equals(UseClicR, disk.UseClicR))
				{
					throw new MergePropertyException("Company", "UseClicR", UseClicR, disk.UseClicR);
				}
				else
				{
					UseClicR = disk.UseClicR;
				}
			}
			hasOriginal = GetOriginalFieldValue("SecondarySetupFlags", out orig);
			if (!hasOriginal)
			{
				orig = SecondarySetupFlags;
			}
			if (!Object.Equals(orig, disk.SecondarySetupFlags))
			{
				if (hasOriginal && !Object.Equals(SecondarySetupFlags, disk.SecondarySetupFlags))
				{
					throw new MergePropertyException("Company", "SecondarySetupFlags", SecondarySetupFlags, disk.SecondarySetupFlags);
				}
				else
				{
					SecondarySetupFlags = disk.SecondarySetupFlags;
				}
			}
			hasOriginal = GetOriginalFieldValue("MerchantId", out orig);
			if (!hasOriginal)
			{
				orig = MerchantId;
			}
			if (!Object.Equals(orig, disk.MerchantId))
			{
				if (hasOriginal && !Object.Equals(MerchantId, disk.MerchantId))
				{
					throw new MergePropertyException("Company", "MerchantId", MerchantId, disk.MerchantId);
				}
				else
				{
					MerchantId = disk.MerchantId;
				}
			}
			hasOriginal = GetOriginalFieldValue("MerchantKey", out orig);
			if (!hasOriginal)
			{
				orig = MerchantKey;
			}
			if (!Object.Equals(orig, disk.MerchantKey))
			{
				if (hasOriginal && !Object.Equals(MerchantKey, disk.MerchantKey))
				{
					throw new MergePropertyException("Company", "MerchantKey", MerchantKey, disk.MerchantKey);
				}
				else
				{
					MerchantKey = disk.MerchantKey;
				}
			}

			// Reached only when no field threw. If a field conflicts, the fields before it have
			// already taken their disk values when the exception leaves.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		/// <summary>
		/// Builds a new Company and fills it by loading this entity's key, so its values come from
		/// storage, not from this object's unsaved state.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			Company newCurrent = new Company();
			newCurrent.LoadByKey(DHO.Key);
			return newCurrent;
		}
		
		/// <summary>
		/// Private bridge to the base Load(KeyInfoBase), used only by NewBasedOnCurrent.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			this.Load(keyInfo);
		}
		
		#endregion
		
		#region Data Access Methods
		
		/// <summary>
		/// Every static data access method below uses the same shape: call CompanyDLO with the
		/// global operation, catch DatabaseException, rethrow it inside a transaction, and
		/// otherwise pass it to DomainExceptionHandler.
		/// </summary>
		public static int DeleteAll()
		{
			int returnValue = 0;
			try
			{
				returnValue = CompanyDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseExc)
			{
				// Inside a transaction the error is rethrown unchanged with its stack, so the
				// caller running the transaction receives it.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				// Outside a transaction the handler deals with the error; if it returns, the
				// method returns 0.
				DomainExceptionHandler.HandleException(databaseExc);
			}
			return returnValue;
		}
		
		#region CountAll
		/// <summary>
		/// Returns 0 when a handled database error occurs, which a caller cannot tell apart from an
		/// empty table.
		/// </summary>
		public static long CountAll()
		{
			long returnValue = 0;
			try
			{
				returnValue = CompanyDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(databaseExc);
			}
			return returnValue;
		}
		#endregion
		
		#region DoesAnyExist
		/// <summary>
		/// Returns false after a handled database error, the same value as an empty table.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool returnValue = false;
			try
			{
				returnValue = CompanyDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(databaseExc);
			}
			return returnValue;
		}
		#endregion
		
		#region Delete
		public static void Delete(int id)
		{
			try
			{
				// Wraps the single id in a one-element key array, because DeleteKeys takes a batch
				// of keys.
				CompanyDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(databaseExc);
			}
		}
		#endregion
		
		#region Load
		/// <summary>
		/// Uses TryLoad and returns its result. PostPropertySet(string.Empty, null) runs only on
		/// success, so a failed load produces no notification.
		/// </summary>
		public bool Load(int id)
		{
			// trigger validation
			bool returnValue = TryLoad(new KeyInfo<int>(id));
			if (returnValue)
			{
				PostPropertySet(string.Empty, null);
			}
			return returnValue;
		}
		
		/// <summary>
		/// Unlike Load(int), calls the key overload of Load and then PostPropertySet(string.Empty,
		/// null) without checking any result.
		/// </summary>
		public void LoadExists(int id)
		{
			// trigger validation
			Load(new KeyInfo<int>(id));
			PostPropertySet(string.Empty, null);
		}
		#endregion
		
		#region DoesExist
		public static bool DoesExist(int id)
		{
			bool returnValue = false;
			try
			{
				// Delegates to Entity.DoesEntityExist with this class's DLO; returns false after a
				// handled database error.
				returnValue = Entity.DoesEntityExist(new KeyInfo<int>(id), CompanyDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(databaseExc);
			}
			return returnValue;
		}
		#endregion		
		
		#region DeleteByFilter
		/// <summary>
		/// Deletes whatever rows match the filter in one DLO call; nothing is returned to report
		/// how many rows were removed.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				CompanyDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(databaseExc);
			}
		}
		#endregion		
		#endregion
		#region Events
		/// <summary>
		/// Static events kept by the base under typeof(Company), so a handler hears about saves of
		/// any Company, not one instance.
		/// </summary>
		public static event SavedEventHandler CompanySaved
		{
			add { AddStaticSavedEventHandler(value, typeof(Company)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(Company)); }
		}
		
		/// <summary>
		/// Same per-type registration for deletions, through the base's deleted-handler helpers.
		/// </summary>
		public static event DeletedEventHandler CompanyDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(Company)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(Company)); }
		}
		#endregion
		
		#region Singleton Members
		/// <summary>
		/// Cache used by GetFiscalYearFromDate: the loaded historical ranges and the FiscalStart
		/// value they were loaded against.
		/// </summary>
		private HistFiscalYearRangeList m_histYearList;
		private DateTime m_currentFiscalStart;

		/// <summary>
		/// It returns the latest IT adjustment date, or Conversion date, use it with caution.
		/// </summary>
		public DateTime? GetITEarliestAdjustDate()
		{
			// Applies MaxOf twice to get the latest of ITLstClr, LULstClr and ConversionDate. With
			// three dates where LULstClr is the latest, the first call yields LULstClr and the
			// second keeps it over ConversionDate.
			DateTime? earlest = SimplyBaseDate.MaxOf(ITLstClr, LULstClr);
			return SimplyBaseDate.MaxOf(earlest, ConversionDate);
		}

		/// <summary>
		/// One instance shared by every caller; Instance fills it, PurgeSetting clears it and
		/// SetInstance replaces it.
		/// </summary>
		private static Company m_instance;
		public static Company Instance
		{
			get
			{
				// Created on first use only: later reads return the same object until PurgeSetting
				// or SetInstance changes it.
				if (m_instance == null)
				{
					// Id 1 is written into the DHO through the int constructor before LoadSetting
					// runs.
					m_instance = new Company(1);
					try
					{
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch
					{
						m_instance = null;
						throw;
					}
				}
				return m_instance;
			}
		}

		/// <summary>
		/// Acts on the static instance, whatever object it is called on: it unregisters that
		/// instance and clears it, so the next Instance access reloads from scratch.
		/// </summary>
		public override void PurgeSetting()
		{
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}

		/// <summary>
		/// The argument must be a Company, or the cast throws InvalidCastException. A clone is
		/// stored, so the shared instance is a different object from the one passed in.
		/// </summary>
		public override void SetInstance(ICompanySetting ICompanySetting)
		{
			m_instance = (Company)((Company)ICompanySetting).Clone();
		}

        /// <summary>
        /// True only when ActualCountry equals 6; Country is not consulted.
        /// </summary>
        public bool IsIndia()
        {
            return (Company.INDIA == ActualCountry);
        }

		#region Fiscal year
		/// <summary>
		/// Maps 1000 (current fiscal year) to 1002, so in numeric order the current year ranks
		/// above last year's 1001. For example, a date in the current range gives 1002, one in last
		/// year's range gives 1001, and an unmatched date gives 0.
		/// </summary>
		public int GetFiscalYearForSorting(DateTime? dateTime)
		{
			int year = GetFiscalYearFromDate(dateTime);
			if (year == 1000)
			{
				year = 1002;
			}
			return year;
		}

		/// <summary>
		/// Returns 1000 for a date in the current fiscal range, 1001 for last year's, a historical
		/// range's HistSet value if one contains it, or 0 if none does.
		/// </summary>
		public int GetFiscalYearFromDate(DateTime? dateTime)
		{
			// A null date is rejected before any range is checked.
			if(!dateTime.HasValue)
			{				
                throw new ArgumentNullException("Cannot get fiscal year from null date");
			}

			int _fiscalYear = 0;

			// The current and last-year tests read dates from the singleton Instance, while the
			// cache check below compares against this object's FiscalStart.
			if (SimplyBaseDate.IsDateInRange(dateTime, Instance.FiscalStart, Instance.FiscalEnd))
			{
				_fiscalYear = 1000;//FISCAL;
			}
			else if (SimplyBaseDate.IsDateInRange(dateTime, Instance.FiscalStartLY, Instance.FiscalEndLY))
			{
				_fiscalYear = 1001;//LASTFISCAL;
			}
			else
			{
				// The historical list is rebuilt when it has never been built, when FiscalStart
				// has changed since the last build, or when its count differs from
				// CompOther.Instance.ActHistSt. For example, with three ranges cached and
				// ActHistSt now 4, the list is loaded again.
				if (m_histYearList == null || !SimplyBaseDate.IsEqualTo(m_currentFiscalStart, FiscalStart) || m_histYearList.Count != CompOther.Instance.ActHistSt)
				{
					m_histYearList = new HistFiscalYearRangeList();
					// With no historical years the new list stays empty. Its count of 0 then
					// matches ActHistSt, so the empty list is kept on later calls.
					if (CompOther.Instance.ActHistSt > 0)
					{
						m_histYearList.Load();
					}
					// Records the FiscalStart the list was built against, for comparison in the
					// next call's rebuild check.
					m_currentFiscalStart = (DateTime)FiscalStart;
				}
				// The loop does not stop at the first match: if ranges overlap, the last matching
				// range in list order decides the result.
				foreach (HistFiscalYearRange range in m_histYearList)
				{
					if (SimplyBaseDate.IsDateInRange(dateTime, range.FiscalStart, range.FiscalEnd))
					{
						_fiscalYear = range.HistSet;
					}
				}
			}
			// Stays 0 when the date falls in no current, last-year or historical range.
			return _fiscalYear;
		}

		#endregion

		#region Address definition
		/// <summary>
		/// Formatting is left to SimplyFormat.FormatAddresslines, which receives this company and
		/// true; this class builds no lines itself.
		/// </summary>
		public string[] CreateAddressLines()
		{
			return SimplyFormat.FormatAddresslines(this, true);
		}
		#endregion

		#endregion

	}
}
