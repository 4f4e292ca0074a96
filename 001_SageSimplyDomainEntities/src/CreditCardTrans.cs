using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities 
{
	/// <summary>
	/// Domain entity/business object for CreditCardTrans
	/// </summary>
	public class CreditCardTrans : SimplyEntity
	{
		#region Constants and Static events

		/// <summary>
		/// The defined length of the Source field in the database.
		/// </summary>
	    public const Int32 LENGTH_SOURCE = 20;
		/// <summary>
		/// The defined length of the Name field in the database.
		/// </summary>
	    public const Int32 LENGTH_NAME = 52;
		/// <summary>
		/// The defined length of the Address1 field in the database.
		/// </summary>
	    public const Int32 LENGTH_ADDRESS1 = 255;
		/// <summary>
		/// The defined length of the Address2 field in the database.
		/// </summary>
	    public const Int32 LENGTH_ADDRESS2 = 255;
		/// <summary>
		/// The defined length of the City field in the database.
		/// </summary>
	    public const Int32 LENGTH_CITY = 35;
		/// <summary>
		/// The defined length of the ProvState field in the database.
		/// </summary>
	    public const Int32 LENGTH_PROV_STATE = 20;
		/// <summary>
		/// The defined length of the PostalZip field in the database.
		/// </summary>
	    public const Int32 LENGTH_POSTAL_ZIP = 9;
		/// <summary>
		/// The defined length of the Country field in the database.
		/// </summary>
	    public const Int32 LENGTH_COUNTRY = 30;
		/// <summary>
		/// The defined length of the Comment field in the database.
		/// </summary>
	    public const Int32 LENGTH_COMMENT = 255;
		/// <summary>
		/// The defined length of the Email field in the database.
		/// </summary>
	    public const Int32 LENGTH_EMAIL = 255;
		/// <summary>
		/// The defined length of the CreditCardNum field in the database.
		/// </summary>
	    public const Int32 LENGTH_CREDIT_CARD_NUM = 4;
		/// <summary>
		/// The defined length of the AuthCode field in the database.
		/// </summary>
	    public const Int32 LENGTH_AUTH_CODE = 255;
		/// <summary>
		/// The defined length of the RefNum field in the database.
		/// </summary>
	    public const Int32 LENGTH_REF_NUM = 255;

		#endregion Constants and Static events

		#region Constructors

		/// <summary>
		/// Default constructor for CreditCardTrans
		/// </summary>
		public CreditCardTrans()
		{
			// Merging of this table is turned off at the table level. Field-level conflict
			// handling is done in Merge below.
			this.MergeRule = TableMergeRule.None;
		}
		/// <summary>
		/// Constructor of CreditCardTrans that takes a parent and parent property name
		/// </summary>
		/// <param name="parent">The object that contains this domain object.</param>
		/// <param name="parentPropertyName">The property used by the parent to access this domain object.</param>
		public CreditCardTrans(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.None;
		}
		/// <summary>
		/// Constructor of CreditCardTrans that takes a parent, parent property and domain helper object
		/// </summary>
		/// <param name="parent">The object that contains this domain object.</param>
		/// <param name="parentPropertyName">The property used by the parent to access this domain object.</param>
		/// <param name="dho">The Domain Helper Object associated with this domain object.</param>
		public CreditCardTrans(ITracksChanges parent, string parentPropertyName, CreditCardTransDHO dho) : base(parent, parentPropertyName)
		{
			// The supplied helper object replaces the one the base would create, so the entity
			// shares that object's data and key.
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.None;
		}
	    /// <summary>
	    /// Constructor by identity.
	    /// </summary>
		public CreditCardTrans(int sPSTransId, int sPSTransType)
		{
	    	((CreditCardTransDHO)this.DHO).SPSTransId = sPSTransId;
	    	((CreditCardTransDHO)this.DHO).SPSTransType = sPSTransType;
			MergeRule = TableMergeRule.None;
		}
		#endregion

		#region Properties

		protected new CreditCardTransDHO MyDHO
		{
			get
			{
				return (CreditCardTransDHO)DHO;
			}
		}
	
		/// <summary> 
		/// The Key is a combination of the entity's identity field and the entity type.
		/// </summary>
    	public new KeyInfo<KeyInfoWrapper.CreditCardTransKey> Key
    	{
    		get { return (KeyInfo<KeyInfoWrapper.CreditCardTransKey>)(MyDHO.Key); }
    	}

    	#region Base Entity Implementation
		
		/// <summary>
		/// Returns the static DataLookupObject (DLO) for the Entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return CreditCardTransDLO.Instance; }
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.SPSTransId
	    /// </summary>
		public virtual int SPSTransId
		{
			get { return MyDHO.SPSTransId; }
			set
			{
				// The setter returns early on an unchanged value, so no change is recorded and no
				// notifications are raised. The same pattern holds for every property below.
				if (SPSTransId != value)
				{
					// The pre-set call receives the old value before the store changes. Post-set
					// runs in finally, so it is paired with the pre-set call even when storing the
					// value throws.
					PrePropertySet("SPSTransId", SPSTransId, value);
					try
					{
						MyDHO.SPSTransId = value;
					}
					finally
					{
						PostPropertySet("SPSTransId", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.SPSTransType
	    /// </summary>
		public virtual int SPSTransType
		{
			get { return MyDHO.SPSTransType; }
			set
			{
				if (SPSTransType != value)
				{
					PrePropertySet("SPSTransType", SPSTransType, value);
					try
					{
						MyDHO.SPSTransType = value;
					}
					finally
					{
						PostPropertySet("SPSTransType", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.Source
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SOURCE)]
		public virtual string Source
		{
			get { return MyDHO.Source; }
			set
			{
				if (Source != value)
				{
					PrePropertySet("Source", Source, value);
					try
					{
						MyDHO.Source = value;
					}
					finally
					{
						PostPropertySet("Source", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.SPSTrDate
	    /// </summary>
		public virtual DateTime? SPSTrDate
		{
			get { return MyDHO.SPSTrDate; }
			set
			{
				if (SPSTrDate != value)
				{
					PrePropertySet("SPSTrDate", SPSTrDate, value);
					try
					{
						MyDHO.SPSTrDate = value;
					}
					finally
					{
						PostPropertySet("SPSTrDate", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.Amount
	    /// </summary>
		public virtual double Amount
		{
			get { return MyDHO.Amount; }
			set
			{
				if (Amount != value)
				{
					PrePropertySet("Amount", Amount, value);
					try
					{
						MyDHO.Amount = value;
					}
					finally
					{
						PostPropertySet("Amount", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.Name
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_NAME)]
		public virtual string Name
		{
			get { return MyDHO.Name; }
			set
			{
				if (Name != value)
				{
					PrePropertySet("Name", Name, value);
					try
					{
						MyDHO.Name = value;
					}
					finally
					{
						PostPropertySet("Name", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.Address1
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS1)]
		public virtual string Address1
		{
			get { return MyDHO.Address1; }
			set
			{
				if (Address1 != value)
				{
					PrePropertySet("Address1", Address1, value);
					try
					{
						MyDHO.Address1 = value;
					}
					finally
					{
						PostPropertySet("Address1", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.Address2
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS2)]
		public virtual string Address2
		{
			get { return MyDHO.Address2; }
			set
			{
				if (Address2 != value)
				{
					PrePropertySet("Address2", Address2, value);
					try
					{
						MyDHO.Address2 = value;
					}
					finally
					{
						PostPropertySet("Address2", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.City
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_CITY)]
		public virtual string City
		{
			get { return MyDHO.City; }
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

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.ProvState
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_PROV_STATE)]
		public virtual string ProvState
		{
			get { return MyDHO.ProvState; }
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

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.PostalZip
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_POSTAL_ZIP)]
		public virtual string PostalZip
		{
			get { return MyDHO.PostalZip; }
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

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.Country
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_COUNTRY)]
		public virtual string Country
		{
			get { return MyDHO.Country; }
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

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.Comment
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_COMMENT)]
		public virtual string Comment
		{
			get { return MyDHO.Comment; }
			set
			{
				if (Comment != value)
				{
					PrePropertySet("Comment", Comment, value);
					try
					{
						MyDHO.Comment = value;
					}
					finally
					{
						PostPropertySet("Comment", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.Email
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_EMAIL)]
		public virtual string Email
		{
			get { return MyDHO.Email; }
			set
			{
				if (Email != value)
				{
					PrePropertySet("Email", Email, value);
					try
					{
						MyDHO.Email = value;
					}
					finally
					{
						PostPropertySet("Email", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.CreditCardNum
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_CREDIT_CARD_NUM)]
		public virtual string CreditCardNum
		{
			get { return MyDHO.CreditCardNum; }
			set
			{
				if (CreditCardNum != value)
				{
					PrePropertySet("CreditCardNum", CreditCardNum, value);
					try
					{
						MyDHO.CreditCardNum = value;
					}
					finally
					{
						PostPropertySet("CreditCardNum", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.AuthCode
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_AUTH_CODE)]
		public virtual string AuthCode
		{
			get { return MyDHO.AuthCode; }
			set
			{
				if (AuthCode != value)
				{
					PrePropertySet("AuthCode", AuthCode, value);
					try
					{
						MyDHO.AuthCode = value;
					}
					finally
					{
						PostPropertySet("AuthCode", value);
					}
				}
			}
		}

	    /// <summary>
	    /// Database field corresponds to CreditCardTrans.RefNum
	    /// </summary>
		[ValidateStringLength(MaxLength = LENGTH_REF_NUM)]
		public virtual string RefNum
		{
			get { return MyDHO.RefNum; }
			set
			{
				if (RefNum != value)
				{
					PrePropertySet("RefNum", RefNum, value);
					try
					{
						MyDHO.RefNum = value;
					}
					finally
					{
						PostPropertySet("RefNum", value);
					}
				}
			}
		}

		#endregion
		
		#endregion

		#region Methods

		#region Base Entity Implementation

    	/// <summary>
    	/// Locks and returns the next available PID.
    	/// </summary>
    	public override int LockNextPID()
    	{
    		// Unlike GetNextPID, this also locks the id within the global operation so concurrent
    		// callers do not get the same value.
    		return CreditCardTransDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    	}

    	/// <summary>
    	/// Returns the next available PID.
    	/// </summary>
    	public override int GetNextPID()
    	{
    		return CreditCardTransDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    	}

    	/// <summary>
    	/// Returns true if there are changes in this transaction for CreditCardTrans.
    	/// </summary>
    	public override bool IsStatusChanged()
    	{
    		return CreditCardTransDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    	}
    	
    	/// <summary>
    	/// Creates a new instance of SimplyEntity.
    	/// </summary>
    	public override SimplyEntity CreateInstance()
    	{
    		return new CreditCardTrans();
    	}

		/// <summary>
		/// Creates a domain helper object for this entity.
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new CreditCardTransDHO();
		}
		
	    /// <summary>
	    /// Loads the entity based on its identity field. If it does not exist immediately return false.
	    /// </summary>
		public override bool Load()
		{
			// The key parts already held by this instance are used. A new instance still holding
			// zeros simply fails to load and returns false.
			bool loaded = Load(this.MyDHO.SPSTransId, this.MyDHO.SPSTransType);
			
			if (loaded)
			{
				// An empty property name with a null value signals that all properties changed
				// after the load, rather than a single field.
				PostPropertySet("", null);
			}
			
			return loaded;
		}

		/// <summary>
		/// Load data into child entities (one level deep). For convenience, not added to data access layer.
		/// </summary>
		public bool LoadWithChildren(int sPSTransId, int sPSTransType)
		{
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.CreditCardTransKey>(new KeyInfoWrapper.CreditCardTransKey(sPSTransId, sPSTransType)));
		}

		/// <summary>
    	/// Resets the Entity to its original values before this transaction.
    	/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		#endregion

		#region Overridden methods
		
		/// <summary>
		/// Clears the properties of the derived class.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// The base reset runs first so its clearing cannot undo the zeroed key parts set
			// below.
			base.ResetAsAddedInternal();
			
			// Clear up the identity fields. They should not be linked together.
	    	MyDHO.SPSTransId = 0;
	    	MyDHO.SPSTransType = 0;
		}

		/// <summary>
		/// Merges the changes from Disk from another user into this entity.
		/// </summary>
		/// <param name="fromDisk">Loaded data from another user</param>
		/// <param name="throwIfMergeRequired">True if an exception should be generated for values that cannot be merged.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			CreditCardTrans loaded = fromDisk as CreditCardTrans;
			
			if (loaded == null)
			{
				// A non-CreditCardTrans (or null) cannot be merged field by field, so the whole
				// merge is refused with "none" as the property name.
				throw new MergePropertyException("CreditCardTrans", "none", this, null);
			}
				
			// A field is taken from disk only when the other user changed it since load. If this
			// instance also changed it to a different value, the merge refuses with an exception
			// rather than overwrite either edit. If both sides hold the same value, no exception
			// is raised and the assignment is a no-op because the setter skips equal values.
			if (!Equals(GetPropertyAtLoadTime<int>("SPSTransId"), loaded.SPSTransId))
			{
				if (HasPropertyAtLoadTime("SPSTransId") && !Equals(SPSTransId, loaded.SPSTransId))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "SPSTransId", SPSTransId, loaded.SPSTransId);
				}
				
				// Update it.
				SPSTransId = loaded.SPSTransId;
			}
			if (!Equals(GetPropertyAtLoadTime<int>("SPSTransType"), loaded.SPSTransType))
			{
				if (HasPropertyAtLoadTime("SPSTransType") && !Equals(SPSTransType, loaded.SPSTransType))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "SPSTransType", SPSTransType, loaded.SPSTransType);
				}
				
				// Update it.
				SPSTransType = loaded.SPSTransType;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("Source"), loaded.Source))
			{
				if (HasPropertyAtLoadTime("Source") && !Equals(Source, loaded.Source))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "Source", Source, loaded.Source);
				}
				
				// Update it.
				Source = loaded.Source;
			}
			if (!Equals(GetPropertyAtLoadTime<DateTime?>("SPSTrDate"), loaded.SPSTrDate))
			{
				if (HasPropertyAtLoadTime("SPSTrDate") && !Equals(SPSTrDate, loaded.SPSTrDate))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "SPSTrDate", SPSTrDate, loaded.SPSTrDate);
				}
				
				// Update it.
				SPSTrDate = loaded.SPSTrDate;
			}
			// Amount is a double and is compared by exact equality. A value that differs only by
			// rounding counts as a change and may raise a conflict.
			if (!Equals(GetPropertyAtLoadTime<double>("Amount"), loaded.Amount))
			{
				if (HasPropertyAtLoadTime("Amount") && !Equals(Amount, loaded.Amount))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "Amount", Amount, loaded.Amount);
				}
				
				// Update it.
				Amount = loaded.Amount;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("Name"), loaded.Name))
			{
				if (HasPropertyAtLoadTime("Name") && !Equals(Name, loaded.Name))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "Name", Name, loaded.Name);
				}
				
				// Update it.
				Name = loaded.Name;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("Address1"), loaded.Address1))
			{
				if (HasPropertyAtLoadTime("Address1") && !Equals(Address1, loaded.Address1))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "Address1", Address1, loaded.Address1);
				}
				
				// Update it.
				Address1 = loaded.Address1;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("Address2"), loaded.Address2))
			{
				if (HasPropertyAtLoadTime("Address2") && !Equals(Address2, loaded.Address2))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "Address2", Address2, loaded.Address2);
				}
				
				// Update it.
				Address2 = loaded.Address2;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("City"), loaded.City))
			{
				if (HasPropertyAtLoadTime("City") && !Equals(City, loaded.City))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "City", City, loaded.City);
				}
				
				// Update it.
				City = loaded.City;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("ProvState"), loaded.ProvState))
			{
				if (HasPropertyAtLoadTime("ProvState") && !Equals(ProvState, loaded.ProvState))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "ProvState", ProvState, loaded.ProvState);
				}
				
				// Update it.
				ProvState = loaded.ProvState;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("PostalZip"), loaded.PostalZip))
			{
				if (HasPropertyAtLoadTime("PostalZip") && !Equals(PostalZip, loaded.PostalZip))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "PostalZip", PostalZip, loaded.PostalZip);
				}
				
				// Update it.
				PostalZip = loaded.PostalZip;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("Country"), loaded.Country))
			{
				if (HasPropertyAtLoadTime("Country") && !Equals(Country, loaded.Country))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "Country", Country, loaded.Country);
				}
				
				// Update it.
				Country = loaded.Country;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("Comment"), loaded.Comment))
			{
				if (HasPropertyAtLoadTime("Comment") && !Equals(Comment, loaded.Comment))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "Comment", Comment, loaded.Comment);
				}
				
				// Update it.
				Comment = loaded.Comment;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("Email"), loaded.Email))
			{
				if (HasPropertyAtLoadTime("Email") && !Equals(Email, loaded.Email))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "Email", Email, loaded.Email);
				}
				
				// Update it.
				Email = loaded.Email;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("CreditCardNum"), loaded.CreditCardNum))
			{
				if (HasPropertyAtLoadTime("CreditCardNum") && !Equals(CreditCardNum, loaded.CreditCardNum))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "CreditCardNum", CreditCardNum, loaded.CreditCardNum);
				}
				
				// Update it.
				CreditCardNum = loaded.CreditCardNum;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("AuthCode"), loaded.AuthCode))
			{
				if (HasPropertyAtLoadTime("AuthCode") && !Equals(AuthCode, loaded.AuthCode))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "AuthCode", AuthCode, loaded.AuthCode);
				}
				
				// Update it.
				AuthCode = loaded.AuthCode;
			}
			if (!Equals(GetPropertyAtLoadTime<string>("RefNum"), loaded.RefNum))
			{
				if (HasPropertyAtLoadTime("RefNum") && !Equals(RefNum, loaded.RefNum))
				{
					// Throw the error
					throw new MergePropertyException("CreditCardTrans", "RefNum", RefNum, loaded.RefNum);
				}
				
				// Update it.
				RefNum = loaded.RefNum;
			}
			// Runs after every column has merged, so any special handling sees the already-merged
			// field values. An exception thrown for an earlier column stops the merge before this
			// call is reached.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		/// <summary>
		/// Creates a new instance of the object, based on the current instance.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			var obj = new CreditCardTrans();
			// The copy is read fresh by key, so it reflects the stored row and not this instance's
			// unsaved edits. It throws if the row no longer exists.
			obj.LoadByKey(this.DHO.Key);
			return obj;
		}
		#endregion
		
		/// <summary>
		/// Loads the entity based on the given key.
		/// </summary>
		/// <exception cref="RowNotFoundException">Record does not exist</exception>
		/// <exception cref="MultipleRowsFoundException">When more than one record is detected</exception>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load(keyInfo);
		}

	    /// <summary>
	    /// Deletes all CreditCardTrans records without loading the records into memory.
		/// </summary>
	    /// <exception cref="DatabaseException">Unable to execute deletion</exception>
	    public static int DeleteAll()
	    {
	    	// Stays 0 when the handler absorbs a database error outside a transaction. A caller
	    	// then cannot tell a failed delete from an empty table.
	    	int numAffectedRecs = 0;
	    	try
	    	{
	    		numAffectedRecs = CreditCardTransDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
	    	}
	    	catch(DatabaseException e)
	    	{
	    		// Inside a transaction the exception is rethrown so the caller's rollback undoes
	    		// every change. Outside one it goes to the shared handler and the method returns
	    		// its default result.
	    		if (SimplySystem.Instance.TransactionManager.InTransaction)
	    		{
	    			// If we are in a transaction, exploding will undo all changes.
	    			throw;
	    		}
	    		else
	    		{
	    			DomainExceptionHandler.HandleException(e);
	    		}
	    	}
	    	return numAffectedRecs;
	    }

	    /// <summary>
	    /// Returns a count of all CreditCardTrans records.
		/// </summary>
	    /// <exception cref="DatabaseException">Unable to retrieve count</exception>
	    public static long CountAll()
	    {
	    	// Stays 0 when a database error is handled outside a transaction, so a zero count may
	    	// also mean the query failed.
	    	long numRecs = 0;
	    	try
	    	{
	    		numRecs = CreditCardTransDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
	    	}
	    	catch(DatabaseException e)
	    	{
	    		if (SimplySystem.Instance.TransactionManager.InTransaction)
	    		{
	    			// If we are in a transaction, exploding will undo all changes.
	    			throw;
	    		}
	    		else
	    		{
	    			DomainExceptionHandler.HandleException(e);
	    		}
	    	}
	    	return numRecs;
	    }

		/// <summary>
		/// Checks if any CreditCardTrans records exist in the database. Does not load data.
		/// </summary>
		public static bool DoesAnyExist()
		{
	    	// Stays false when a database error is handled outside a transaction.
	    	bool recsExist = false;
	    	try
	    	{
	    		recsExist = CreditCardTransDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
	    	}
	    	catch(DatabaseException e)
	    	{
	    		if (SimplySystem.Instance.TransactionManager.InTransaction)
	    		{
	    			// If we are in a transaction, exploding will undo all changes.
	    			throw;
	    		}
	    		else
	    		{
	    			DomainExceptionHandler.HandleException(e);
	    		}
	    	}
			return recsExist;
		}

	    /// <summary>
	    /// Deletes the CreditCardTrans corresponding to the passed in keys.
		/// </summary>
	    /// <exception cref="DatabaseException">Unable to execute deletion</exception>
		public static void Delete(int sPSTransId, int sPSTransType)
		{
	    	try
	    	{
				// The key is wrapped in a one-element array because the data layer deletes a batch
				// of keys.
				CreditCardTransDLO.Instance.DeleteKeys(
					new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.CreditCardTransKey>(new KeyInfoWrapper.CreditCardTransKey(sPSTransId, sPSTransType)) },
					ConnectionManager.Instance.GlobalOperation);
	    	}
	    	catch(DatabaseException e)
	    	{
	    		if (SimplySystem.Instance.TransactionManager.InTransaction)
	    		{
	    			// If we are in a transaction, exploding will undo all changes.
	    			throw;
	    		}
	    		else
	    		{
					DomainExceptionHandler.HandleException(e);
				}
			}
		}

		/// <summary>
		/// Loads the entity based on its identity field. If it does not exist immediately return false.
		/// </summary>
		public bool Load(int sPSTransId, int sPSTransType)
		{
			// TryLoad reports a missing row as false instead of throwing, unlike LoadExists below.
			bool loaded = TryLoad(new KeyInfo<KeyInfoWrapper.CreditCardTransKey>(new KeyInfoWrapper.CreditCardTransKey(sPSTransId, sPSTransType)));

			if (loaded)
			{
				PostPropertySet("", null);
			}

			return loaded;
		}

		/// <summary>
		/// Loads the entity based on its identity field. If it does not exist, a RowNotFoundException is thrown.
		/// </summary>
		/// <exception cref="RowNotFoundException">Record does not exist</exception>
		/// <exception cref="MultipleRowsFoundException">When more than one record is detected</exception>
		public void LoadExists(int sPSTransId, int sPSTransType)
		{
			this.Load(new KeyInfo<KeyInfoWrapper.CreditCardTransKey>(new KeyInfoWrapper.CreditCardTransKey(sPSTransId, sPSTransType)));

			// Reached only when the load did not throw, so the all-properties notification follows
			// a successful load.
			PostPropertySet("", null);
		}

		/// <summary>
		/// Returns true if the CreditCardTrans exists in the database.
		/// </summary>
		public static bool DoesExist(int sPSTransId, int sPSTransType)
		{
			// Stays false when the lookup fails outside a transaction, which reads the same as a
			// missing record.
			bool entityExist = false;
	    	try
	    	{
				entityExist = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(
					new KeyInfo<KeyInfoWrapper.CreditCardTransKey>(new KeyInfoWrapper.CreditCardTransKey(sPSTransId, sPSTransType)),
					CreditCardTransDLO.Instance, ConnectionManager.Instance.GlobalOperation);
	    	}
	    	catch(DatabaseException e)
	    	{
	    		if (SimplySystem.Instance.TransactionManager.InTransaction)
	    		{
	    			// If we are in a transaction, exploding will undo all changes.
	    			throw;
	    		}
	    		else
	    		{
	    			DomainExceptionHandler.HandleException(e);
	    		}
	    	}
			return entityExist;
		}

		/// <summary>
		/// Deletes all CreditCardTrans records with the given filter.
		/// </summary>
	    /// <exception cref="DatabaseException">Unable to execute deletion</exception>
		public static void Delete(EntityFilter filter)
		{
	    	try
	    	{
				// Every record matching the filter is removed in one call without loading any of
				// them.
				CreditCardTransDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
	    	}
	    	catch(DatabaseException e)
	    	{
	    		if (SimplySystem.Instance.TransactionManager.InTransaction)
	    		{
	    			// If we are in a transaction, exploding will undo all changes.
	    			throw;
	    		}
	    		else
	    		{
					DomainExceptionHandler.HandleException(e);
				}
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the CreditCardTrans is Saved.
		/// </summary>
		public static event SavedEventHandler CreditCardTransSaved
		{
			// Handlers are registered by type, so they fire for every CreditCardTrans instance,
			// not one object.
			add { AddStaticSavedEventHandler(value, typeof(CreditCardTrans)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(CreditCardTrans)); }
		}

		/// <summary>
		/// Occurs when the CreditCardTrans is Deleted.
		/// </summary>
		public static event DeletedEventHandler CreditCardTransDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(CreditCardTrans)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(CreditCardTrans)); }
		}

		#endregion Events
	}
}
