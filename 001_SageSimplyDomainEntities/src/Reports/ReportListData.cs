using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities.Reports
{
	#region Customer Group List Data

	[Serializable]
	public class CustGrpListRptData : VCGrpListRptData
	{
		#region Customer Data

		/// <summary>
		/// Initializes a new instance of the CustGrpListRptData class
		/// </summary>
		public CustGrpListRptData()
		{
			// The default constructor creates its own empty DHO, so MyTransientDHO is never null
			// for an instance built here.
			var dho = new CustGrpListRptDataDHO();
			TransientDHO = dho;
		}

		/// <summary>
		/// Initializes a new instance of the CustGrpListRptData class
		/// </summary>
		public CustGrpListRptData(CustGrpListRptDataDHO dho)
			: base(dho)
		{
		}

		/// <summary>
		/// Gets or sets the Cust ID
		/// </summary>
		/// <value></value>
		public override int ID
		{
			get { return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Name
		/// </summary>
		/// <value></value>
		public override string Name
		{
			get { return MyTransientDHO.sName; }
			set { MyTransientDHO.sName = value; }
		}

		/// <summary>
		/// Gets or sets the Cust ContactName
		/// </summary>
		/// <value></value>
		public override string CntcName
		{
			get { return MyTransientDHO.sCntcName; }
			set { MyTransientDHO.sCntcName = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Street1
		/// </summary>
		/// <value></value>
		public override string Street1
		{
			get { return MyTransientDHO.sStreet1; }
			set { MyTransientDHO.sStreet1 = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Street2
		/// </summary>
		/// <value></value>
		public override string Street2
		{
			get { return MyTransientDHO.sStreet2; }
			set { MyTransientDHO.sStreet2 = value; }
		}

		/// <summary>
		/// Gets or sets the Cust City
		/// </summary>
		/// <value></value>
		public override string City
		{
			get { return MyTransientDHO.sCity; }
			set { MyTransientDHO.sCity = value; }
		}

		/// <summary>
		/// Gets or sets the Cust ProvState
		/// </summary>
		/// <value></value>
		public override string ProvState
		{
			get { return MyTransientDHO.sProvState; }
			set { MyTransientDHO.sProvState = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Country
		/// </summary>
		/// <value></value>
		public override string Country
		{
			get { return MyTransientDHO.sCountry; }
			set { MyTransientDHO.sCountry = value; }
		}

		/// <summary>
		/// Gets or sets the Cust PostalZip
		/// </summary>
		/// <value></value>
		public override string PostalZip
		{
			get { return MyTransientDHO.sPostalZip; }
			set { MyTransientDHO.sPostalZip = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Phone1
		/// </summary>
		/// <value></value>
		public override string Phone1
		{
			get { return MyTransientDHO.sPhone1; }
			set { MyTransientDHO.sPhone1 = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Phone2
		/// </summary>
		/// <value></value>
		public override string Phone2
		{
			get { return MyTransientDHO.sPhone2; }
			set { MyTransientDHO.sPhone2 = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Fax
		/// </summary>
		/// <value></value>
		public override string Fax
		{
			get { return MyTransientDHO.sFax; }
			set { MyTransientDHO.sFax = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Email
		/// </summary>
		/// <value></value>
		public override string Email
		{
			get { return MyTransientDHO.sEmail; }
			set { MyTransientDHO.sEmail = value; }
		}

		/// <summary>
		/// Gets or sets the Cust WebSite
		/// </summary>
		/// <value></value>
		public override string WebSite
		{
			get { return MyTransientDHO.sWebSite; }
			set { MyTransientDHO.sWebSite = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Since
		/// </summary>
		/// <value></value>
		public override DateTime? Since
		{
			get { return MyTransientDHO.dtSince; }
			set { MyTransientDHO.dtSince = value; }
		}

		/// <summary>
		/// Gets or sets the Cust LastSal
		/// </summary>
		/// <value></value>
		public DateTime? LastSal
		{
			get { return MyTransientDHO.dtLastSal; }
			set { MyTransientDHO.dtLastSal = value; }
		}

		/// <summary>
		/// Property required for parent
		/// </summary>
		public override DateTime? LastDate
		{
			// LastDate is the base-class name for the same value, so both properties read and
			// write the single DHO field dtLastSal.
			get { return LastSal; }
			set { LastSal = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Inactive
		/// </summary>
		/// <value></value>
		public override bool Inactive
		{
			get { return MyTransientDHO.bInactive; }
			set { MyTransientDHO.bInactive = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Internal
		/// </summary>
		/// <value></value>
		public override bool Internal
		{
			// Internal maps to the customer-specific DHO flag bIntCust. The inventory class maps
			// the same property to bIntServ.
			get { return MyTransientDHO.bIntCust; }
			set { MyTransientDHO.bIntCust = value; }
		}

		/// <summary>
		/// Gets or sets the Cust Total
		/// </summary>
		/// <value></value>
		public override double Total
		{
			get { return MyTransientDHO.dTotal; }
			set { MyTransientDHO.dTotal = value; }
		}

		/// <summary>
		/// Gets or sets the Cust YTD
		/// </summary>
		/// <value></value>
		public override double YTD
		{
			get { return MyTransientDHO.dYtd; }
			set { MyTransientDHO.dYtd = value; }
		}

		/// <summary>
		/// Gets or sets the Cust CrLimit
		/// </summary>
		/// <value></value>
		public double CrLimit
		{
			get { return MyTransientDHO.dCrLimit; }
			set { MyTransientDHO.dCrLimit = value; }
		}

		/// <summary>
		/// Gets or sets the Cust CurrncyId
		/// </summary>
		/// <value></value>
		public int CurrncyId
		{
			get { return MyTransientDHO.lCurrncyId; }
			set { MyTransientDHO.lCurrncyId = value; }
		}

		/// <summary>
		/// Gets or sets the Cust DfltDptId
		/// </summary>
		/// <value></value>
		public override int DfltDptId
		{
			get { return MyTransientDHO.lDfltDptId; }
			set { MyTransientDHO.lDfltDptId = value; }
		}

		/// <summary>
		/// Gets or sets the Cust DeptCode
		/// </summary>
		/// <value></value>
		public override string DeptCode
		{
			get { return MyTransientDHO.sDeptCode; }
			set { MyTransientDHO.sDeptCode = value; }
		}

		/// <summary>
		/// Gets or sets the Cust DeptDesc
		/// </summary>
		/// <value></value>
		public override string DeptDesc
		{
			// The description is stored in two DHO fields, one per language. The getter and setter
			// both read the language at call time, so a value set while English is active is not
			// visible after switching to French.
			get { return SimplyLanguage.Instance.UseEnglish() ? MyTransientDHO.sDeptDesc : MyTransientDHO.sDeptDescF; }
			set { if (SimplyLanguage.Instance.UseEnglish()) MyTransientDHO.sDeptDesc = value; else MyTransientDHO.sDeptDescF = value; }
		}

		/// <summary>
		/// Gets or sets the Cust UsrDfnd1
		/// </summary>
		/// <value></value>
		public override string UsrDfnd1
		{
			get { return MyTransientDHO.sUsrDfnd1; }
			set { MyTransientDHO.sUsrDfnd1 = value; }
		}

		/// <summary>
		/// Gets or sets the Cust UsrDfnd2
		/// </summary>
		/// <value></value>
		public override string UsrDfnd2
		{
			get { return MyTransientDHO.sUsrDfnd2; }
			set { MyTransientDHO.sUsrDfnd2 = value; }
		}

		/// <summary>
		/// Gets or sets the Cust UsrDfnd3
		/// </summary>
		/// <value></value>
		public override string UsrDfnd3
		{
			get { return MyTransientDHO.sUsrDfnd3; }
			set { MyTransientDHO.sUsrDfnd3 = value; }
		}

		/// <summary>
		/// Gets or sets the Cust UsrDfnd4
		/// </summary>
		/// <value></value>
		public override string UsrDfnd4
		{
			get { return MyTransientDHO.sUsrDfnd4; }
			set { MyTransientDHO.sUsrDfnd4 = value; }
		}

		/// <summary>
		/// Gets or sets the Cust UsrDfnd5
		/// </summary>
		/// <value></value>
		public override string UsrDfnd5
		{
			get { return MyTransientDHO.sUsrDfnd5; }
			set { MyTransientDHO.sUsrDfnd5 = value; }
		}

		/// <summary>
		/// Salesperson name for this Customer
		/// </summary>
		public string Salesperson
		{
			get { return MyTransientDHO.Salesperson; }
			set { MyTransientDHO.Salesperson = value; }
		}

		/// <summary>
		/// Returns the price desc in the correct language
		/// </summary>
		public string PrcDescToUse
		{
			// The language is checked on every read, so this value can differ between two reads if
			// the program's language changes in between. PrcDesc and PrcDescF stay available for
			// reports that need a specific language.
			get { return SimplyLanguage.Instance.UseEnglish() ? PrcDesc : PrcDescF; }
		}

		/// <summary>
		/// Short description of price even in French, if user works in French
		/// </summary>
		public string PrcDesc
		{
			get { return MyTransientDHO.PrcDesc; }
			set { MyTransientDHO.PrcDesc = value; }
		}

		/// <summary>
		/// Short description of price even in English, if user works in English
		/// </summary>
		public string PrcDescF
		{
			get { return MyTransientDHO.PrcDescF; }
			set { MyTransientDHO.PrcDescF = value; }
		}

		/// <summary>
		/// Tax code id for this Customer
		/// </summary>
		public int TaxCode
		{
			get { return MyTransientDHO.lTaxCode; }
			set { MyTransientDHO.lTaxCode = value; }
		}

		/// <summary>
		/// TaxCodeStr is not stored in the DHO; it starts empty and is set separately from TaxCode
		/// by whoever fills the report.
		/// </summary>
		private string m_taxCodeStr = "";
		/// <summary>
		/// Tax code string used in the report
		/// </summary>
		public string TaxCodeStr
		{
			get { return m_taxCodeStr; }
			set { m_taxCodeStr = value; }
		}

		/// <summary>
		/// This field starts as null, not as an empty list, so readers must check for null before
		/// enumerating it.
		/// </summary>
		private List<CustListRptShipTo> m_addresses;
		/// <summary>
		/// List of ship to addresses
		/// </summary>
		public List<CustListRptShipTo> Addresses
		{
			get { return m_addresses; }
			set { m_addresses = value; }
		}

		/// <summary>
		/// Combined information to describe early payment terms
		/// </summary>
		public string EarlyPaymentTerms
		{
			get
			{
				// The resource string is a composite format: {0} is the discount, {1} the discount
				// days, {2} the net days. If the resource has fewer placeholders, later values are
				// dropped; if it has more than three, string.Format throws.
				string format = SimplyLanguage.Instance.GetString("Misc", "CENEARLYPAYMENT");
				// The discount is formatted with two decimals before insertion, so the resource
				// does not control its precision.
				string pay = SimplyFormat.FormatNegFloat(DiscPay, 2, 4u);
				return string.Format(format, pay, DiscDay, NetDay);
			}
		}

		/// <summary>
		/// Discount paid for this Customer
		/// </summary>
		public double DiscPay
		{
			get { return MyTransientDHO.fDiscPay; }
			set { MyTransientDHO.fDiscPay = value; }
		}

		/// <summary>
		/// Discount days for this Customer
		/// </summary>
		public short DiscDay
		{
			get { return MyTransientDHO.nDiscDay; }
			set { MyTransientDHO.nDiscDay = value; }
		}

		/// <summary>
		/// Net days for this Customer
		/// </summary>
		public short NetDay
		{
			get { return MyTransientDHO.nNetDay; }
			set { MyTransientDHO.nNetDay = value; }
		}

		#endregion

		#region public helpers

		/// <summary>
		/// Gets at the DHO for my properties
		/// </summary>
		public CustGrpListRptDataDHO MyTransientDHO
		{
			// This uses "as", so it yields null if TransientDHO was replaced with another DHO
			// type, and every property above would then throw NullReferenceException. Both
			// constructors install a CustGrpListRptDataDHO.
			get { return (TransientDHO as CustGrpListRptDataDHO); }
		}

		/// <summary>
		/// Gets value of the named property
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		public override Object GetPropertyValue(string property)
		{
			// Only members declared on this class are handled here. Overridden members such as ID
			// or Name fall through to the base lookup, which is expected to resolve them through
			// the overrides. A name that matches no case goes to the base class as well.
			switch (property)
			{
				case "LastSal":
					return LastSal;
				case "CrLimit":
					return CrLimit;
				case "CurrncyId":
					return CurrncyId;
				case "Salesperson":
					return Salesperson;
				case "PrcDescToUse":
					return PrcDescToUse;
				case "PrcDesc":
					return PrcDesc;
				case "PrcDescF":
					return PrcDescF;
				case "TaxCode":
					return TaxCode;
				case "TaxCodeStr":
					return TaxCodeStr;
				case "Addresses":
					return Addresses;
				case "EarlyPaymentTerms":
					return EarlyPaymentTerms;
				case "DiscPay":
					return DiscPay;
				case "DiscDay":
					return DiscDay;
				case "NetDay":
					return NetDay;
				default:
					return base.GetPropertyValue(property);
			}
		}
		#endregion
	}

	public class CustGrpListRptDataList : TransientEntityList<CustGrpListRptData>
	{

		#region public helpers
		public void Load(IBasicList sortCriteria, IBasicList filterCriteria)
		{

			// The rows are read through the program-wide GlobalOperation connection. The sort and
			// filter lists are passed to the data layer unchanged.
			base.TransformDHOList(new CustGrpListRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, sortCriteria, filterCriteria
			));
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Return a shallow copy of the list
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// CopyTo fills the new list with the same entity references, so editing an item
			// through the clone also changes it in the original list.
			CustGrpListRptDataList clone = new CustGrpListRptDataList();
			CopyTo(clone);
			return clone;
		}

		#endregion

		#region Overrides and memebers

		/// <summary>
		/// Transforms a TransientDHO into a TransientEntity
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override CustGrpListRptData TransformDHO(TransientDHO dho)
		{
			// This is a direct cast, so a DHO of another type raises InvalidCastException rather
			// than producing a null entry.
			CustGrpListRptDataDHO customDHO = (CustGrpListRptDataDHO)dho;
			CustGrpListRptData custData = new CustGrpListRptData(customDHO);
			return custData;
		}

		#endregion
	}

	[Serializable]
	#endregion

	#region Inventory Group List Data

	/// <summary>
	/// Represents a InvGrpListRptData object and all corresponding properties
	/// </summary>
	public class InvGrpListRptData : ListRptData
	{

		#region Inventory Data

		/// <summary>
		/// Initializes a new instance of the InvGrpListRptData class
		/// </summary>
		public InvGrpListRptData()
		{
			InvGrpListRptDataDHO dho = new InvGrpListRptDataDHO();
			TransientDHO = dho;
		}

		/// <summary>
		/// Initializes a new instance of the InvGrpListRptData class
		/// </summary>
		public InvGrpListRptData(InvGrpListRptDataDHO dho)
			: base(dho)
		{
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's InvLocId.
		/// </summary>
		public int InvLocId
		{
			get { return MyTransientDHO.lInvLocId; }
			set { MyTransientDHO.lInvLocId = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's GrpCode.
		/// </summary>
		public string GrpCode
		{
			get { return MyTransientDHO.sGrpCode; }
			set { MyTransientDHO.sGrpCode = value; }
		}
		/// <summary>
		/// Represents the usrdfnd object's Id.
		/// </summary>
		public int ID
		{
			get { return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

		/// <summary>
		/// Underlying Name property may be unused in this specialized class
		/// </summary>
		public override string Name
		{
			get { return MyTransientDHO.sName; }
			set { MyTransientDHO.sName = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's Partode.
		/// </summary>
		public string PartCode
		{
			get { return MyTransientDHO.sPartCode; }
			set { MyTransientDHO.sPartCode = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's Service.
		/// </summary>
		public bool Service
		{
			get { return MyTransientDHO.bService; }
			set { MyTransientDHO.bService = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's ServAct.
		/// </summary>
		public bool ServAct
		{
			get { return MyTransientDHO.bServAct; }
			set { MyTransientDHO.bServAct = value; }
		}

		/// <summary>
		/// Represents the usrdfnd object's Inactive.
		/// </summary>
		public override bool Inactive
		{
			get { return MyTransientDHO.bInactive; }
			set { MyTransientDHO.bInactive = value; }
		}

		/// <summary>
		/// Represents the usrdfnd object's Internal.
		/// </summary>
		public override bool Internal
		{
			get { return MyTransientDHO.bIntServ; }
			set { MyTransientDHO.bIntServ = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's CostStk.
		/// </summary>
		public double CostStk
		{
			get { return MyTransientDHO.dCostStk; }
			set { MyTransientDHO.dCostStk = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's InStock.
		/// </summary>
		public double InStock
		{
			get { return MyTransientDHO.dInStock; }
			set { MyTransientDHO.dInStock = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's Avg.
		/// </summary>
		public double AvgCost
		{
			get { return MyTransientDHO.dAvg; }
			set { MyTransientDHO.dAvg = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's InvCatId.
		/// </summary>
		public int InvCatId
		{
			get { return MyTransientDHO.lInvCatId; }
			set { MyTransientDHO.lInvCatId = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's CatName.
		/// </summary>
		public string CatName
		{
			get { return MyTransientDHO.sCatName; }
			set { MyTransientDHO.sCatName = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's UsrDfnd1.
		/// </summary>
		public override string UsrDfnd1
		{
			get { return MyTransientDHO.sUsrDfnd1; }
			set { MyTransientDHO.sUsrDfnd1 = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's UsrDfnd2.
		/// </summary>
		public override string UsrDfnd2
		{
			get { return MyTransientDHO.sUsrDfnd2; }
			set { MyTransientDHO.sUsrDfnd2 = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's UsrDfnd3.
		/// </summary>
		public override string UsrDfnd3
		{
			get { return MyTransientDHO.sUsrDfnd3; }
			set { MyTransientDHO.sUsrDfnd3 = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's UsrDfnd4.
		/// </summary>
		public override string UsrDfnd4
		{
			get { return MyTransientDHO.sUsrDfnd4; }
			set { MyTransientDHO.sUsrDfnd4 = value; }
		}

		/// <summary>
		/// Represents the Inv abstract LocId object's UsrDfnd5.
		/// </summary>
		public override string UsrDfnd5
		{
			get { return MyTransientDHO.sUsrDfnd5; }
			set { MyTransientDHO.sUsrDfnd5 = value; }
		}

		/// <summary>
		/// Asset Account Id
		/// </summary>
		public int AcNAsset
		{
			get { return MyTransientDHO.lAcNAsset; }
			set { MyTransientDHO.lAcNAsset = value; }
		}

		/// <summary>
		/// Account Expense Id
		/// </summary>
		public int AcNExp
		{
			get { return MyTransientDHO.lAcNExp; }
			set { MyTransientDHO.lAcNExp = value; }
		}

		/// <summary>
		/// Account Revenue Id
		/// </summary>
		public int AcNRev
		{
			get { return MyTransientDHO.lAcNRev; }
			set { MyTransientDHO.lAcNRev = value; }
		}

		/// <summary>
		/// Account Variance Id
		/// </summary>
		public int AcNVar
		{
			get { return MyTransientDHO.lAcNVar; }
			set { MyTransientDHO.lAcNVar = value; }
		}

		/// <summary>
		/// Asset Department Id
		/// </summary>
		public int DptAssId
		{
			get { return MyTransientDHO.lDptAssId; }
			set { MyTransientDHO.lDptAssId = value; }
		}

		/// <summary>
		/// Expense Department Id
		/// </summary>
		public int DptExpId
		{
			get { return MyTransientDHO.lDptExpId; }
			set { MyTransientDHO.lDptExpId = value; }
		}

		/// <summary>
		/// Revenue Department Id
		/// </summary>
		public int DptRevId
		{
			get { return MyTransientDHO.lDptRevId; }
			set { MyTransientDHO.lDptRevId = value; }
		}

		/// <summary>
		/// Variance Department Id
		/// </summary>
		public int DptVarId
		{
			get { return MyTransientDHO.lDptVarId; }
			set { MyTransientDHO.lDptVarId = value; }
		}

		/// <summary>
		/// Selling unit
		/// </summary>
		public string SellUnit
		{
			get { return MyTransientDHO.sSellUnit; }
			set { MyTransientDHO.sSellUnit = value; }
		}

		/// <summary>
		/// Buying unit
		/// </summary>
		public string BuyUnit
		{
			get { return MyTransientDHO.sBuyUnit; }
			set { MyTransientDHO.sBuyUnit = value; }
		}

		/// <summary>
		/// Stock unit
		/// </summary>
		public string StockUnit
		{
			get { return MyTransientDHO.sStockUnit; }
			set { MyTransientDHO.sStockUnit = value; }
		}

		/// <summary>
		/// Long description
		/// </summary>
		public string LongDesc
		{
			get { return MyTransientDHO.sLongDesc; }
			set { MyTransientDHO.sLongDesc = value; }
		}

		/// <summary>
		/// The display strings below are kept on the entity, not in the DHO, and default to empty.
		/// They are not filled when rows are loaded.
		/// </summary>
		private string m_serviceType = "";
		/// <summary>
		/// Service Type string for display
		/// </summary>
		public string ServiceType
		{
			get { return m_serviceType; }
			set { m_serviceType = value; }
		}

		private string m_linkAcctAsset = "";
		/// <summary>
		/// Display string for linked account asset
		/// </summary>
		public string LinkAcctAsset
		{
			get { return m_linkAcctAsset; }
			set { m_linkAcctAsset = value; }
		}

		private string m_linkAcctExp = "";
		/// <summary>
		/// Display string for linked account expense
		/// </summary>
		public string LinkAcctExp
		{
			get { return m_linkAcctExp; }
			set { m_linkAcctExp = value; }
		}

		private string m_linkAcctRev = "";
		/// <summary>
		/// Display string for linked account revenue
		/// </summary>
		public string LinkAcctRev
		{
			get { return m_linkAcctRev; }
			set { m_linkAcctRev = value; }
		}

		private string m_linkAcctVar = "";
		/// <summary>
		/// Display string for linked account variance
		/// </summary>
		public string LinkAcctVar
		{
			get { return m_linkAcctVar; }
			set { m_linkAcctVar = value; }
		}
		#endregion

		#region public helpers

		/// <summary>
		/// Gets at the DHO for my properties
		/// </summary>
		public InvGrpListRptDataDHO MyTransientDHO
		{
			// This returns null unless TransientDHO is an InvGrpListRptDataDHO. Both constructors
			// guarantee that type.
			get { return (TransientDHO as InvGrpListRptDataDHO); }
		}

		/// <summary>
		/// Gets a property generically
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		public override Object GetPropertyValue(string property)
		{

			// ID is listed here because this class declares its own ID rather than overriding one.
			// Name, Inactive, Internal and the user-defined fields are left to the base lookup.
			switch (property)
			{
				case "InvLocId":
					return InvLocId;
				case "GrpCode":
					return GrpCode;
				case "ID":
					return ID;
				case "PartCode":
					return PartCode;
				case "Service":
					return Service;
				case "ServAct":
					return ServAct;
				case "CostStk":
					return CostStk;
				case "InStock":
					return InStock;
				case "AvgCost":
					return AvgCost;
				case "InvCatId":
					return InvCatId;
				case "CatName":
					return CatName;
				case "AcNAsset":
					return AcNAsset;
				case "AcNExp":
					return AcNExp;
				case "AcNRev":
					return AcNRev;
				case "AcNVar":
					return AcNVar;
				case "DptAssId":
					return DptAssId;
				case "DptExpId":
					return DptExpId;
				case "DptRevId":
					return DptRevId;
				case "DptVarId":
					return DptVarId;
				case "SellUnit":
					return SellUnit;
				case "BuyUnit":
					return BuyUnit;
				case "StockUnit":
					return StockUnit;
				case "LongDesc":
					return LongDesc;
				case "ServiceType":
					return ServiceType;
				case "LinkAcctAsset":
					return LinkAcctAsset;
				case "LinkAcctExp":
					return LinkAcctExp;
				case "LinkAcctRev":
					return LinkAcctRev;
				case "LinkAcctVar":
					return LinkAcctVar;
				default:
					return base.GetPropertyValue(property);
			}
		}
		#endregion
	}

	/// <summary>
	/// A generic collection of InvGrpListRptData
	/// objects.
	/// </summary>
	public class InvGrpListRptDataList : TransientEntityList<InvGrpListRptData>
	{

		#region public helpers
		public void Load(IBasicList sortCriteria, IBasicList filterCriteria)
		{

			// Unlike the customer and project loads, this load passes the current language to the
			// data layer, so the rows come back in one language.
			base.TransformDHOList(new InvGrpListRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, sortCriteria, filterCriteria, SimplyLanguage.Instance.UseEnglish()
			));
		}

		/// <summary>
		/// Load just item report
		/// </summary>
		/// <param name="sortCriteria"></param>
		/// <param name="filterCriteria"></param>
		public void LoadItemOnly(IBasicList sortCriteria, IBasicList filterCriteria)
		{
			// Uses the same language flag as Load but a separate query in the data layer.
			base.TransformDHOList(new InvGrpListRptDataDLO().LoadItemOnly(ConnectionManager.Instance.GlobalOperation, sortCriteria, filterCriteria, SimplyLanguage.Instance.UseEnglish()));
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Return a shallow copy of the list
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			InvGrpListRptDataList clone = new InvGrpListRptDataList();
			CopyTo(clone);
			return clone;
		}

		#endregion

		#region Overrides and memebers

		/// <summary>
		/// Transforms a TransientDHO into a TransientEntity
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override InvGrpListRptData TransformDHO(TransientDHO dho)
		{
			InvGrpListRptDataDHO invDHO = (InvGrpListRptDataDHO)dho;
			InvGrpListRptData invData = new InvGrpListRptData(invDHO);
			return invData;
		}

		#endregion
	}

	[Serializable]
	#endregion

	#region Project Group List Data

	/// <summary>
	/// Represents a PrjGrpListRptData object and all corresponding properties
	/// </summary>
	public class PrjGrpListRptData : ListRptData
	{

		#region Project Data

		/// <summary>
		/// Initializes a new instance of the PrjGrpListRptData class
		/// </summary>
		public PrjGrpListRptData()
		{
			PrjGrpListRptDataDHO dho = new PrjGrpListRptDataDHO();
			TransientDHO = dho;
		}

		/// <summary>
		/// Initializes a new instance of the PrjGrpListRptData class
		/// </summary>
		public PrjGrpListRptData(PrjGrpListRptDataDHO dho)
			: base(dho)
		{
		}

		/// <summary>
		/// Represents the Prj object's Id.
		/// </summary>
		public int ID
		{
			get { return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

		/// <summary>
		/// Represents the Prj object's Name.
		/// </summary>
		public override string Name
		{
			// The name is stored separately per language, as with descriptions elsewhere. The
			// setter writes only the field for the current language, so the other language's name
			// keeps its old value.
			get { return (SimplyLanguage.Instance.UseEnglish()) ? MyTransientDHO.sName : MyTransientDHO.sNameF; }
			set { if (SimplyLanguage.Instance.UseEnglish()) MyTransientDHO.sName = value; else MyTransientDHO.sNameF = value; }
		}

		/// <summary>
		/// Represents the Prj object's Start.
		/// </summary>
		public DateTime? Start
		{
			get { return MyTransientDHO.dtStart; }
			set { MyTransientDHO.dtStart = value; }
		}

		/// <summary>
		/// Represents the Prj object's Budget.
		/// </summary>
		public bool Budget
		{
			get { return MyTransientDHO.bBudget; }
			set { MyTransientDHO.bBudget = value; }
		}

		/// <summary>
		/// Represents the usrdfnd object's Inactive.
		/// </summary>
		public override bool Inactive
		{
			get { return MyTransientDHO.bInactive; }
			set { MyTransientDHO.bInactive = value; }
		}

		/// <summary>
		/// Represents the Prj object's End.
		/// </summary>
		public DateTime? End
		{
			get { return MyTransientDHO.dtEnd; }
			set { MyTransientDHO.dtEnd = value; }
		}

		/// <summary>
		/// Represents the Prj object's Status.
		/// </summary>
		public short Status
		{
			get { return MyTransientDHO.nStatus; }
			set { MyTransientDHO.nStatus = value; }
		}

		/// <summary>
		/// StatusString is kept apart from the numeric Status and is not derived from it here; it
		/// stays empty until it is assigned.
		/// </summary>
		private string m_status = "";
		/// <summary>
		/// Represents the Prj object's Status string.
		/// </summary>
		public string StatusString
		{
			get { return m_status; }
			set { m_status = value; }
		}
		/// <summary>
		/// Represents the usrdfnd object's UsrDfnd1.
		/// </summary>
		public override string UsrDfnd1
		{
			get { return MyTransientDHO.sUsrDfnd1; }
			set { MyTransientDHO.sUsrDfnd1 = value; }
		}

		/// <summary>
		/// Represents the usrdfnd object's UsrDfnd2.
		/// </summary>
		public override string UsrDfnd2
		{
			get { return MyTransientDHO.sUsrDfnd2; }
			set { MyTransientDHO.sUsrDfnd2 = value; }
		}

		/// <summary>
		/// Represents the usrdfnd object's UsrDfnd3.
		/// </summary>
		public override string UsrDfnd3
		{
			get { return MyTransientDHO.sUsrDfnd3; }
			set { MyTransientDHO.sUsrDfnd3 = value; }
		}

		/// <summary>
		/// Represents the usrdfnd object's UsrDfnd4.
		/// </summary>
		public override string UsrDfnd4
		{
			get { return MyTransientDHO.sUsrDfnd4; }
			set { MyTransientDHO.sUsrDfnd4 = value; }
		}

		/// <summary>
		/// Represents the usrdfnd object's UsrDfnd5.
		/// </summary>
		public override string UsrDfnd5
		{
			get { return MyTransientDHO.sUsrDfnd5; }
			set { MyTransientDHO.sUsrDfnd5 = value; }
		}

		#endregion

		#region public helpers

		/// <summary>
		/// Gets at the DHO for my properties
		/// </summary>
		public PrjGrpListRptDataDHO MyTransientDHO
		{
			// This returns null unless TransientDHO is a PrjGrpListRptDataDHO. Both constructors
			// guarantee that type.
			get { return (TransientDHO as PrjGrpListRptDataDHO); }
		}

		/// <summary>
		/// Gets a property generically
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		public override Object GetPropertyValue(string property)
		{

			// Name and the user-defined fields are left to the base lookup, which reaches the
			// language-aware Name override above.
			switch (property)
			{
				case "ID":
					return ID;
				case "Start":
					return Start;
				case "Budget":
					return Budget;
				case "End":
					return End;
				case "Status":
					return Status;
				case "StatusString":
					return StatusString;
				default:
					return base.GetPropertyValue(property);
			}
		}
		#endregion
	}

	/// <summary>
	/// A generic collection of PrjGrpListRptData
	/// objects.
	/// </summary>
	public class PrjGrpListRptDataList : TransientEntityList<PrjGrpListRptData>
	{

		#region public helpers
		public void Load(IBasicList sortCriteria, IBasicList filterCriteria)
		{

			base.TransformDHOList(new PrjGrpListRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, sortCriteria, filterCriteria
			));
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Return a shallow copy of the list
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			PrjGrpListRptDataList clone = new PrjGrpListRptDataList();
			CopyTo(clone);
			return clone;
		}

		#endregion

		#region Overrides and memebers

		/// <summary>
		/// Transforms a TransientDHO into a TransientEntity
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override PrjGrpListRptData TransformDHO(TransientDHO dho)
		{
			PrjGrpListRptDataDHO prjDHO = (PrjGrpListRptDataDHO)dho;
			PrjGrpListRptData prjData = new PrjGrpListRptData(prjDHO);
			return prjData;
		}

		#endregion
	}

	#endregion

	#region MaxMinJEntNumOfCompRptDataList data
	public class MaxMinJEntNumOfCompRptDataList : TransientEntityList<MaxMinJEntNumOfCompRptData>
	{
		#region public helpers
		/// <summary>
		/// yearIndex is passed to the data layer unchanged. Its range and meaning are defined
		/// there.
		/// </summary>
		public void Load(int yearIndex)
		{
			base.TransformDHOList(new MaxMinJEntNumOfCompRptDataDLO().Load(
				ConnectionManager.Instance.GlobalOperation, yearIndex));
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a shallow copy of a list
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			MaxMinJEntNumOfCompRptDataList clone = new MaxMinJEntNumOfCompRptDataList();
			CopyTo(clone);
			return clone;
		}

		#endregion

		#region Overrides and members

		/// <summary>
		/// Transforms a TransientDHO into a TransientEntity
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override MaxMinJEntNumOfCompRptData TransformDHO(TransientDHO dho)
		{
			// As with the other lists, a cast failure raises an exception rather than skipping the
			// row.
			MaxMinJEntNumOfCompRptDataDHO maxMinDHO = (MaxMinJEntNumOfCompRptDataDHO)dho;
			MaxMinJEntNumOfCompRptData maxMinData = new MaxMinJEntNumOfCompRptData(maxMinDHO);
			return maxMinData;
		}

		#endregion
	}

	/// <summary>
	/// This entity holds one company's lowest and highest journal entry numbers for the requested
	/// year. It has no GetPropertyValue override, so generic lookups use the base behaviour only.
	/// </summary>
	public class MaxMinJEntNumOfCompRptData : TransientEntity
	{

		public MaxMinJEntNumOfCompRptData()
		{

			MaxMinJEntNumOfCompRptDataDHO dho = new MaxMinJEntNumOfCompRptDataDHO();
			TransientDHO = dho;
		}
		public MaxMinJEntNumOfCompRptData(MaxMinJEntNumOfCompRptDataDHO dho)
			: base(dho)
		{
		}
		public int MinJNum
		{
			get { return MyTransientDHO.lMinJNum; }
			set { MyTransientDHO.lMinJNum = value; }
		}
		public int MaxJNum
		{
			get { return MyTransientDHO.lMaxJNum; }
			set { MyTransientDHO.lMaxJNum = value; }
		}

		public int CompId
		{
			get { return MyTransientDHO.lCompId; }
			set { MyTransientDHO.lCompId = value; }
		}
		public MaxMinJEntNumOfCompRptDataDHO MyTransientDHO
		{
			get { return (TransientDHO as MaxMinJEntNumOfCompRptDataDHO); }
		}
	}
	#endregion

	#region MaxMinJEntNumRptDataList data
	public class MaxMinJEntNumRptDataList : TransientEntityList<MaxMinJEntNumRptData>
	{

		#region public helpers

		public void Load(int yearIndex)
		{

			base.TransformDHOList(new MaxMinJEntNumRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, yearIndex));
		}

		/// <summary>
		/// This runs a separate data-layer query from Load for the same year index. The two results
		/// should not be mixed in one list.
		/// </summary>
		public void LoadAfterYearEnd(int yearIndex)
		{
			base.TransformDHOList(new MaxMinJEntNumRptDataDLO().LoadAfterYearEnd(ConnectionManager.Instance.GlobalOperation, yearIndex));
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a shallow copy of a list
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			MaxMinJEntNumRptDataList clone = new MaxMinJEntNumRptDataList();
			CopyTo(clone);
			return clone;
		}

		#endregion

		#region Overrides and members

		/// <summary>
		/// Transforms a TransientDHO into a TransientEntity
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override MaxMinJEntNumRptData TransformDHO(TransientDHO dho)
		{
			MaxMinJEntNumRptDataDHO maxMinDHO = (MaxMinJEntNumRptDataDHO)dho;
			MaxMinJEntNumRptData maxMinData = new MaxMinJEntNumRptData(maxMinDHO);
			return maxMinData;
		}

		#endregion
	}

	/// <summary>
	/// This entity holds the lowest and highest journal entry numbers for a year. Unlike the
	/// company variant, it carries no company id.
	/// </summary>
	public class MaxMinJEntNumRptData : TransientEntity
	{

		public MaxMinJEntNumRptData()
		{

			MaxMinJEntNumRptDataDHO dho = new MaxMinJEntNumRptDataDHO();
			TransientDHO = dho;
		}
		public MaxMinJEntNumRptData(MaxMinJEntNumRptDataDHO dho)
			: base(dho)
		{
		}
		public int MinJNum
		{
			get { return MyTransientDHO.lMinJNum; }
			set { MyTransientDHO.lMinJNum = value; }
		}
		public int MaxJNum
		{
			get { return MyTransientDHO.lMaxJNum; }
			set { MyTransientDHO.lMaxJNum = value; }
		}
		public MaxMinJEntNumRptDataDHO MyTransientDHO
		{
			get { return (TransientDHO as MaxMinJEntNumRptDataDHO); }
		}
	}
	#endregion
}
