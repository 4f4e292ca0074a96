using System;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	#region Entity
	/// <summary>
	/// Entity object representing the Domain Model Entity BRTrans.
	///
	/// Remarks: 
	/// <p>
	/// The Domain Model Layer contains the representaion of the application domain
	/// that is manipulated to perform the application's business logic.  Entities are 
	/// the fundamental objects in this paradigm.  Each Entity represents a table in the
	/// the database.  Entities manipulate data by using one of its associated DataHolder Objects or DHO's.
	/// Entities and DHO's are used to create a middle primitive layer between the database
	/// and the user interface.
	/// </p>
	/// <p>
	/// The objects also implement logic to synchronize communication between their corresponding DHO's and the DLO. 
	/// The generic Entity implementation provides for lazy-loading, tracking changes from the disk,
	/// managing the "save" of the object, and management of dependency relationships. This Entity
	/// leaves the majority of these capabilities to the generic implementation and is responsible for:
	/// - provide access to the data members defined for this object
	/// - provide concrete implementation for the abstract generator methods
	/// </p>
	/// </summary>
	public partial class BRTrans : SimplyEntity
	{
		/// <summary>
		/// Default constructor which creates a new BRTrans entity.
		/// </summary>
		public BRTrans()
		{
			// Every constructor sets the System merge rule, so all BRTrans instances share the
			// same merge behaviour whichever constructor built them.
			this.MergeRule = TableMergeRule.System; 
			}

		/// <summary>
		/// Overloaded constructor which creates a new BRTrans entity.
		/// </summary>
		/// <param name="parent">The parent entity whose property might be dependent upon this new object.</param>
		/// <param name="parentPropertyName">The name of a property in the parent that depends on this new object.</param>
		public BRTrans(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.System; 
			}

		/// <summary>
		/// Overloaded constructor which uses an existing BRTransDHO to create a BRTrans entity.
		/// </summary>
		/// <param name="parent">The parent entity whose property might be dependent upon this new object.</param>
		/// <param name="parentPropertyName">The name of a property in the parent that depends on this new object.</param>
		/// <param name="dho">The DataHolder Object that contains the data to use for this entity.</param>
		public BRTrans(ITracksChanges parent, string parentPropertyName, BRTransDHO dho) : base(parent, parentPropertyName)
		{
			// The supplied data holder is installed before the merge rule is set. From then on,
			// MyDHO reads this object's values instead of a freshly created holder.
			this.SetDHO(dho); 
			this.MergeRule = TableMergeRule.System; 
		}

		/// <summary>
		/// Constructor which creates a new BRTrans entity initializing it with a KeyInfo.
		/// </summary>
		/// <param name="id">entity key element.</param>
		public BRTrans(int id)
		{
			// Written straight to the data holder rather than through the ID property, so no
			// change tracking or notifications occur during construction.
			MyDHO.ID = id;
			this.MergeRule = TableMergeRule.System; 
		}

		/// <summary>
		/// Gets the data holder object ( DHO ) for this entity.  The DHO is used by the Entity to isolate 
		/// the client from the Entity and its persistance mechanism such that the Entity
		/// need not be instantiated to access data.  The DHO is used primarily to send big sets of data across networks. 
		/// </summary>
		protected BRTransDHO MyDHO
		{
			[DebuggerStepThrough]
			get
			{
				// The cast assumes the base holds a BRTransDHO. CreateDHO and SetDHO only ever
				// supply that type.
				return (BRTransDHO)this.DHO; 
			}
		}

		/// <summary>
		/// Gets the key so we can make sure we dont load twice for the same entity
		/// </summary>
		public KeyInfo<int> Key
		{
			[DebuggerStepThrough]
			get
			{
				// The key comes from the data holder and is typed as an int key, matching the
				// KeyInfo<int> used by Load, Delete and DoesExist.
				return (KeyInfo<int>)this.MyDHO.Key; 
			}
		}

		/// <summary>
		/// Data Access Logic Object
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				// All data access goes through one shared BRTransDLO instance.
				return BRTransDLO.Instance; 
			}
		}


		#region properties and Fields

		/// <summary>
		/// Gets or sets the AcctId table field.
		/// </summary>
		public virtual int AcctId
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.AcctId; 
			}

			set
			{
				// Assigning the current value is ignored, so it neither marks the entity changed
				// nor raises notifications. The old value is read here, before PrePropertySet, so
				// the notification receives it.
				if( AcctId != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("AcctId", AcctId, value); 
				
					// The finally block makes PostPropertySet run even if the data holder
					// assignment throws, so every PrePropertySet is paired with a PostPropertySet.
					try
					{
						this.MyDHO.AcctId = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("AcctId", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the AcIntrnal table field.
		/// </summary>
		public virtual int AcIntrnal
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.AcIntrnal; 
			}

			set
			{
				if( AcIntrnal != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("AcIntrnal", AcIntrnal, value); 
				
					try
					{
						this.MyDHO.AcIntrnal = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("AcIntrnal", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the AddSource table field.
		/// </summary>
		[ValidateStringLength(MaxLength=BRTrans.LENGTH_ADD_SOURCE)]
		public virtual string AddSource
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.AddSource; 
			}

			set
			{
				if( AddSource != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("AddSource", AddSource, value); 
				
					try
					{
						this.MyDHO.AddSource = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("AddSource", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the AmtHome table field.
		/// </summary>
		public virtual double AmtHome
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.AmtHome; 
			}

			set
			{
				// Exact double comparison: a value that differs only in the last bit counts as a
				// change and is tracked.
				if( AmtHome != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("AmtHome", AmtHome, value); 
				
					try
					{
						this.MyDHO.AmtHome = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("AmtHome", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the BRSumId table field.
		/// </summary>
		public virtual int BRSumId
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.BRSumId; 
			}

			set
			{
				if( BRSumId != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("BRSumId", BRSumId, value); 
				
					try
					{
						this.MyDHO.BRSumId = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("BRSumId", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ByModule table field.
		/// </summary>
		public virtual short ByModule
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.ByModule; 
			}

			set
			{
				if( ByModule != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("ByModule", ByModule, value); 
				
					try
					{
						this.MyDHO.ByModule = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("ByModule", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Comment table field.
		/// </summary>
		[ValidateStringLength(MaxLength=BRTrans.LENGTH_COMMENT)]
		public virtual string Comment
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.Comment; 
			}

			set
			{
				if( Comment != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("Comment", Comment, value); 
				
					try
					{
						this.MyDHO.Comment = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("Comment", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Cr table field.
		/// </summary>
		public virtual double Cr
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.Cr; 
			}

			set
			{
				if( Cr != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("Cr", Cr, value); 
				
					try
					{
						this.MyDHO.Cr = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("Cr", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the CurrncyId table field.
		/// </summary>
		public virtual int CurrncyId
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.CurrncyId; 
			}

			set
			{
				if( CurrncyId != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("CurrncyId", CurrncyId, value); 
				
					try
					{
						this.MyDHO.CurrncyId = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("CurrncyId", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the DepSlipId table field.
		/// </summary>
		public virtual int DepSlipId
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.DepSlipId; 
			}

			set
			{
				if( DepSlipId != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("DepSlipId", DepSlipId, value); 
				
					try
					{
						this.MyDHO.DepSlipId = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("DepSlipId", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Dr table field.
		/// </summary>
		public virtual double Dr
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.Dr; 
			}

			set
			{
				if( Dr != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("Dr", Dr, value); 
				
					try
					{
						this.MyDHO.Dr = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("Dr", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ExchRate table field.
		/// </summary>
		public virtual double ExchRate
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.ExchRate; 
			}

			set
			{
				if( ExchRate != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("ExchRate", ExchRate, value); 
				
					try
					{
						this.MyDHO.ExchRate = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("ExchRate", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ID table field.
		/// </summary>
		public virtual int ID
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.ID; 
			}

			set
			{
				if( ID != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("ID", ID, value); 
				
					try
					{
						this.MyDHO.ID = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("ID", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the JourDate table field.
		/// </summary>
		public virtual DateTime? JourDate
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.JourDate; 
			}

			set
			{
				DateTime? localVal = JourDate;
				DateTime? propertyVal = value;
				// This is a change only when exactly one side is null, or both have values that
				// differ. Setting null over null, or the same date over itself, leaves the entity
				// untouched and fires no notifications.
				if( (localVal.HasValue != propertyVal.HasValue) || (localVal.HasValue && localVal.Value != propertyVal.Value) )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("JourDate", JourDate, value); 
				
					try
					{
						this.MyDHO.JourDate = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("JourDate", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the JourId table field.
		/// </summary>
		public virtual int JourId
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.JourId; 
			}

			set
			{
				if( JourId != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("JourId", JourId, value); 
				
					try
					{
						this.MyDHO.JourId = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("JourId", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the OnFly table field.
		/// </summary>
		public virtual bool OnFly
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.OnFly; 
			}

			set
			{
				if( OnFly != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("OnFly", OnFly, value); 
				
					try
					{
						this.MyDHO.OnFly = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("OnFly", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the PostId table field.
		/// </summary>
		public virtual int PostId
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.PostId; 
			}

			set
			{
				if( PostId != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("PostId", PostId, value); 
				
					try
					{
						this.MyDHO.PostId = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("PostId", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the SessStat table field.
		/// </summary>
		public virtual short SessStat
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.SessStat; 
			}

			set
			{
				if( SessStat != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("SessStat", SessStat, value); 
				
					try
					{
						this.MyDHO.SessStat = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("SessStat", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Source table field.
		/// </summary>
		[ValidateStringLength(MaxLength=BRTrans.LENGTH_SOURCE)]
		public virtual string Source
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.Source; 
			}

			set
			{
				if( Source != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("Source", Source, value); 
				
					try
					{
						this.MyDHO.Source = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("Source", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Status table field.
		/// </summary>
		public virtual short Status
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.Status; 
			}

			set
			{
				if( Status != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("Status", Status, value); 
				
					try
					{
						this.MyDHO.Status = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("Status", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the TranType table field.
		/// </summary>
		public virtual short TranType
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.TranType; 
			}

			set
			{
				if( TranType != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("TranType", TranType, value); 
				
					try
					{
						this.MyDHO.TranType = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("TranType", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the UserSaved table field.
		/// </summary>
		public virtual bool UserSaved
		{
			[DebuggerStepThrough]
			get
			{
				return this.MyDHO.UserSaved; 
			}

			set
			{
				if( UserSaved != value )
				{
					// Ensure that the Entity has been loaded and will be in a known good state
					PrePropertySet("UserSaved", UserSaved, value); 
				
					try
					{
						this.MyDHO.UserSaved = value;
					}
					finally
					{
						// Notify that the property has in fact been modified
						PostPropertySet("UserSaved", value);
					}
				}
			}
		}
		#endregion

		/// {inheritDoc}
		public override int LockNextPID()
		{
			// Uses the global operation from ConnectionManager, so it takes part in whatever
			// connection or transaction is currently active.
			return BRTransDLO.Instance.LockNextPID( ConnectionManager.Instance.GlobalOperation);
		}

		/// {inheritDoc}
		public override int GetNextPID()
		{
			return BRTransDLO.Instance.GetNextPID( ConnectionManager.Instance.GlobalOperation);
		}
		/// {inheritDoc}
		public override bool IsStatusChanged()
		{
			// Checked through the DLO on the global operation, not against this instance's fields.
			return BRTransDLO.Instance.IsStatusChanged( ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			// Returns a blank entity, not a copy of this one.
			return new BRTrans();
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new BRTransDHO();
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public override bool Load()
		{
			// Reloads using the ID already held in the data holder. An entity whose ID was never
			// set is looked up by the int default of 0.
			bool success = Load( MyDHO.ID ); 

			// If we have loaded, notify that entity has been loaded
			if (success)
			{
				// An empty property name with a null value signals a whole-entity refresh rather
				// than a single field. It is raised only when the load found a row.
				PostPropertySet(String.Empty, null);
			}
			return success;
		}

		/// <summary>
		/// Loads an Entity using the given argument as a filter. Also loads children in a single db roundtrip.
		/// Warning!! This method should only be called for populating lists. DO NOT try to modify and save
		/// the entity retrieved using this approach
		/// </summary>
		/// <param name="id">The ID of the object to load.</param>
		/// <returns>True if the Entity was loaded, false if the id does not match any exsiting Entity.</returns>
		public bool LoadWithChildren(int id)
		{
			// The int id is wrapped in a single-part key so it reaches the same key-based load as
			// the other loaders.
			return LoadWithChildren(new KeyInfo<int>(id)); 
		}
		
		/// <summary>
		/// Rejects any changes made to the current business entity and returns the entity to its
		/// original values when it was last retrieved from the database.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges(); 
		}
		/// <summary>
		/// Resets the entity back to defaults as if it were newly created.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// The base reset runs first, and the ID is cleared after it, so the entity is treated
			// as new and is not tied to its former row.
			base.ResetAsAddedInternal();

			MyDHO.ID = 0;
		}
		/// <summary>
		/// Logic specific to perform the merge for two BRTrans objects.
		/// </summary>
		/// <param name="fromDisk">The BRTrans object from the disk.</param>
		/// <param name="throwIfMergeRequired">If true will throw MergeTrackingException.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			BRTrans fromDiskBRTrans = fromDisk as BRTrans;
							
			// A null argument also fails the "as" cast, so any argument that is not a BRTrans,
			// null included, raises MergePropertyException before any field is touched.
			if (fromDiskBRTrans == null)
				throw new MergePropertyException("BRTrans", "none", this, null ); 
			
			// Merge for property AcctId
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("AcctId", out localValue);

				if (!localPropertyValueSet)
					localValue = AcctId ;
				
				// When the stored value differs from the baseline, the field was changed in
				// storage since this entity read it. Example: the original was 5 and nothing was
				// edited, so the current value is 5; storage holds 9, so the field becomes 9.
				if( !object.Equals( localValue, fromDiskBRTrans.AcctId ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(AcctId, fromDiskBRTrans.AcctId ) )
						throw new MergePropertyException("BRTrans", "AcctId", AcctId, fromDiskBRTrans.AcctId );
						
					// The stored value is assigned through the property setter, so PrePropertySet
					// and PostPropertySet fire and the merged value is tracked as a change like
					// any other edit.
					AcctId = fromDiskBRTrans.AcctId ;
				}
			}
			
			// Merge for property AcIntrnal
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("AcIntrnal", out localValue);

				if (!localPropertyValueSet)
					localValue = AcIntrnal ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.AcIntrnal ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(AcIntrnal, fromDiskBRTrans.AcIntrnal ) )
						throw new MergePropertyException("BRTrans", "AcIntrnal", AcIntrnal, fromDiskBRTrans.AcIntrnal );
						
					AcIntrnal = fromDiskBRTrans.AcIntrnal ;
				}
			}
			
			// Merge for property AddSource
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("AddSource", out localValue);

				if (!localPropertyValueSet)
					localValue = AddSource ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.AddSource ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(AddSource, fromDiskBRTrans.AddSource ) )
						throw new MergePropertyException("BRTrans", "AddSource", AddSource, fromDiskBRTrans.AddSource );
						
					AddSource = fromDiskBRTrans.AddSource ;
				}
			}
			
			// Merge for property AmtHome
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("AmtHome", out localValue);

				if (!localPropertyValueSet)
					localValue = AmtHome ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.AmtHome ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(AmtHome, fromDiskBRTrans.AmtHome ) )
						throw new MergePropertyException("BRTrans", "AmtHome", AmtHome, fromDiskBRTrans.AmtHome );
						
					AmtHome = fromDiskBRTrans.AmtHome ;
				}
			}
			
			// Merge for property BRSumId
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("BRSumId", out localValue);

				if (!localPropertyValueSet)
					localValue = BRSumId ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.BRSumId ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(BRSumId, fromDiskBRTrans.BRSumId ) )
						throw new MergePropertyException("BRTrans", "BRSumId", BRSumId, fromDiskBRTrans.BRSumId );
						
					BRSumId = fromDiskBRTrans.BRSumId ;
				}
			}
			
			// Merge for property ByModule
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("ByModule", out localValue);

				if (!localPropertyValueSet)
					localValue = ByModule ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.ByModule ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(ByModule, fromDiskBRTrans.ByModule ) )
						throw new MergePropertyException("BRTrans", "ByModule", ByModule, fromDiskBRTrans.ByModule );
						
					ByModule = fromDiskBRTrans.ByModule ;
				}
			}
			
			// Merge for property Comment
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("Comment", out localValue);

				if (!localPropertyValueSet)
					localValue = Comment ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.Comment ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(Comment, fromDiskBRTrans.Comment ) )
						throw new MergePropertyException("BRTrans", "Comment", Comment, fromDiskBRTrans.Comment );
						
					Comment = fromDiskBRTrans.Comment ;
				}
			}
			
			// Merge for property Cr
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("Cr", out localValue);

				if (!localPropertyValueSet)
					localValue = Cr ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.Cr ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(Cr, fromDiskBRTrans.Cr ) )
						throw new MergePropertyException("BRTrans", "Cr", Cr, fromDiskBRTrans.Cr );
						
					Cr = fromDiskBRTrans.Cr ;
				}
			}
			
			// Merge for property CurrncyId
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("CurrncyId", out localValue);

				if (!localPropertyValueSet)
					localValue = CurrncyId ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.CurrncyId ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(CurrncyId, fromDiskBRTrans.CurrncyId ) )
						throw new MergePropertyException("BRTrans", "CurrncyId", CurrncyId, fromDiskBRTrans.CurrncyId );
						
					CurrncyId = fromDiskBRTrans.CurrncyId ;
				}
			}
			
			// Merge for property DepSlipId
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("DepSlipId", out localValue);

				if (!localPropertyValueSet)
					localValue = DepSlipId ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.DepSlipId ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(DepSlipId, fromDiskBRTrans.DepSlipId ) )
						throw new MergePropertyException("BRTrans", "DepSlipId", DepSlipId, fromDiskBRTrans.DepSlipId );
						
					DepSlipId = fromDiskBRTrans.DepSlipId ;
				}
			}
			
			// Merge for property Dr
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("Dr", out localValue);

				if (!localPropertyValueSet)
					localValue = Dr ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.Dr ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(Dr, fromDiskBRTrans.Dr ) )
						throw new MergePropertyException("BRTrans", "Dr", Dr, fromDiskBRTrans.Dr );
						
					Dr = fromDiskBRTrans.Dr ;
				}
			}
			
			// Merge for property ExchRate
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("ExchRate", out localValue);

				if (!localPropertyValueSet)
					localValue = ExchRate ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.ExchRate ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(ExchRate, fromDiskBRTrans.ExchRate ) )
						throw new MergePropertyException("BRTrans", "ExchRate", ExchRate, fromDiskBRTrans.ExchRate );
						
					ExchRate = fromDiskBRTrans.ExchRate ;
				}
			}
			
			// Merge for property ID
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("ID", out localValue);

				if (!localPropertyValueSet)
					localValue = ID ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.ID ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(ID, fromDiskBRTrans.ID ) )
						throw new MergePropertyException("BRTrans", "ID", ID, fromDiskBRTrans.ID );
						
					// The key field merges by the same rule as the others. A stored ID that
					// differs from the baseline replaces the current ID unless ID itself was
					// edited.
					ID = fromDiskBRTrans.ID ;
				}
			}
			
			// Merge for property JourDate
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("JourDate", out localValue);

				if (!localPropertyValueSet)
					localValue = JourDate ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.JourDate ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(JourDate, fromDiskBRTrans.JourDate ) )
						throw new MergePropertyException("BRTrans", "JourDate", JourDate, fromDiskBRTrans.JourDate );
						
					// object.Equals on the boxed nullable treats two nulls as equal, so a date
					// that is null both locally and in storage never triggers a merge.
					JourDate = fromDiskBRTrans.JourDate ;
				}
			}
			
			// Merge for property JourId
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("JourId", out localValue);

				if (!localPropertyValueSet)
					localValue = JourId ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.JourId ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(JourId, fromDiskBRTrans.JourId ) )
						throw new MergePropertyException("BRTrans", "JourId", JourId, fromDiskBRTrans.JourId );
						
					JourId = fromDiskBRTrans.JourId ;
				}
			}
			
			// Merge for property OnFly
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("OnFly", out localValue);

				if (!localPropertyValueSet)
					localValue = OnFly ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.OnFly ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(OnFly, fromDiskBRTrans.OnFly ) )
						throw new MergePropertyException("BRTrans", "OnFly", OnFly, fromDiskBRTrans.OnFly );
						
					OnFly = fromDiskBRTrans.OnFly ;
				}
			}
			
			// Merge for property PostId
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("PostId", out localValue);

				if (!localPropertyValueSet)
					localValue = PostId ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.PostId ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(PostId, fromDiskBRTrans.PostId ) )
						throw new MergePropertyException("BRTrans", "PostId", PostId, fromDiskBRTrans.PostId );
						
					PostId = fromDiskBRTrans.PostId ;
				}
			}
			
			// Merge for property SessStat
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("SessStat", out localValue);

				if (!localPropertyValueSet)
					localValue = SessStat ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.SessStat ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(SessStat, fromDiskBRTrans.SessStat ) )
						throw new MergePropertyException("BRTrans", "SessStat", SessStat, fromDiskBRTrans.SessStat );
						
					SessStat = fromDiskBRTrans.SessStat ;
				}
			}
			
			// Merge for property Source
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("Source", out localValue);

				if (!localPropertyValueSet)
					localValue = Source ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.Source ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(Source, fromDiskBRTrans.Source ) )
						throw new MergePropertyException("BRTrans", "Source", Source, fromDiskBRTrans.Source );
						
					Source = fromDiskBRTrans.Source ;
				}
			}
			
			// Merge for property Status
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("Status", out localValue);

				if (!localPropertyValueSet)
					localValue = Status ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.Status ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(Status, fromDiskBRTrans.Status ) )
						throw new MergePropertyException("BRTrans", "Status", Status, fromDiskBRTrans.Status );
						
					Status = fromDiskBRTrans.Status ;
				}
			}
			
			// Merge for property TranType
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("TranType", out localValue);

				if (!localPropertyValueSet)
					localValue = TranType ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.TranType ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(TranType, fromDiskBRTrans.TranType ) )
						throw new MergePropertyException("BRTrans", "TranType", TranType, fromDiskBRTrans.TranType );
						
					TranType = fromDiskBRTrans.TranType ;
				}
			}
			
			// Merge for property UserSaved
			{
				object localValue;
				bool localPropertyValueSet = base.GetOriginalFieldValue("UserSaved", out localValue);

				if (!localPropertyValueSet)
					localValue = UserSaved ;
				
				if( !object.Equals( localValue, fromDiskBRTrans.UserSaved ) )
				{
					// Ensure no editing was performed using the acquired original value (read: user input does not count) 
					// If no editing was performed, allow system to merge its values
					if (localPropertyValueSet && !object.Equals(UserSaved, fromDiskBRTrans.UserSaved ) )
						throw new MergePropertyException("BRTrans", "UserSaved", UserSaved, fromDiskBRTrans.UserSaved );
						
					UserSaved = fromDiskBRTrans.UserSaved ;
				}
			}

			// Runs only after every field above merged without throwing. A conflict on any field
			// aborts the merge before this step, leaving the earlier fields already merged.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired); 
		}
		
		/// <summary>
		/// Gets a new instance of this object where all the properties are set to match the 
		/// current object. 
		/// </summary>
		/// <returns>A copy of the object associated with the related object.</returns>
		protected override Entity NewBasedOnCurrent()
		{
			BRTrans newBaseBRTrans = new BRTrans();
			// The copy is filled by loading the same key from the database rather than by copying
			// fields. Unsaved edits on this instance are not carried over.
			newBaseBRTrans.LoadByKey(this.DHO.Key);
			return newBaseBRTrans;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
	
		#region DataAccess Routines
		/// <summary>
		/// Deletes BRTrans objects from the database.
		/// </summary>
		/// <returns>the numbers of business entity objects that were deleted from the database.</returns>
		/// <remarks>Since this is synchronized by default, it will flush all the
		/// in memory objects from the cache if it successfully deletes all objects.</remarks>
		public static int DeleteAll()
		{
			int colCount = 0;

			try
			{
				colCount = BRTransDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);

			}
			catch (DatabaseException databaseException)
			{
				// Inside a transaction the exception is rethrown so the transaction manager can
				// roll back. Handling it here would let the transaction continue as if the delete
				// had succeeded.
				if ( SimplySystem.Instance.TransactionManager.InTransaction)
					throw; //do not handle here - let the transaction manager do it

				// Outside a transaction the error is handled and the method still returns.
				// colCount is then 0, which the caller cannot tell apart from an empty table.
				DomainExceptionHandler.HandleException ( databaseException );
			}
			return colCount;
		}

		/// <summary>
		/// Returns the number of BRTrans rows
		/// in the data source (does not include those pending save)
		/// </summary>
		/// <returns>The number of rows of the business entity in the data source.</returns>
		public static long CountAll()
		{
			long countAll = 0;

			try
			{
				countAll = BRTransDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction)
					throw; //do not handle here - let the transaction manager do it

				// After a handled failure the result is 0, the same as an empty table. Rows
				// pending save are never counted either way.
				DomainExceptionHandler.HandleException ( databaseException );
			}
			return countAll;
		}

		/// <summary>
		/// Returns whether there are any Data Source rows corresponding to the BRTrans
		/// </summary>
		/// <returns>True if there are rows in the data source otherwise false</returns>
		public static bool DoesAnyExist()
		{
			bool anyExist = false;

			try
			{
				anyExist = BRTransDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction)
					throw; //do not handle here - let the transaction manager do it

				// After a handled failure the result is false, the same answer as when no rows
				// exist.
				DomainExceptionHandler.HandleException ( databaseException );
			}
			return anyExist;
		}

		/// <summary>
		/// Deletes a BRTrans from the database.
		/// </summary>
		/// <param name="id">Key element to use to specify what to delete.</param>
		public static void Delete(int id)
		{
			try
			{
				// The id is wrapped in a one-element key array so the DLO's batch key delete can
				// be reused for a single row.
				BRTransDLO.Instance.DeleteKeys(new KeyInfoBase[]{ new KeyInfo<int>( id ) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction)
					throw; //do not handle here - let the transaction manager do it
				// Outside a transaction a failed delete is handled here, and nothing tells the
				// caller that the row may still exist.
				DomainExceptionHandler.HandleException ( databaseException );
			}
		}
		

		/// <summary>
		/// Loads an Entity using the given argument as a filter.
		/// </summary>
		/// <param name="id">The ID of the object to load.</param>
		/// <returns>True if the Entity was loaded, false if the id does not match any exsiting Entity.</returns>
		public bool Load(int id)
		{
			// TryLoad reports a missing row as false instead of throwing, so callers must check
			// the result. In that case no load notification is raised.
			bool success = TryLoad(new KeyInfo<int>( id )); 

			// If we have loaded, notify that entity has been loaded
			if (success)
			{
				PostPropertySet(String.Empty, null);
			}
			return success;
		}

		/// <summary>
		/// Loads an Entity using the given argument as a filter.
		/// Throws a PersistenceException if the Entity could not be loaded.
		/// </summary>
		/// <param name="id">The ID of the object to load.</param>
		public void LoadExists(int id)
		{
			// base.Load throws when the row does not exist, so the notification below is reached
			// only after a successful load.
			base.Load(new KeyInfo<int>( id )); 

			// If we have loaded, notify that entity has been loaded
			PostPropertySet(String.Empty, null);
		}

		/// <summary>
		/// Returns whether there is a BRTrans corresponding to the attributes given.
		/// </summary>
		/// <param name="id">Member defining part of the unique identifier of the object to load.</param>
		/// <returns>True if there exits the object in the database.</returns>
		public static bool DoesExist(int id)
		{
			bool exists = false;

			try
			{
				// Checks the data source only, through the shared DLO. An entity created in memory
				// but not yet saved is not found.
				exists = Entity.DoesEntityExist( new KeyInfo<int>(id), BRTransDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction)
					throw; //do not handle here - let the transaction manager do it

				// After a handled failure the result is false, indistinguishable from a row that
				// does not exist.
				DomainExceptionHandler.HandleException ( databaseException );
			}
			return exists;
		}

		/// <summary>
		/// Delete the datasource rows which meets the meets the criteria defined through
		/// EntityFilter, this method do not modifies or delete the objects loaded in memory.
		/// </summary>
		/// <param name="filter">EntityFilter which contains the criteria to select the rows to be deleted.</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Rows are removed in the data source only. Entities already loaded in memory keep
				// their values, per the summary above.
				BRTransDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction)
					throw; //do not handle here - let the transaction manager do it
				// As with the other static routines, the error surfaces to the caller only when a
				// transaction is active.
				DomainExceptionHandler.HandleException ( databaseException );
			}		
		}
		#endregion


		#region DomainEvents

		#region Events

		/// <summary>
		/// This event is triggered after this object and its dependents is successfully 
		/// saved to the database.  It is triggered after any transactions for the parent
		/// and the children objects have been committed.  
		/// </summary>
		public static event SavedEventHandler BRTransSaved 
		{ 
			add
			{ 
				// Handlers are registered per type rather than per instance, so a subscriber hears
				// saves of every BRTrans. Remove the handler when done, or the subscriber stays
				// referenced.
				AddStaticSavedEventHandler( value, typeof(BRTrans) );
			}
			remove
			{ 
				RemoveStaticSavedEventHandler( value, typeof(BRTrans) );
			}
		}
	
		/// <summary>
		/// This event is triggered after this object and its dependents is successfully 
		/// deleted from the database.  It is triggered after any transaction for the parent
		/// and the children objects have been committed.  
		/// </summary>
		public static event DeletedEventHandler BRTransDeleted 
		{
			add
			{
				// Registered against the BRTrans type, so one subscription covers deletions of
				// every record of this type.
				AddStaticDeletedEventHandler( value, typeof(BRTrans) );
			}
			remove
			{
				RemoveStaticDeletedEventHandler( value, typeof(BRTrans) );
			}
		}
		#endregion
		#endregion
	}
	#endregion
	#region Field Length Constants	
	public partial class BRTrans
	{

		/// <summary>
		/// Defines the maximum length of the AddSource
		/// </summary>
		public const int LENGTH_ADD_SOURCE = 20;

		/// <summary>
		/// Defines the maximum length of the Comment
		/// </summary>
		public const int LENGTH_COMMENT = 75;

		/// <summary>
		/// Defines the maximum length of the Source
		/// </summary>
		public const int LENGTH_SOURCE = 20;
	}
	#endregion
	
}
