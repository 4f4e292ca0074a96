/*
 * Wraps one tax-authority row (a TaxAuthDHO) as a change-tracked entity. Each property reads the
 * DHO directly, and each setter skips unchanged values and brackets the write with PrePropertySet
 * and PostPropertySet. Rows are keyed by the pair (Id, FirstRev): instance loads and static
 * deletes, counts and existence checks all build that key and go through the TaxAuthDLO singleton
 * with ConnectionManager.Instance.GlobalOperation. Merge reconciles in-memory edits with a copy
 * read from disk, field by field. The TaxableTaxes list is held only on the entity, is created
 * lazily, and is included in Equals and deep-copied by Clone.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using TaxAuthKey = Sage.Simply.DataAccess.KeyInfoWrapper.TaxAuthKey;

namespace Sage.Simply.Domain.Entities {
	/// <summary>
	/// .NET implementation of the TaxAuth business entity
	/// </summary>
	public class TaxAuth : SimplyEntity {
		#region Fields and Such



		//Constants
		public const int LENGTH_NAME = 20;

		/// <summary>
		/// Same value as the ValidateStringLength limit on TaxId. The attribute uses its own
		/// literal rather than this constant, so changing one leaves the other unchanged; the same
		/// holds for LENGTH_NAME with Name and for LENGTH_NAME_F with NameF.
		/// </summary>
		public const int LENGTH_TAX_ID = 20;

		public const int LENGTH_NAME_F = 20;

		//Private fields
		

		private IBasicList	m_taxableTax;


		#endregion //Fields and Such
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public TaxAuth() {
			// Every constructor sets this merge rule, so every TaxAuth, however it is created,
			// merges under SpecialGenerated.
			this.MergeRule = TableMergeRule.SpecialGenerated;
		}

		/// <summary>
		/// Constructor with parent info
		/// </summary>
		public TaxAuth(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) {
			this.MergeRule = TableMergeRule.SpecialGenerated;
		}

		/// <summary>
		/// Constructor with parent info and existing dho
		/// </summary>
		public TaxAuth(ITracksChanges parent, string parentPropertyName, TaxAuthDHO dho)
			: base(parent, parentPropertyName) {
			// Makes the entity wrap the supplied row, so its property reads and writes go to that
			// DHO.
			base.SetDHO(dho);
			this.MergeRule = TableMergeRule.SpecialGenerated;
		}


		/// <summary>
		/// Preferred constructor
		/// </summary>
		public TaxAuth(int id, int firstRev) {
			// Writes the key fields straight onto the DHO, bypassing the Id and FirstRev setters,
			// so no PrePropertySet or PostPropertySet runs for them; these are the values that the
			// parameterless Load() later reads as the key.
			this.MyDHO.Id = id;
			this.MyDHO.FirstRev = firstRev;
			this.MergeRule = TableMergeRule.SpecialGenerated;
		}
		#endregion //Constructors
		
		
		#region DHO, DLO and KeyInfo Declarations
		/// <summary>
		/// Overridden method to return the correct type of DHO for this entity
		/// </summary>
		protected new TaxAuthDHO MyDHO {
			get { return (TaxAuthDHO) this.DHO; }
		}
		/// <summary>
		/// Readonly keyinfo wrapper
		/// </summary>
		public new KeyInfo<TaxAuthKey> Key {
			get { return (KeyInfo<TaxAuthKey>) this.MyDHO.Key; }
		}
		

		/// <summary>
		/// Overridden method to return the correct type of DLO for this entity
		/// </summary>
		protected override EntityDLO DLO {
			get { return TaxAuthDLO.Instance; }
		}
		#endregion //DHO, DLO & KeyInfo Declarations
		#region Public Properties

		public virtual int Id { 
			get {return this.MyDHO.Id; }
			set {
				// The equality check keeps a no-op assignment out of change tracking. The finally
				// ensures PostPropertySet runs even if the DHO write throws, so every
				// PrePropertySet gets a matching post call. Every property below follows this
				// pattern.
				if (this.Id != value) {
					this.PrePropertySet("Id", this.Id, value);
	
					try {
						this.MyDHO.Id = value;
					}
					finally {
						this.PostPropertySet("Id", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Validation limit of 20 characters, matching LENGTH_NAME.
		/// </summary>
		[ValidateStringLength(MaxLength=20)]
		public virtual string Name { 
			get {return this.MyDHO.Name; }
			set {
				if (this.Name != value) {
					this.PrePropertySet("Name", this.Name, value);
	
					try {
						this.MyDHO.Name = value;
					}
					finally {
						this.PostPropertySet("Name", value);
					}
				}
			}
		}
		
		[ValidateStringLength(MaxLength=20)]
		public virtual string TaxId { 
			get {return this.MyDHO.TaxId; }
			set {
				if (this.TaxId != value) {
					this.PrePropertySet("TaxId", this.TaxId, value);
	
					try {
						this.MyDHO.TaxId = value;
					}
					finally {
						this.PostPropertySet("TaxId", value);
					}
				}
			}
		}

		public virtual bool Taxable { 
			get {return this.MyDHO.Taxable; }
			set {
				if (this.Taxable != value) {
					this.PrePropertySet("Taxable", this.Taxable, value);
	
					try {
						this.MyDHO.Taxable = value;
					}
					finally {
						this.PostPropertySet("Taxable", value);
					}
				}
			}
		}

		public virtual bool IsPurTaxExempt { 
			get {return this.MyDHO.IsPurTaxExempt; }
			set {
				if (this.IsPurTaxExempt != value) {
					this.PrePropertySet("IsPurTaxExempt", this.IsPurTaxExempt, value);
	
					try {
						this.MyDHO.IsPurTaxExempt = value;
					}
					finally {
						this.PostPropertySet("IsPurTaxExempt", value);
					}
				}
			}
		}

		public virtual bool PTxTrack { 
			get {return this.MyDHO.PTxTrack; }
			set {
				if (this.PTxTrack != value) {
					this.PrePropertySet("PTxTrack", this.PTxTrack, value);
	
					try {
						this.MyDHO.PTxTrack = value;
					}
					finally {
						this.PostPropertySet("PTxTrack", value);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Stored as a short flag; ReportOnTax treats any non-zero value as true, for example 2
		/// reads as reporting on.
		/// </summary>
		public virtual short TaxRpt { 
			get {return this.MyDHO.TaxRpt; }
			set {
				if (this.TaxRpt != value) {
					this.PrePropertySet("TaxRpt", this.TaxRpt, value);
	
					try {
						this.MyDHO.TaxRpt = value;
					}
					finally {
						this.PostPropertySet("TaxRpt", value);
					}
				}
			}
		}
		
		public virtual short ACTaxLen { 
			get {return this.MyDHO.ACTaxLen; }
			set {
				if (this.ACTaxLen != value) {
					this.PrePropertySet("ACTaxLen", this.ACTaxLen, value);
	
					try {
						this.MyDHO.ACTaxLen = value;
					}
					finally {
						this.PostPropertySet("ACTaxLen", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Second half of the (Id, FirstRev) key used by every load, delete and existence check in
		/// this class.
		/// </summary>
		public virtual int FirstRev { 
			get {return this.MyDHO.FirstRev; }
			set {
				if (this.FirstRev != value) {
					this.PrePropertySet("FirstRev", this.FirstRev, value);
	
					try {
						this.MyDHO.FirstRev = value;
					}
					finally {
						this.PostPropertySet("FirstRev", value);
					}
				}
			}
		}
		
		public virtual int LastRev { 
			get {return this.MyDHO.LastRev; }
			set {
				if (this.LastRev != value) {
					this.PrePropertySet("LastRev", this.LastRev, value);
	
					try {
						this.MyDHO.LastRev = value;
					}
					finally {
						this.PostPropertySet("LastRev", value);
					}
				}
			}
		}
		
		[ValidateStringLength(MaxLength=20)]
		public virtual string NameF { 
			get {return this.MyDHO.NameF; }
			set {
				if (this.NameF != value) {
					this.PrePropertySet("NameF", this.NameF, value);
	
					try {
						this.MyDHO.NameF = value;
					}
					finally {
						this.PostPropertySet("NameF", value);
					}
				}
			}
		}
		#endregion //Public Properties
		#region Base Class Overrides
		/// <summary>
		/// Both PID calls go to the DLO under the shared global operation rather than through this
		/// instance's DHO.
		/// </summary>
		public override int LockNextPID() {
			return TaxAuthDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		public override int GetNextPID() {
			return TaxAuthDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		public override bool IsStatusChanged (){
			return TaxAuthDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		public override SimplyEntity CreateInstance() {
			return new TaxAuth();
		}
		
		protected override EntityDHO CreateDHO() {
			return new TaxAuthDHO();
		}
		
		/// <summary>
		/// Reloads using the key currently held in the DHO, for example the one set by the (id,
		/// firstRev) constructor. PostPropertySet with an empty name and null value is issued only
		/// when the load succeeds.
		/// </summary>
		public override bool Load() {
			bool		loaded		= this.Load(this.MyDHO.Id, this.MyDHO.FirstRev);
			
			if (loaded) {
				this.PostPropertySet("", null);
			}
			
			return loaded;
		}

		/// <summary>
		/// Loads the entity and it's children
		/// </summary>
		public bool LoadWithChildren(int id, int firstRev)
		{
            // Wraps the two key parts in the typed KeyInfo that the base LoadWithChildren expects.
            TaxAuthKey keyInfoWrapper = new TaxAuthKey(id, firstRev);
            return this.LoadWithChildren(new KeyInfo<TaxAuthKey>(keyInfoWrapper));
		}

		public override void RejectChanges() {
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal() {
			base.ResetAsAddedInternal();

			// Clearing both key fields makes the entity carry no existing key. The DHO is written
			// directly, so no property-change notification is raised.
			this.MyDHO.Id = 0;
			this.MyDHO.FirstRev = 0;
		}
		
		/// <summary>
		/// Resolves each field by comparing three values: the original one (if change tracking
		/// recorded one, otherwise the current one), the current one and the disk one. Example for
		/// Name: original "A", current "B", disk "C" throws a conflict. Current "C" takes the disk
		/// value, which changes nothing. With no recorded original, current "B" and disk "C", Name
		/// becomes "C".
		/// </summary>
		public override void Merge (object fromDisk, bool throwIfMergeRequired) {
			TaxAuth		entity	= fromDisk as TaxAuth;
			
			if (entity == null) {
				// A null argument, or one that is not a TaxAuth, throws before any field is
				// touched, with "none" as the field name.
				throw new MergePropertyException("TaxAuth", "none", this, null);
			}
			
			object		diskValue;
			object		wasValue;
			bool		wasSet	= this.GetOriginalFieldValue("Id", out wasValue);
			
			
			if (!wasSet) {
				wasValue		= this.Id;
			}
			
			if (!Object.Equals(wasValue, entity.Id)) {
				if (wasSet
					&&	!Object.Equals(this.Id, entity.Id)) {
					// Reached only when this field was edited locally and the disk copy changed it
					// to a different value.
					throw new MergePropertyException("TaxAuth", "Id", this.Id, entity.Id);
				}
				
				Id = entity.Id;
			}
			
			wasSet		= this.GetOriginalFieldValue("Name", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.Name;
			}
			
			if (!Object.Equals(wasValue, entity.Name)) {
				if (wasSet
					&&	!Object.Equals(this.Name, entity.Name)) {
					throw new MergePropertyException("TaxAuth", "Name", this.Name, entity.Name);
				}
				
				Name = entity.Name;
			}
			
			wasSet		= this.GetOriginalFieldValue("TaxId", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.TaxId;
			}
			
			if (!Object.Equals(wasValue, entity.TaxId)) {
				if (wasSet
					&&	!Object.Equals(this.TaxId, entity.TaxId)) {
					throw new MergePropertyException("TaxAuth", "TaxId", this.TaxId, entity.TaxId);
				}
				
				TaxId = entity.TaxId;
			}
			
			wasSet		= this.GetOriginalFieldValue("Taxable", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.Taxable;
			}
			
			if (!Object.Equals(wasValue, entity.Taxable)) {
				if (wasSet
					&&	!Object.Equals(this.Taxable, entity.Taxable)) {
					throw new MergePropertyException("TaxAuth", "Taxable", this.Taxable, entity.Taxable);
				}
				
				Taxable = entity.Taxable;
			}
			
			wasSet		= this.GetOriginalFieldValue("IsPurTaxExempt", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.IsPurTaxExempt;
			}
			
			if (!Object.Equals(wasValue, entity.IsPurTaxExempt)) {
				if (wasSet
					&&	!Object.Equals(this.IsPurTaxExempt, entity.IsPurTaxExempt)) {
					throw new MergePropertyException("TaxAuth", "IsPurTaxExempt", this.IsPurTaxExempt, entity.IsPurTaxExempt);
				}
				
				IsPurTaxExempt = entity.IsPurTaxExempt;
			}
			
			wasSet		= this.GetOriginalFieldValue("PTxTrack", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.PTxTrack;
			}
			
			if (!Object.Equals(wasValue, entity.PTxTrack)) {
				if (wasSet
					&&	!Object.Equals(this.PTxTrack, entity.PTxTrack)) {
					throw new MergePropertyException("TaxAuth", "PTxTrack", this.PTxTrack, entity.PTxTrack);
				}
				
				PTxTrack = entity.PTxTrack;
			}
			
			wasSet		= this.GetOriginalFieldValue("TaxRpt", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.TaxRpt;
			}
			
			if (!Object.Equals(wasValue, entity.TaxRpt)) {
				if (wasSet
					&&	!Object.Equals(this.TaxRpt, entity.TaxRpt)) {
					throw new MergePropertyException("TaxAuth", "TaxRpt", this.TaxRpt, entity.TaxRpt);
				}
				
				TaxRpt = entity.TaxRpt;
			}
			
			wasSet		= this.GetOriginalFieldValue("ACTaxLen", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.ACTaxLen;
			}
			
			if (!Object.Equals(wasValue, entity.ACTaxLen)) {
				if (wasSet
					&&	!Object.Equals(this.ACTaxLen, entity.ACTaxLen)) {
					throw new MergePropertyException("TaxAuth", "ACTaxLen", this.ACTaxLen, entity.ACTaxLen);
				}
				
				ACTaxLen = entity.ACTaxLen;
			}
			
			wasSet		= this.GetOriginalFieldValue("FirstRev", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.FirstRev;
			}
			
			if (!Object.Equals(wasValue, entity.FirstRev)) {
				if (wasSet
					&&	!Object.Equals(this.FirstRev, entity.FirstRev)) {
					throw new MergePropertyException("TaxAuth", "FirstRev", this.FirstRev, entity.FirstRev);
				}
				
				FirstRev = entity.FirstRev;
			}
			
			wasSet		= this.GetOriginalFieldValue("LastRev", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.LastRev;
			}
			
			if (!Object.Equals(wasValue, entity.LastRev)) {
				if (wasSet
					&&	!Object.Equals(this.LastRev, entity.LastRev)) {
					throw new MergePropertyException("TaxAuth", "LastRev", this.LastRev, entity.LastRev);
				}
				
				LastRev = entity.LastRev;
			}
			
			wasSet		= this.GetOriginalFieldValue("NameF", out wasValue);
			
			if (!wasSet) {
				wasValue		= this.NameF;
			}
			
			if (!Object.Equals(wasValue, entity.NameF)) {
				if (wasSet
					&&	!Object.Equals(this.NameF, entity.NameF)) {
					throw new MergePropertyException("TaxAuth", "NameF", this.NameF, entity.NameF);
				}
				
				NameF = entity.NameF;
			}
			
			// Runs after every scalar field has been merged, and is the only step that receives
			// throwIfMergeRequired.
			PerformSpecialMerging (fromDisk, throwIfMergeRequired);
		}
		
		/// <summary>
		/// Override of the NewBasedOnCurrent method, which loads the current state of the enitity into a new object.
		/// </summary>
		/// <returns>New entity based on current database values</returns>
		protected override Entity NewBasedOnCurrent()
		{
			// Builds a separate entity and loads it by this entity's key, so the result holds the
			// stored values, not the unsaved edits on this instance.
			TaxAuth entity = new TaxAuth();
			entity.LoadByKey(this.DHO.Key);
			
			return entity;
		}
		#endregion //Base Class Overrides

		#region Public Static Methods
		/// <summary>
		/// Hides the inherited LoadByKey and routes to base.Load, which NewBasedOnCurrent uses for
		/// the fresh instance.
		/// </summary>
		private new void LoadByKey(KeyInfoBase keyInfo) {
			base.Load(keyInfo);
		}

		/// <summary>
		/// Server-side operation to delete all
		/// </summary>
		public static Int32 DeleteAll()
		{
			// Stays 0 when a DatabaseException is passed to DomainExceptionHandler and the handler
			// returns.
			Int32			returnValue		= 0;
			
			try {
				returnValue	= TaxAuthDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbException) {
				// Inside an open transaction the exception propagates to the caller. Outside one
				// it goes to DomainExceptionHandler and the method returns its default value.
				// Every static operation below uses this same rule.
				if (SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				}
				
				DomainExceptionHandler.HandleException(dbException);
			}
			
			return returnValue;
		}

		/// <summary>
		/// Server-side operation to count all
		/// </summary>
		public static Int64 CountAll()
		{
			Int64			returnValue		= 0;
			
			try {
				returnValue	= TaxAuthDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbException) {
				if (SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				}
				
				DomainExceptionHandler.HandleException(dbException);
			}
			
			return returnValue;
		}
	
		/// <summary>
		/// Server-side operation that determines if any instances of the object exist
		/// </summary>
		public static Boolean DoesAnyExist()
		{
			Boolean			returnValue		= false;
			
			try {
				returnValue	= TaxAuthDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbException) {
				if (SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				}
				
				DomainExceptionHandler.HandleException(dbException);
			}
			
			return returnValue;
		}
	
		/// <summary>
		/// Deletes the entity with the specified id
		/// </summary>
		/// <param name="id"></param>
		/// <param name="firstRev"></param>
		public static void Delete(int id, int firstRev)
		{
			try {
                TaxAuthKey keyInfoWrapper = new TaxAuthKey(id, firstRev);
                // DeleteKeys takes an array of keys, so the single key is wrapped in a one-element
                // array.
                TaxAuthDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<TaxAuthKey>(keyInfoWrapper) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbException) {
				if (SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				}
				
				DomainExceptionHandler.HandleException(dbException);
			}
		}
		
		/// <summary>
		/// Called to load entity using Database Key Identification
		/// </summary>
		public bool Load(int id,int firstRev)
		{
            TaxAuthKey keyInfoWrapper = new TaxAuthKey(id, firstRev);
            // Uses TryLoad, whose result becomes the return value, so a missing row yields false
            // here instead of the PostPropertySet notification.
            bool returnValue = this.TryLoad(new KeyInfo<TaxAuthKey>(keyInfoWrapper));

			if (returnValue) {
				this.PostPropertySet("", null);
			}
			
			return returnValue;
		}
		
		
		/// <summary>
		/// Called to load entity using Database Key Identification
		/// </summary>
		public void LoadExists(int id,int firstRev) {
            TaxAuthKey keyInfoWrapper = new TaxAuthKey(id, firstRev);
            // Uses base.Load instead of TryLoad and then notifies unconditionally; it is meant for
            // keys the caller expects to exist.
            base.Load(new KeyInfo<TaxAuthKey>(keyInfoWrapper));
			
			this.PostPropertySet("", null);
		}
		
		/// <summary>
		/// Server-side operation that determines if the object exists
		/// </summary>
		public static Boolean DoesExist(int id,int firstRev)
		{
			Boolean			returnValue	= false;
			
			try {
                TaxAuthKey keyInfoWrapper = new TaxAuthKey(id, firstRev);
                // The existence test is made by the shared Entity helper, using this type's DLO
                // and the global operation.
                returnValue = Entity.DoesEntityExist(new KeyInfo<TaxAuthKey>(keyInfoWrapper), TaxAuthDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbException) {
				if (SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				}
				
				DomainExceptionHandler.HandleException(dbException);
			}

			return returnValue;
		}

		/// <summary>
		/// Server-Side Delete Operation
		/// </summary>
		/// <param name="filter">EntityFilter object to select rows for deletion</param>
		public static void Delete(EntityFilter filter)
		{
			try {
				TaxAuthDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbException) {
				if (SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				}
				
				DomainExceptionHandler.HandleException(dbException);
			}
		}
		#endregion //Public Static Methods
	
		#region Public Events
		/// <summary>
		/// Fired when any instance of the object is added or updated
		/// </summary>
		public static event SavedEventHandler TaxAuthSaved
		{
			add { 
				// Handlers are registered with Entity against typeof(TaxAuth), so subscribers hear
				// about saves of any TaxAuth instance, not just one object.
				Entity.AddStaticSavedEventHandler(value, typeof(TaxAuth));
			}
			remove { 
				Entity.RemoveStaticSavedEventHandler(value, typeof(TaxAuth));
			}
		}

		/// <summary>
		/// Fired when any instance of the object is deleted
		/// </summary>
		public static event DeletedEventHandler TaxAuthDeleted
		{
			add { 
				Entity.AddStaticDeletedEventHandler(value, typeof(TaxAuth));
			}
			remove { 
				Entity.RemoveStaticDeletedEventHandler(value, typeof(TaxAuth));
			}
		}
		
		#endregion //Public Events

		#region Methods

		
		/// <summary>
		/// Called to Set NextPID column in the DBConfig table
		/// </summary>
		public void SetNextPID(int nextID)
		{
			// Writes the next-PID value through the DLO under the global operation.
			TaxAuthDLO.Instance.SetNextPID(ConnectionManager.Instance.GlobalOperation, nextID);
		}

		#endregion //Methods
		#region Generated Additions

		public string NameInCurrLang
		{
			get
			{
				// Reads Name when the application language is English and NameF otherwise; the
				// setter writes only the field for the current language and leaves the other
				// unchanged.
				if (SimplyLanguage.Instance.UseEnglish())
				{
					return Name;
				}
				else
				{
					return NameF;
				}
			}
			set
			{
				if (SimplyLanguage.Instance.UseEnglish())
				{
					Name = value;
				}
				else
				{
					NameF = value;
				}
			}
		}

		public Sage.Simply.DataTypes.IAcctNum PurchaseAcctNum
		{
			get
			{
				// Builds a fresh account-number object from the stored account and department IDs
				// on each read, so changing the returned object does not update the entity.
				return VersionFactoryDomainData.Instance.CreateAccountNum(MyDHO.AcPurTax, MyDHO.DpPurTax);
			}
			set
			{
				// Writes the DHO directly, bypassing PrePropertySet and PostPropertySet, so this
				// change raises no property notification. A null value fails with a
				// NullReferenceException at AcctNumAsID.
				MyDHO.AcPurTax = value.AcctNumAsID;
				MyDHO.DpPurTax = AcctNum.GetDepartmentID(value);
			}
		}

		public Sage.Simply.DataTypes.IAcctNum SalesAcctNum
		{
			get
			{
				return VersionFactoryDomainData.Instance.CreateAccountNum(MyDHO.AcSalTax, MyDHO.DpSalTax);
			}
			set
			{
				// Same split as the purchase account: the account ID and the department ID go to
				// separate DHO columns without change notification.
				MyDHO.AcSalTax = value.AcctNumAsID;
				MyDHO.DpSalTax = AcctNum.GetDepartmentID(value);
			}
		}
		

		/// <summary>
		/// Gets or sets the TaxableTaxes.
		/// </summary>
		public IBasicList TaxableTaxes
		{
			get
			{
				// The list lives only in this field, not in the DHO; the first read creates an
				// empty typed list.
				if (m_taxableTax == null)
					m_taxableTax = new Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<TaxableTax>();

				return m_taxableTax;
			}
			// Accepts null; the next read then creates a new empty list in its place.
			set { m_taxableTax = value; }
		}

		public bool ReportOnTax
		{
			get { return TaxRpt != 0; }
		}

		#endregion //Generated Additions
		#region Generated ExtraMethods

		#endregion //Generated ExtraMethods
		#region Equals Support
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="o">An object to compare with this instance.</param>
		/// <returns>True if the values are the same, otherwise false.</returns>
		public override bool Equals(object o) {
			if (!base.Equals(o))
			{
				return false;
			}
			
			TaxAuth		entity		= (TaxAuth) o;

			// Object.Equals treats two unset lists as equal, but an unset list and a lazily
			// created empty one as unequal, so merely reading TaxableTaxes on one entity can make
			// otherwise equal entities compare unequal.
			if (!Object.Equals(m_taxableTax, entity.m_taxableTax))
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Returns hash code for the entity
		/// </summary>
		public override int GetHashCode() {
			// Uses the base hash only and ignores the list, so entities that compare equal still
			// return the same hash whenever the base hash agrees with the base comparison.
			return base.GetHashCode();
		}
		
		#endregion //Equals Support
		
		#region Copy Support
		public override object Clone()
		{
			// The list is cloned through its own Clone so the copy gets its own list object. When
			// this entity's list is null, the copy keeps whatever base.Clone gave it.
			TaxAuth newEntity = (TaxAuth)base.Clone();
			if (m_taxableTax != null)
				newEntity.m_taxableTax = (IBasicList)m_taxableTax.Clone();
			return newEntity;
		}		
		#endregion //Copy Support
	}
}
