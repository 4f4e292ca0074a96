namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for InventUDF
	/// </summary>
	public class InventUDF : NonAcctUDF
	{
		#region Public Constants
		/// <summary> 
		/// Describes purpose of user defined fields. 
		/// </summary>
		public const int LENGTH_USR_DFND1 = 50;
		
		/// <summary> 
		/// Describes purpose of user defined fields. 
		/// </summary>
		public const int LENGTH_USR_DFND2 = 50;
		
		/// <summary> 
		/// Describes purpose of user defined fields. 
		/// </summary>
		public const int LENGTH_USR_DFND3 = 50;
		
		/// <summary> 
		/// Describes purpose of user defined fields. 
		/// </summary>
		public const int LENGTH_USR_DFND4 = 50;
		
		/// <summary> 
		/// Describes purpose of user defined fields. 
		/// </summary>
		public const int LENGTH_USR_DFND5 = 50;
		#endregion
		
		
		#region Constructors
		/// <summary>
		/// Public, no parameter constructor. Creates the entity but does not create an underlying DHO
		/// </summary>
		public InventUDF()
			: base()
		{
			// Every constructor sets this rule, so each instance merges property by property,
			// whichever constructor created it.
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.MergePropertiesToLatest;
		}
		
		/// <summary>
		/// Public constructor for joining entities together.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="parentPropertyName"></param>
		public InventUDF(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName)
			: base(parent,parentPropertyName)
		{
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.MergePropertiesToLatest;
		}

		/// <summary>
		/// Public constructor for joining entities together.
		/// </summary> 
		/// <param name="parent"></param>
		/// <param name="parentPropertyName"></param>
		/// <param name="dho"></param>
		public InventUDF(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.InventUDFDHO dho)
			: base(parent,parentPropertyName)
		{
			// The DHO is attached before the merge rule is set. The entity then wraps the row
			// supplied by the owning list rather than creating its own.
			this.SetDHO(dho);
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.MergePropertiesToLatest;
		}
		
		/// <summary>
		/// Public constructor for an entity WITH a key.
		/// </summary>
		/// <param name="id"></param> 
		public InventUDF(int id)
		{
			// Setting only the ID does not read the row. Call Load() afterwards to fill the other
			// fields from the database.
			this.MyDHO.ID = id;
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.MergePropertiesToLatest;
		}
		#endregion


		#region Internal Properties
		/// <summary>
		/// An internal convenience property that get the DHO (Data Holder Object) from the base object and casts it to a 
		/// specified type.
		/// </summary>
		protected Sage.Simply.DataAccess.InventUDFDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This cast assumes the base DHO is always an InventUDFDHO, which CreateDHO and
				// the list's TransformDHO provide. A DHO of another type would throw
				// InvalidCastException here.
				return (Sage.Simply.DataAccess.InventUDFDHO)this.DHO;
			}
		}

		/// <summary>
		/// Gets the DHO Key.
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The key is a single int, the ID, wrapped in KeyInfo<int>. GetByKey and
				// Delete(int) build the same shape.
				return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>)this.MyDHO.Key;
			}
		}

		/// <summary>
		/// Gets the DLO for the DHO.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				return Sage.Simply.DataAccess.InventUDFDLO.Instance;
			}
		}
		#endregion
		
		
		#region Public Properties
		/// <summary> 
		/// Value of a user defined field. 
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=50)]
		public override string UsrDfnd1
		{
			get { return base.UsrDfnd1 ; }
			set { base.UsrDfnd1 = value ; }
		}
		
		/// <summary> 
		/// Value of a user defined field. 
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=50)]
		public override string UsrDfnd2
		{
			get { return base.UsrDfnd2 ; }
			set { base.UsrDfnd2 = value ; }
		}
		
		/// <summary> 
		/// Value of a user defined field. 
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=50)]
		public override string UsrDfnd3
		{
			get { return base.UsrDfnd3 ; }
			set { base.UsrDfnd3 = value ; }
		}
		
		/// <summary> 
		/// Value of a user defined field. 
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=50)]
		public override string UsrDfnd4
		{
			get { return base.UsrDfnd4 ; }
			set { base.UsrDfnd4 = value ; }
		}
		
		/// <summary> 
		/// Value of a user defined field. 
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=50)]
		public override string UsrDfnd5
		{
			get { return base.UsrDfnd5 ; }
			set { base.UsrDfnd5 = value ; }
		}
		#endregion


		#region Public Methods
		/// <summary>
		/// Attempts to lock an id to a Type, allowing the Type to make subsequent calls
		/// to GetNextPID safely.
		/// </summary>
		/// <returns>The next ID in the identity sequence. This value will become the value 
		/// of a subsequent Save.</returns>
		public override int LockNextPID()
		{
			// Both PID calls go through the shared global operation. A lock taken here belongs to
			// that connection context, not to this instance.
			return Sage.Simply.DataAccess.InventUDFDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Gets the next available PID based on the current list of keys and based on the SQL Server
		/// current value.
		/// </summary>
		/// <returns>The next ID in the identity sequence. This value will become the value 
		/// of a subsequent Save.</returns>
		public override int GetNextPID()
		{
			return Sage.Simply.DataAccess.InventUDFDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Check to see if to see if some other source has saved this entity in the database
		/// and has caused this modified entity to become stale.
		/// </summary>
		/// <returns>True if asking another source produces a different status than what is
		/// known by the instance.</returns>
		public override bool IsStatusChanged()
		{
			// The instance only forwards to the DLO singleton with the global operation. Nothing
			// specific to this record is passed.
			return Sage.Simply.DataAccess.InventUDFDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Construct a new instance of this object with no underlying entity
		/// </summary>
		/// <returns>A new instance</returns>
		public override SimplyEntity CreateInstance()
		{
			return new InventUDF();
		}
		
		/// <summary>
		/// Creates the underlying DHO (Data Holder Object) for this entity.
		/// </summary>
		/// <returns>A DHO for this entity</returns>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
		{
			return new Sage.Simply.DataAccess.InventUDFDHO();
		}
		
		/// <summary>
		/// Attempts to load the current entity.
		/// </summary>
		/// <returns>True if the load was successful, false otherwise.</returns>
		public override bool Load()
		{
			bool retVal;
			// This load uses whatever ID is currently in the DHO. After the parameterless
			// constructor it is the default ID, and the load reports false if no row matches.
			retVal = this.Load(this.MyDHO.ID); 
			if (retVal)
				this.PostPropertySet("");
			return retVal;
		}

		/// <summary>
		/// Attempts to load the current entity and any children that might exist.
		/// </summary>
		/// <returns>True if the load was successful, false otherwise.</returns>
		public bool LoadWithChildren(int id)
		{
			return base.LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>( id));
		}

		/// <summary>
		/// Rejects any changes made to the entity
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Reset this entity as though it was just added to the collection
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// The ID is cleared to 0 so the next save treats the record as new and does not
			// overwrite the row it came from.
			this.MyDHO.ID = 0;
		}

		/// <summary>
		/// Performs three-way Merge with values obtained from mergeVersion if property has not been changed.
		/// 
		/// For each property, determine if that property is Dirty in currentVersion. If it's not Dirty, 
		/// i.e., it has not yet been changed, then set the current value of the property from the value from 
		/// mergeVersion.
		/// </summary>
		/// <param name="fromDisk"></param>
		/// <param name="throwIfMergeRequired">If the original versions of entities disagree, 
		/// throw an exception if throwIfMergeRequired is true. Otherwise, return without merging.</param>
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.MergePropertyException">Thrown if tiered merging property semantics detects a collision that needs to be resolved</exception>
		public override void Merge(
			object fromDisk,
			bool throwIfMergeRequired)
		{
			// Merging is only defined between two records of this type. Any other object,
			// including null, fails the "as" cast and raises a merge exception for the whole
			// entity, with "none" as the property name.
			InventUDF mergeVersion = fromDisk as InventUDF;
			if(mergeVersion == null)
			{
				throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "none", this, null);
			}

			// These two locals are reused for every field below. Each block resets them before
			// use: GetOriginalFieldValue supplies the original, or the current value is copied in
			// when it reports none.
			bool hasOldValue = false;
			object originalValue = null;
			
			// This is the rule applied to each field. Start from the value as first loaded, or the
			// current value if the field has no recorded original. If that equals the disk value,
			// nothing changed on disk and the local value stays. If it differs, the disk value is
			// copied in, unless this instance also holds an original for the field and its current
			// value differs from disk. In that case both sides changed it and a
			// MergePropertyException is thrown. Example: loaded "A", local "B", disk "C" gives a
			// throw. Loaded "A", local "A", disk "C" takes "C". Loaded "A", local "C", disk "C"
			// keeps "C" without a conflict.
			hasOldValue = this.GetOriginalFieldValue("ID", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.ID;
			// If no original exists, originalValue equals the current value. The conflict test
			// below then cannot fire, and the disk value simply replaces the local one.
			if(!object.Equals(originalValue, mergeVersion.MyDHO.ID))
			{
				// A throw here stops the merge part way through. Fields handled earlier keep their
				// merged values, and later fields and PerformSpecialMerging are not reached.
				if(hasOldValue && !object.Equals(this.MyDHO.ID, mergeVersion.MyDHO.ID))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "ID", this.MyDHO.ID, mergeVersion.MyDHO.ID);
				else
					this.MyDHO.ID = mergeVersion.MyDHO.ID;
			}
			
			// The five user defined text fields follow the same rule as the key. object.Equals
			// treats two nulls as equal, so a null on both sides is not a change.
			hasOldValue = this.GetOriginalFieldValue("UsrDfnd1", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.UsrDfnd1;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.UsrDfnd1))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.UsrDfnd1, mergeVersion.MyDHO.UsrDfnd1))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "UsrDfnd1", this.MyDHO.UsrDfnd1, mergeVersion.MyDHO.UsrDfnd1);
				else
					this.MyDHO.UsrDfnd1 = mergeVersion.MyDHO.UsrDfnd1;
			}
				
			hasOldValue = this.GetOriginalFieldValue("UsrDfnd2", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.UsrDfnd2;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.UsrDfnd2))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.UsrDfnd2, mergeVersion.MyDHO.UsrDfnd2))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "UsrDfnd2", this.MyDHO.UsrDfnd2, mergeVersion.MyDHO.UsrDfnd2);
				else
					this.MyDHO.UsrDfnd2 = mergeVersion.MyDHO.UsrDfnd2;
			}
				
			hasOldValue = this.GetOriginalFieldValue("UsrDfnd3", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.UsrDfnd3;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.UsrDfnd3))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.UsrDfnd3, mergeVersion.MyDHO.UsrDfnd3))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "UsrDfnd3", this.MyDHO.UsrDfnd3, mergeVersion.MyDHO.UsrDfnd3);
				else
					this.MyDHO.UsrDfnd3 = mergeVersion.MyDHO.UsrDfnd3;
			}
				
			hasOldValue = this.GetOriginalFieldValue("UsrDfnd4", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.UsrDfnd4;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.UsrDfnd4))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.UsrDfnd4, mergeVersion.MyDHO.UsrDfnd4))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "UsrDfnd4", this.MyDHO.UsrDfnd4, mergeVersion.MyDHO.UsrDfnd4);
				else
					this.MyDHO.UsrDfnd4 = mergeVersion.MyDHO.UsrDfnd4;
			}
				
			hasOldValue = this.GetOriginalFieldValue("UsrDfnd5", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.UsrDfnd5;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.UsrDfnd5))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.UsrDfnd5, mergeVersion.MyDHO.UsrDfnd5))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "UsrDfnd5", this.MyDHO.UsrDfnd5, mergeVersion.MyDHO.UsrDfnd5);
				else
					this.MyDHO.UsrDfnd5 = mergeVersion.MyDHO.UsrDfnd5;
			}

			// The PopInfo fields live on the same DHO and are merged by the same rule, though this
			// class exposes no properties for them.
			hasOldValue = this.GetOriginalFieldValue("PopInfo1", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.PopInfo1;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.PopInfo1))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.PopInfo1, mergeVersion.MyDHO.PopInfo1))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "PopInfo1", this.MyDHO.PopInfo1, mergeVersion.MyDHO.PopInfo1);
				else
					this.MyDHO.PopInfo1 = mergeVersion.MyDHO.PopInfo1;
			}
			
			hasOldValue = this.GetOriginalFieldValue("PopInfo2", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.PopInfo2;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.PopInfo2))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.PopInfo2, mergeVersion.MyDHO.PopInfo2))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "PopInfo2", this.MyDHO.PopInfo2, mergeVersion.MyDHO.PopInfo2);
				else
					this.MyDHO.PopInfo2 = mergeVersion.MyDHO.PopInfo2;
			}
			
			hasOldValue = this.GetOriginalFieldValue("PopInfo3", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.PopInfo3;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.PopInfo3))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.PopInfo3, mergeVersion.MyDHO.PopInfo3))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "PopInfo3", this.MyDHO.PopInfo3, mergeVersion.MyDHO.PopInfo3);
				else
					this.MyDHO.PopInfo3 = mergeVersion.MyDHO.PopInfo3;
			}
			
			hasOldValue = this.GetOriginalFieldValue("PopInfo4", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.PopInfo4;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.PopInfo4))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.PopInfo4, mergeVersion.MyDHO.PopInfo4))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "PopInfo4", this.MyDHO.PopInfo4, mergeVersion.MyDHO.PopInfo4);
				else
					this.MyDHO.PopInfo4 = mergeVersion.MyDHO.PopInfo4;
			}
			
			hasOldValue = this.GetOriginalFieldValue("PopInfo5", ref originalValue);
			if(!hasOldValue)
				originalValue = this.MyDHO.PopInfo5;
			if(!object.Equals(originalValue, mergeVersion.MyDHO.PopInfo5))
			{
				if(hasOldValue && !object.Equals(this.MyDHO.PopInfo5, mergeVersion.MyDHO.PopInfo5))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InventUDF", "PopInfo5", this.MyDHO.PopInfo5, mergeVersion.MyDHO.PopInfo5);
				else
					this.MyDHO.PopInfo5 = mergeVersion.MyDHO.PopInfo5;
			}
		
			// This runs last, after every field above has been reconciled without a conflict. It
			// receives the same arguments so any extra merging can see the final field values.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		/// <summary>
		/// Create a new entity and load it up with this entity's underlying key.
		/// </summary>
		/// <returns>A new entity that has the same underlying DHO</returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			InventUDF instance = new InventUDF();
			// LoadByKey calls the base Load, which asserts that the row exists, unlike TryLoad. A
			// missing row surfaces as the base class reports it, not as false.
			instance.LoadByKey(this.DHO.Key);
			return instance;
		}

		/// <summary>
		/// Load this entity using the specified key.
		/// </summary>
		/// <param name="keyInfo">The key to use</param>
		private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion
		
		#region Static Methods
		/// <summary>
		/// Deletes all the rows from the database
		/// </summary> 
		/// <returns>Number of rows deleted.</returns>
		public static int DeleteAll()
		{
			int returnValue = 0;
			try
			{
				returnValue = Sage.Simply.DataAccess.InventUDFDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				// Every static data call follows this pattern. Inside a transaction a database
				// error is rethrown so the caller can roll back. Outside one it is passed to the
				// domain handler and the default value is returned: 0, false or nothing.
				if(global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}

			// If the handler swallows the error this stays 0. Zero rows deleted and a failed
			// delete then look the same.
			return returnValue;
		}

		/// <summary>
		/// Counts the number of rows in the database
		/// </summary> 
		/// <returns>Count of InventUDF entity.</returns>
		public static long CountAll()
		{
			long returnValue = 0;
			try
			{
				returnValue = Sage.Simply.DataAccess.InventUDFDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				if(global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
			// Returns 0 when the count failed outside a transaction, so an empty table and an
			// error cannot be told apart here.
			return returnValue;
		}
		
		/// <summary>
		/// Checks to see if any rows exist in the entity table.
		/// </summary>
		/// <returns>True, if at least one row exists, false otherwise.</returns>
		public static bool DoesAnyExist()
		{
			bool returnValue = false;
			try
			{
				returnValue = Sage.Simply.DataAccess.InventUDFDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				if(global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}

			// False means either no rows exist or the query failed outside a transaction.
			return returnValue;
		}
		
		/// <summary> 
		/// Delete the record with the specified key 
		/// </summary> 
		/// <param name="id"> supply the appropriate data type </param>
		public static void Delete(int id)
		{
			try
			{
				// A single key is wrapped in an array, so one id uses the same batch delete path
				// as several keys. An id with no row is passed on to the DLO as is.
				Sage.Simply.DataAccess.InventUDFDLO.Instance.DeleteKeys(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[]{new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id)}, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation );
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				if(global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
		}
		#endregion
		#region Instance Methods
		/// <summary>
		/// Attempts to load this entity from data storage given the key that was supplied.
		/// </summary>
		/// <param name="id">supply the appropriate data type</param>
		/// <returns>true if a row was loaded from storage, false otherwise.</returns>
		public bool Load(int id)
		{
			bool retVal;
			// TryLoad reports a missing row as false instead of failing, unlike LoadExists below.
			retVal = this.TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id)); 
			if (retVal)
				this.PostPropertySet("");
			return retVal;
		}

		/// <summary>
		/// Performs a load that asserts that this row exists.
		/// </summary>
		/// <param name="id">supply the appropriate data type(DbFieldInfo)</param>
		public void LoadExists(int id)
		{
			// This load expects the row to exist. The notification runs only if base.Load returns
			// normally.
			base.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
			this.PostPropertySet("");
		}
		#endregion
		
		/// <summary>
		/// Checks to see if row(s) exist for the specified key.
		/// </summary>
		/// <param name="id">Supply the proper data type</param>
		/// <returns>True if a row exists in the backing store</returns>
		public static bool DoesExist(int id)
		{
			bool exists = false;
			try
			{
				// The existence check uses the static helper and the DLO, so it does not disturb
				// any loaded instance.
				exists = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id), Sage.Simply.DataAccess.InventUDFDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				if(global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
			// False is also returned when the check failed outside a transaction.
			return exists;
		}

		#region DLO Operations with EntityFilter
		/// <summary>
		/// Deletes rows from the database that match the filter.
		/// </summary>
		///<param name="filter">A filter to use in qualifying the rows to delete</param>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				// The filter decides which rows go. Its effect when empty is up to the DLO.
				Sage.Simply.DataAccess.InventUDFDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				if(global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Handles the Saved event for the InventUDF entity
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler InventUDFSaved
		{
			add
			{
				// Handlers are stored against the type, not an instance. They hear saves of every
				// InventUDF and must be removed to be released.
				AddStaticSavedEventHandler(value, typeof(InventUDF));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(InventUDF));
			}
		}
		/// <summary>
		/// Handles the Deleted event for the InventUDF entity
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler InventUDFDeleted
		{
			add
			{
				// Delete handlers are registered per type in the same way as the saved handlers.
				AddStaticDeletedEventHandler(value, typeof(InventUDF));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(InventUDF));
			}
		}
		#endregion
	}
}
namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Summary description for the InventUDF Collection
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(Sage.Simply.Domain.Entities.InventUDF))]
	public class InventUDFList : Sage.Simply.Domain.Entities.SimplyEntityList
	{
		public InventUDFList()
			: base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.InventUDFDHODataSource()))
		{
		}

		/// <summary>
		/// Constructor that accepts a list of DHOs which is then public to the Entity layer
		/// </summary>
		/// <param name="dhos">collection of DHOs to expose as entities</param>
		public InventUDFList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos)
			:
		    base(dhos)
		{}

		/// <summary>
		/// Gets a collection of InventUDF entities ready to be used has a data source
		/// </summary>
		/// <param name="wantsPages">True if paging should be allowed, false otherwise</param>
		/// <param name="async">True if results should be fetched as needed, false if all items should be fetched upfront</param>
		public InventUDFList(bool wantsPages, bool async)
			: this(new Sage.Simply.DataAccess.Collections.InventUDFDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Gets a collection of InventUDF entities ready to be used has a data source
		/// </summary>
		/// <param name="dataSource">The iterator to use</param>
		/// <param name="wantsPages">True if paging should be allowed, false otherwise</param>
		public InventUDFList(Sage.Simply.DataAccess.Collections.InventUDFDHODataSource dataSource, bool wantsPages)
			:
		    base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{}

		/// <summary>
		/// Transform the DHOs on disk to the entities this collection should support
		/// </summary>
		/// <param name="dho">the DHO to instance entity from</param>
		/// <returns>InventUDF entity transformed from talking a specified DHO</returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			Sage.Simply.DataAccess.InventUDFDHO localDHO = (Sage.Simply.DataAccess.InventUDFDHO)dho;
			// Each wrapped row gets this list as parent under the property name "Data", so its
			// changes are tracked through the list.
			return new InventUDF(this, "Data", localDHO);
		}

		/// <summary>
		/// Add an entity to the list in order to persist it to the backing store
		/// </summary>
		/// <param name="inventUDF">InventUDF entity to add to the list</param>
		public int Add(Sage.Simply.Domain.Entities.InventUDF inventUDF)
	    {
	        return this.ListInterface.Add(inventUDF);
	    }

		/// <summary>
		/// New a entity and addd it to the list in order to persist it to the backing store.
		/// Needed to port Pervasive code to use new entity architecture. Should be used sparingly
		/// over using the Add(inventUDF) method.
		/// </summary>
		/// <returns>entity</returns>
	    public Sage.Simply.Domain.Entities.InventUDF Add()
	    {
	        InventUDF inventUDF = new Sage.Simply.Domain.Entities.InventUDF();
	        // The new entity has no ID or field values yet. It is added as is, and the caller
	        // fills it in before saving.
	        this.ListInterface.Add(inventUDF);
			return inventUDF;
	    }
		/// <summary>
		/// Remove an entity from the list 
		/// </summary>
		/// <param name="inventUDF">inventUDF entity to remove from the list</param>
		public void Remove(Sage.Simply.Domain.Entities.InventUDF inventUDF)
		{
		    this.ListInterface.Remove(inventUDF);
		}

		/// <summary>
		/// Insert an entity at the specified point in the list
		/// </summary>
		/// <param name="index">index where to insert the entity</param>
		/// <param name="inventUDF">InventUDF to insert</param>
	    public void Insert(int index, Sage.Simply.Domain.Entities.InventUDF inventUDF)
	    {
	        this.ListInterface.Insert(index, inventUDF);
	    }

		/// <summary>
		/// Finds the index of an entity in a list based on a match.
		/// </summary>
		/// <param name="inventUDF"></param>
		/// <returns>the int index of</returns>
	    public int IndexOf(Sage.Simply.Domain.Entities.InventUDF inventUDF)
	    {
	        return base.IndexOf(inventUDF);
	    }

		/// <summary>
		/// Checks to see if an entity exists in the list
		/// </summary>
		/// <param name="inventUDF"></param>
		/// <returns>true if the entity is found</returns>
		public bool Contains(Sage.Simply.Domain.Entities.InventUDF inventUDF)
	    {
	        return base.Contains(inventUDF);
	    }

		/// <summary>
		/// Copies the contents of the list into a flat array
		/// </summary>
		/// <param name="array">the array to copy to</param>
		/// <param name="startIndex">the index to begin the copying process</param>
	    public void CopyTo(Sage.Simply.Domain.Entities.InventUDF[] array, int startIndex)
	    {
	        this.ListInterface.CopyTo(array, startIndex);
	    }
		/// <summary>
		/// Gets a item from the list using the underlying key that defines this entity
		/// </summary>
		/// <param name="key">reference to the key that this entity is based on. This IS the data type of the field(s) supplied</param>
		/// <returns>InventUDF entity matching key, null otherwise</returns>
		public Sage.Simply.Domain.Entities.InventUDF GetByKey(int key)
	    {
			// The lookup uses the list's keyed view, so the int is wrapped the same way as the
			// entity's Key property.
			return (InventUDF)this.KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(key)];
	    }
		/// <summary>
		/// Indexer for this collection. Returns an InventUDF in the desired place.
		/// </summary> 
	    public Sage.Simply.Domain.Entities.InventUDF this[int index]
	    {
	        // The cast assumes every item is an InventUDF. TransformDHO and the typed Add methods
	        // keep it so.
	        get { return (Sage.Simply.Domain.Entities.InventUDF) this.ListInterface[index]; }
	        set { this.ListInterface[index] = value; }
	    }
		
		/// <summary>
		/// Protected property used to retrieve the DLO object from the base class
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				return Sage.Simply.DataAccess.InventUDFDLO.Instance;
			}
		}
	}
}
