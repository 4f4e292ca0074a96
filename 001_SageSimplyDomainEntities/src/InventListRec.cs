/*
 * Wraps an InventListRecDHO as the list record for one inventory item, service or activity, and
 * most properties read and write fields of that holder. The record also keeps its own InLimbo
 * quantity, which CopyFromOldListRec, Equals and Clone carry along by hand. It holds a
 * per-location list that is created on first read. When CompOther.Instance.UseInvLocations is on,
 * InStock and CostStk for non-service items are summed from that list instead of read from the
 * holder. The display strings put the name or the part code first, depending on
 * CompOther.Instance.InvWhichKey. Type labels come from six localized strings loaded once.
 */
using System;
using System.Data;

using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;


namespace Sage.Simply.Domain.Entities {
	public class InventListRec : ListRec, ILedgerWithInternalFlag	{

		#region private members

		/// <summary>
		/// Resolved once, when the class is first initialised. Each label has a default-language
		/// copy and a French copy, and the getters below pick one of the pair on every call.
		/// </summary>
		static private string m_activityStr 			= SimplyLanguage.Instance.GetString("Misc", "MISCACTIVITY");
		static private string m_activityStrFr 		= SimplyLanguage.Instance.GetString("Misc", "MISCACTIVITY", SimplyLanguage.LANGUAGE.FRENCH);
		static private string m_inventoryStr 		= SimplyLanguage.Instance.GetString("Misc", "MISCINVENTORY");
		static private string m_inventoryStrFr 	= SimplyLanguage.Instance.GetString("Misc", "MISCINVENTORY", SimplyLanguage.LANGUAGE.FRENCH);
		static private string m_serviceStr 			= SimplyLanguage.Instance.GetString("Misc", "MISCSERVICE");
		static private string m_serviceStrFr 		= SimplyLanguage.Instance.GetString("Misc", "MISCSERVICE", SimplyLanguage.LANGUAGE.FRENCH);

		/// <summary>
		/// Kept outside the holder, so replacing the holder in ZeroLstRecord does not reset it.
		/// </summary>
		private double m_inLimbo;

		/// <summary>
		/// Null until ByLocationList is first read, which creates an empty list.
		/// </summary>
		InventByLocationList 	m_byLocation;

		#endregion

		#region ctor's & dtor

		public InventListRec() {
			InventListRecDHO v_dho = new InventListRecDHO();

			base.TransientDHO = v_dho;
		}


		public InventListRec(InventListRecDHO dho) : base(dho) {

		}


		#endregion

		#region public properties & methods

		public double InLimbo {
			get { return m_inLimbo; }
			set { m_inLimbo = value; }
		}

		public override int ID {
			get { return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

		/// <summary>
		/// Chooses between sName and sNameF on each access, using the language setting at that
		/// moment. A write changes only the field for the current language.
		/// </summary>
		public string NameInCurrLang {
			get {
				if (SimplyLanguage.Instance.UseEnglish()) { return MyTransientDHO.sName; }
				else									  { return MyTransientDHO.sNameF; }
			}
			set {
				if (SimplyLanguage.Instance.UseEnglish()) { MyTransientDHO.sName  = value; }
				else									  { MyTransientDHO.sNameF = value; }
			}
		}
		public override string Name	{
			get { return MyTransientDHO.sName; }
			set { MyTransientDHO.sName = value; }
		}
		public string NameF {
			get	{ return MyTransientDHO.sNameF; }
			set	{ MyTransientDHO.sNameF = value; }
		}

		[StatusField(false)]
		public InventByLocationList ByLocationList {
			get {
				if ( m_byLocation == null )
					m_byLocation = new InventByLocationList();
				return m_byLocation;
			}
			set { m_byLocation = value; }
		}

		[StatusField(false)]
		public string DisplayStringWOTab {
			get	{ return GetFormattedInventDesc(false, false, false); }
		}

		[StatusField(false)]
		public override string DisplayString {
			get { return GetFormattedInventDesc(false, false, true); }
		}

		[StatusField(false)]
		public string DisplayStringWithType {
			get { return GetFormattedInventDesc(true, false, true); }
		}

		public string PartCode {
			get	{ return MyTransientDHO.sPartCode; }
			set { MyTransientDHO.sPartCode = value; }
		}

		public override bool Inactive {
			get { return MyTransientDHO.bInactive; }
			set { MyTransientDHO.bInactive = value; }
		}

		public bool Service {
			get { return MyTransientDHO.bService; }
			set { MyTransientDHO.bService = value; }
		}

		/// <summary>
		/// Example: with locations on and Service false, the getter returns GetInStockTotal and
		/// ignores dInStock. The setter still writes dInStock, so the next read does not return the
		/// value just set.
		/// </summary>
		public double InStock {
			get {
				if ( CompOther.Instance.UseInvLocations && (false == Service) )
					return ByLocationList.GetInStockTotal();
				else
					return MyTransientDHO.dInStock;
			}
			set { MyTransientDHO.dInStock = value; }
		}

		[StatusField(false)]
		public string QuantityString {
			// An ID of zero or less gives an empty string. A service gives "--". Goods show
			// InStock formatted with double.ToString.
			get	{
				string v_qtyStr;

				if ( ID <= 0 )
					v_qtyStr = "";
				else if ( !Service )
					v_qtyStr = InStock.ToString();
				else
					v_qtyStr = "--";

				return v_qtyStr;
			}
		}

		/// <summary>
		/// Follows the same location rule as InStock. The setter writes only the holder field and
		/// keeps value.Amount without its currency.
		/// </summary>
		public Money CostStk {
			get {
				if ( CompOther.Instance.UseInvLocations && (false == Service) )
					return new Money(ByLocationList.GetCostStkTotal());
				else
					return new Money(MyTransientDHO.dCostStk);
			}
			set { MyTransientDHO.dCostStk = value.Amount; }
		}

		public int AcNAsset	{
			get { return MyTransientDHO.lAcNAsset; }
			set { MyTransientDHO.lAcNAsset = value; }
		}

		public int DptAssId 	{
			get { return MyTransientDHO.lDptAssId; }
			set { MyTransientDHO.lDptAssId = value; }
		}

		public double BuildQty {
			get { return MyTransientDHO.dBldQty; }
			set { MyTransientDHO.dBldQty = value; }
		}

		public bool InternalServ {
			// Reads true only when VersionFactoryDomainData reports the internal service feature.
			// The stored flag is kept either way.
			get { return VersionFactoryDomainData.Instance.HasInternalServiceFeature() && MyTransientDHO.bIntServ; }
			set { MyTransientDHO.bIntServ = value; }
		}

		public bool ServActivity {
			get { return MyTransientDHO.bServAct; }
			set { MyTransientDHO.bServAct = value; }
		}

		public double InStockAsAt {
			get { return MyTransientDHO.dInStockAsAt; }
			set { MyTransientDHO.dInStockAsAt = value; }
		}

		public string InventoryType {
			get {
				if (SimplyLanguage.Instance.UseEnglish()) { return TypeInEnglish; }
				else									  { return TypeInFrench;  }
			}
		}

		/// <summary>
		/// Example: ID 5 with Service true and ServActivity false gives the service label, and with
		/// ServActivity true it gives the activity label. ID 0 gives an empty string whatever the
		/// flags are.
		/// </summary>
		public string TypeInEnglish {
			get {
				string v_invType;

				if ( ID <= 0 )
					v_invType = "";
				else if ( true == Service ) {
					if ( false == ServActivity )
						v_invType = m_serviceStr;
					else
						v_invType = m_activityStr;
				}
				else
					v_invType = m_inventoryStr;

				return v_invType;
			}
		}

		public string TypeInFrench {
			get {
				string v_invType;

				if ( ID <= 0 )
					v_invType = "";
				else if ( true == Service ) {
					if ( false == ServActivity )
						v_invType = m_serviceStrFr;
					else
						v_invType = m_activityStrFr;
				}
				else
					v_invType = m_inventoryStrFr;

				return v_invType;
			}
		}


		/// <summary>
		/// Unlike CostStk, this always reads the holder field, even when locations are on.
		/// </summary>
		public Money CostStkAsAt {
			get { return( new Money( MyTransientDHO.dCostStkAsAt ) ); }
			set { MyTransientDHO.dCostStkAsAt = value.Amount; }
		}

		public int CategoryID  {
			get {	return MyTransientDHO.lCategoryID; }
			set {	MyTransientDHO.lCategoryID = value; }
		}

		/// <summary>
		/// An ID of zero or less returns an empty string without looking up the category.
		/// </summary>
		public string CategoryInEnglish {
			get {
				string v_catName;

				if ( ID <= 0 )
					v_catName = "";
				else
					v_catName = InventCategories.Instance.GetInventCategoryByID( CategoryID ).CategoryName;

				return v_catName;
			}
		}

		public string CategoryInFrench {
			get {
				string v_catName;

				if ( ID <= 0 )
					v_catName = "";
				else
					v_catName = InventCategories.Instance.GetInventCategoryByID( CategoryID ).CategoryNameF;

				return v_catName;
			}
		}

		public InventListRecDHO MyTransientDHO {
			get { return base.TransientDHO as InventListRecDHO; }
		}

		#endregion

		#region overrides
		/// <summary>
		/// The direct cast throws InvalidCastException for an argument that is not an Invent.
		/// Stock, costs, CategoryID and InLimbo are not copied.
		/// </summary>
		public override void SetFromLedgRec(object ledgerRec) {
			Invent v_invent = (Invent)ledgerRec;
			ID	= v_invent.ID;
			Name	= v_invent.Name;
			NameF	= v_invent.NameF;
			PartCode			= v_invent.PartCode;
			Inactive			= v_invent.Inactive;
			Service			= v_invent.Service;
			AcNAsset			= v_invent.AcNAsset;
			DptAssId			= v_invent.DptAssId;
			BuildQty			= v_invent.BuildQty;
			InternalServ	= v_invent.InternalServ;
			ServActivity	= v_invent.ServActivity;
		}

		/// <summary>
		/// The new holder replaces the old one before the base reset runs, so every holder field
		/// returns to its default. InLimbo and the location list stay as they were.
		/// </summary>
		public override void ZeroLstRecord() {
      InventListRecDHO v_dho = new InventListRecDHO();
			base.TransientDHO = v_dho;

			base.ZeroLstRecord();
		}

		/// <summary>
		/// Copies only when the IDs match, so an old record for a different item is ignored.
		/// InLimbo is private to this class, so it is carried over here, after the base copy.
		/// </summary>
		public override void CopyFromOldListRec(ListRec oldRec) {
			if (ID == ((InventListRec)oldRec).ID) {
				base.CopyFromOldListRec(oldRec);
				InLimbo = ((InventListRec)oldRec).InLimbo;
			}
		}


		/// <summary>
		/// Base equality decides first. If base.Equals accepts an object that is not an
		/// InventListRec, the direct cast below throws. Hashing ignores InLimbo, which still gives
		/// equal records equal hashes.
		/// </summary>
		public override bool Equals(object o) {

			if ( ! base.Equals(o) )
				return false;

			InventListRec v_listRec = (InventListRec)o;

			if (m_inLimbo != v_listRec.m_inLimbo)
				return false;

			return true;
		}

		public override int GetHashCode() {

			return base.GetHashCode();
		}

		/// <summary>
		/// Relies on base.Clone returning an InventListRec and then copies InLimbo onto it.
		/// </summary>
		public override object Clone() {
			InventListRec v_listRec = (InventListRec)base.Clone();
			v_listRec.m_inLimbo = m_inLimbo;
			return v_listRec;
		}
		#endregion

		/// <summary>
		/// Chooses by the argument rather than by the current language, unlike NameInCurrLang.
		/// </summary>
		public string GetNameInLanguageUsing(bool useEnglish) {
			if (useEnglish)
				return Name;

			return NameF;
		}

		#region Utility Methods
		/// <summary>
		/// Example: with InvWhichKey 1, name "Bolt", part code "B1", the type shown and tab format
		/// on, the result is "Bolt\t&lt;type&gt; \t B1". With tab format off it is "Bolt
		/// &lt;type&gt;  B1". The type label here does not check ID, unlike TypeInEnglish.
		/// </summary>
		private string GetFormattedInventDesc(bool dispInvType, bool dispInvQty, bool useTabFormat) {
			string v_key1, v_key2;
			string v_type;
			string v_formattedDesc;
			// Any InvWhichKey other than 1 puts the part code first.
			if ( CompOther.Instance.InvWhichKey == 1 ) {
				v_key1 = NameInCurrLang;
				v_key2 = PartCode;
			}
			else {
				v_key1 = PartCode;
				v_key2 = NameInCurrLang;
			}

			v_formattedDesc = v_key1;

			if ( dispInvType ) {
				if ( Service ) {
					if ( ServActivity ) {
						v_type = GetActivityString();
					}
					else {
						v_type = GetServiceString();
					}
				}
				else {
					v_type = GetInventoryString();
				}

				if ( useTabFormat ) { v_formattedDesc += "\t" + v_type; }
				else			    { v_formattedDesc += " " + v_type;   }
			}

			// The tab form puts a space on each side of the tab, while the plain form separates
			// the keys with two spaces.
			if ( useTabFormat ) { v_formattedDesc = string.Format("{0} \t {1}", v_formattedDesc, v_key2); }
			else			    { v_formattedDesc = string.Format("{0}  {1}", v_formattedDesc, v_key2);   }

			return v_formattedDesc;
		}


		private string GetActivityString() {
			string v_str;
			if ( SimplyLanguage.Instance.UseEnglish() )
				v_str = m_activityStr;
			else
				v_str = m_activityStrFr;
			return v_str;
		}

		private string GetServiceString() {
			string v_str;
			if ( SimplyLanguage.Instance.UseEnglish() )
				v_str = m_serviceStr;
			else
				v_str = m_serviceStrFr;
			return v_str;
		}

		private string GetInventoryString() {
			string v_str;
			if ( SimplyLanguage.Instance.UseEnglish() )
				v_str = m_inventoryStr;
			else
				v_str = m_inventoryStrFr;
			return v_str;
		}
		#endregion

		#region ILedgerWithInternalFlag Members

		/// <summary>
		/// Passes through to InternalServ, so it reads false whenever the internal service feature
		/// is absent.
		/// </summary>
		public bool Internal {
			get { return InternalServ; }
			set { InternalServ = value; }
		}

		#endregion

	}
};
