using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Entity object for JobCategory.
	/// </summary>
	/// <remarks>
	/// This class is part of the Domain Entity Object Layer (DEOs) of the Simply Architecture.
	/// It supports all public access to the database table for JobCategory. 
	/// </remarks>
	/// <version>
	/// 16.0.0.1
	/// </version>
	public class JobCategory : SimplyEntity
	{
		/// The maximum length allowed for the Name property.
		///
		public const int LENGTH_NAME = 25;
		/// The maximum length allowed for the NameF property.
		///
		public const int LENGTH_NAME_F = 25;

		/// <summary>
		/// the name of the Record depending on the current language setting. That is the Name property in English and otherwise the NameF property.
		/// </summary>
		public virtual string NameInCurrentLang
		{
			get
			{
				// The language setting is read on every access, so the same instance can return
				// different names after the setting changes.
				if (SimplyLanguage.Instance.UseEnglish())
				{
					return Name;
				}

				return NameF;
			}
			set
			{
				// Comparing against the current-language name first skips the setter chain, and
				// its change notification, when nothing would change.
				if (NameInCurrentLang != value)
				{
					// Only the field for the active language is written; the other language's name
					// is left as it was, so a new record edited in one language keeps an empty or
					// stale name in the other.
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
		}

		#region Constructors (4) 

		/// <summary>
		/// The default constructor. 
		/// </summary>		
		public JobCategory()
		{
			// Every constructor sets RejectOnConflict, so an instance never keeps the base merge
			// rule whichever way it was created.
			MergeRule = TableMergeRule.RejectOnConflict;
		}

		/// <summary>
		/// Constructor to create child objects during a load.
		/// </summary>
		/// <param name="parent">The parent class that will contain the new instance</param>
		/// <param name="parentPropertyName">name of the property within the parent that contains the child instance</param>
		public JobCategory(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.RejectOnConflict;
		}

		/// <summary>
		/// Constructor to create child objects during a load.
		/// </summary>
		/// <param name="parent">The parent class that will contain the new instance</param>
		/// <param name="parentPropertyName">name of the property within the parent that contains the child instance</param>
		/// <param name="dho">The DHO instance to use to represent this entity</param>
		public JobCategory(ITracksChanges parent, string parentPropertyName, JobCategoryDHO dho) : base(parent, parentPropertyName)
		{
			// The supplied DHO must be attached before any property is touched, because every
			// accessor casts and reads through it.
			SetDHO(dho);
			MergeRule = TableMergeRule.RejectOnConflict;
		}

		/// <summary>
		/// Constructor that only sets the Key value. 
		/// </summary>
		/// <param name="id">
		/// The PKID to assign to the DHO.
		/// </param>	
		public JobCategory(int id)
		{
			// Set DHO Value
			MyDHO.ID = id;
			MergeRule = TableMergeRule.RejectOnConflict;
		}

		#endregion

		#region Class Properties (10) 

		/// <summary>
		/// Property for accessing the Entity's DHO instance. 
		/// </summary>
		protected JobCategoryDHO MyDHO => (JobCategoryDHO) DHO;

		/// <summary>
		/// Gets the Key for this instance. Allows clients to find and load the object. The Key is defined by the client that is using this class.
		/// </summary>
		public KeyInfo<int> Key => (KeyInfo<int>) MyDHO.Key;

		/// <summary>
		/// Property for accessing the Entity's DLO instance. 
		/// </summary>
		protected override EntityDLO DLO => JobCategoryDLO.Instance;

		/// <summary>
		/// Gets or sets the Active value for the property. 
		/// </summary>		
		/// <value>
		/// The Active property.
		/// </value>		
		public virtual bool Active
		{
			get { return MyDHO.Active; }

			set
			{
				if (Active != value)
				{
					// PrePropertySet gets the old value before the write so change tracking can
					// record the original; PostPropertySet runs in finally so the notification
					// pair stays balanced even if the DHO write throws.
					PrePropertySet("Active", Active, value);
					try
					{
						MyDHO.Active = value;
					}
					finally
					{
						PostPropertySet("Active", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Editable value for the property. 
		/// </summary>		
		/// <value>
		/// The Editable property.
		/// </value>		
		public virtual bool Editable
		{
			get { return MyDHO.Editable; }

			set
			{
				if (Editable != value)
				{
					PrePropertySet("Editable", Editable, value);
					try
					{
						MyDHO.Editable = value;
					}
					finally
					{
						PostPropertySet("Editable", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ID value for the property. 
		/// </summary>		
		/// <value>
		/// The ID property.
		/// </value>		
		public virtual int ID
		{
			get { return MyDHO.ID; }

			set
			{
				if (ID != value)
				{
					// Changing ID through this setter is tracked like any other field, so a merge
					// can report it as a conflicting change.
					PrePropertySet("ID", ID, value);
					try
					{
						MyDHO.ID = value;
					}
					finally
					{
						PostPropertySet("ID", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the InTimeSlips value for the property. 
		/// </summary>		
		/// <value>
		/// The InTimeSlips property.
		/// </value>		
		public virtual bool InTimeSlips
		{
			get { return MyDHO.InTimeSlips; }

			set
			{
				if (InTimeSlips != value)
				{
					PrePropertySet("InTimeSlips", InTimeSlips, value);
					try
					{
						MyDHO.InTimeSlips = value;
					}
					finally
					{
						PostPropertySet("InTimeSlips", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the IsSales value for the property. 
		/// </summary>		
		/// <value>
		/// The IsSales property.
		/// </value>		
		public virtual bool IsSales
		{
			get { return MyDHO.IsSales; }

			set
			{
				if (IsSales != value)
				{
					PrePropertySet("IsSales", IsSales, value);
					try
					{
						MyDHO.IsSales = value;
					}
					finally
					{
						PostPropertySet("IsSales", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the Name value for the property. 
		/// </summary>		
		/// <value>
		/// The Name property.
		/// </value>		
		[ValidateStringLength(MaxLength=LENGTH_NAME)]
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
		/// Gets or sets the NameF value for the property. 
		/// </summary>		
		/// <value>
		/// The NameF property.
		/// </value>		
		[ValidateStringLength(MaxLength=LENGTH_NAME_F)]
		public virtual string NameF
		{
			get { return MyDHO.NameF; }

			set
			{
				if (NameF != value)
				{
					PrePropertySet("NameF", NameF, value);
					try
					{
						MyDHO.NameF = value;
					}
					finally
					{
						PostPropertySet("NameF", value);
					}
				}
			}
		}
		#endregion

		#region Hooks (6) 

		/// <summary>
		/// Locks and returns the next primary key id for this table.
		/// </summary>
		/// <returns>
		///	The next primary key id
		/// </returns>
		public override int LockNextPID()
		{
			// Uses the global operation shared by the connection manager, so the lock takes part
			// in whatever transaction that operation carries.
			return JobCategoryDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns the next primary key id for this table.
		/// </summary>
		/// <returns>
		///	The next primary key id
		/// </returns>
		public override int GetNextPID()
		{
			return JobCategoryDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Determines whether the status of this table has changed.
		/// </summary>
		/// <returns>
		///	true if the status has changed, false otherwise
		/// </returns>
		public override bool IsStatusChanged()
		{
			return JobCategoryDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Wrapper using the EntityHelper class to create SimplyEntity classes
		/// </summary>
		/// <returns>
		///	A new instance of an object derived from the SimplyEntity class
		/// </returns>
		public override SimplyEntity CreateInstance()
		{
			return new JobCategory();
		}

		/// <summary>
		/// Wrapper using the EntityHelper class to create EntityDHO classes
		/// </summary>
		/// <returns>
		///	A new instance of an object derived from the EntityDHO class
		/// </returns>
		protected override EntityDHO CreateDHO()
		{
			return new JobCategoryDHO();
		}

		/// <summary>
		/// load a single instance of the object based on its key
		/// </summary>
		///
		/// <returns>
		///	true if a record was found, false if no match meets the requirements
		/// </returns>
		public override bool Load()
		{
			bool blnLoaded = Load(MyDHO.ID);
			if (blnLoaded)
			{
				// An empty property name with a null value signals that the whole record changed
				// after a load, rather than one field.
				PostPropertySet("", null);
			}
			return blnLoaded;
		}
		#endregion

		#region Methods (14) 
		// Public Methods (4) 

		/// <summary>
		/// Load the entity, then all of its child objects recursively. 
		/// </summary>
		/// <param name="id">The pkID of the JobCategory to load.</param>
		///
		/// <returns>
		///	true if a record was found, false if no match meets the requirements
		/// </returns>
		public new bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}

		/// <summary>
		/// Reset this record to its last known good values (from the database).
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Defines operations for ResetAsAdded that allows resetting primary key and foreign key fields.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{		
			// Clearing ID to 0 after the base reset makes the record look unsaved, so the next
			// save needs a new primary key.
			base.ResetAsAddedInternal();

			// reset value
			MyDHO.ID = 0;
		}

		/// <summary>
		/// This function will update the data when the record is going to be saved
		/// but is already marked as changed on the disk because someone edited it
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Cast the merge record now, but if somebody give us a different object
			//   we want them to know they are nuts!
			JobCategory diskJobCategory = fromDisk as JobCategory;
			// Any object that is not a JobCategory, including null, fails the merge at once;
			// "none" names no property because no field was compared.
			if (diskJobCategory == null)
			{
				throw new MergePropertyException(
					"JobCategory",
					"none",
					this,
					null);
			}

			bool wasOriginal;
			object originalValue;

			// Merge the property Active
			wasOriginal = GetOriginalFieldValue("Active", out originalValue);
			// With no recorded original the field is treated as unchanged locally, so its current
			// value stands in as the original and the disk value is always taken.
			if (!wasOriginal)
			{
				originalValue = Active;
			}

			// Only a field that differs on disk from our original needs work; if the disk still
			// holds the original, our value, changed or not, is kept.
			if (!Object.Equals(originalValue, diskJobCategory.Active))
			{
				// If both we and the disk changed it, and we don't agree, then error
				if (wasOriginal && !Object.Equals(Active, diskJobCategory.Active))
				{
					throw new MergePropertyException(
						"JobCategory",
						"Active",
						Active,
						diskJobCategory.Active);
				}

				// Either we didn't change it, or we kept it the same, so merge it and move on
				Active = diskJobCategory.Active;
			}

			// Merge the property Editable
			wasOriginal = GetOriginalFieldValue("Editable", out originalValue);
			if (!wasOriginal)
			{
				originalValue = Editable;
			}

			if (!Object.Equals(originalValue, diskJobCategory.Editable))
			{
				// If both we and the disk changed it, and we don't agree, then error
				if (wasOriginal && !Object.Equals(Editable, diskJobCategory.Editable))
				{
					throw new MergePropertyException(
						"JobCategory",
						"Editable",
						Editable,
						diskJobCategory.Editable);
				}

				// Either we didn't change it, or we kept it the same, so merge it and move on
				Editable = diskJobCategory.Editable;
			}

			// Merge the property ID
			wasOriginal = GetOriginalFieldValue("ID", out originalValue);
			if (!wasOriginal)
			{
				originalValue = ID;
			}

			if (!Object.Equals(originalValue, diskJobCategory.ID))
			{
				// If both we and the disk changed it, and we don't agree, then error
				if (wasOriginal && !Object.Equals(ID, diskJobCategory.ID))
				{
					throw new MergePropertyException(
						"JobCategory",
						"ID",
						ID,
						diskJobCategory.ID);
				}

				// Either we didn't change it, or we kept it the same, so merge it and move on
				ID = diskJobCategory.ID;
			}

			// Merge the property InTimeSlips
			wasOriginal = GetOriginalFieldValue("InTimeSlips", out originalValue);
			if (!wasOriginal)
			{
				originalValue = InTimeSlips;
			}

			if (!Object.Equals(originalValue, diskJobCategory.InTimeSlips))
			{
				// If both we and the disk changed it, and we don't agree, then error
				if (wasOriginal && !Object.Equals(InTimeSlips, diskJobCategory.InTimeSlips))
				{
					throw new MergePropertyException(
						"JobCategory",
						"InTimeSlips",
						InTimeSlips,
						diskJobCategory.InTimeSlips);
				}

				// Either we didn't change it, or we kept it the same, so merge it and move on
				InTimeSlips = diskJobCategory.InTimeSlips;
			}

			// Merge the property IsSales
			wasOriginal = GetOriginalFieldValue("IsSales", out originalValue);
			if (!wasOriginal)
			{
				originalValue = IsSales;
			}

			if (!Object.Equals(originalValue, diskJobCategory.IsSales))
			{
				// If both we and the disk changed it, and we don't agree, then error
				if (wasOriginal && !Object.Equals(IsSales, diskJobCategory.IsSales))
				{
					throw new MergePropertyException(
						"JobCategory",
						"IsSales",
						IsSales,
						diskJobCategory.IsSales);
				}

				// Either we didn't change it, or we kept it the same, so merge it and move on
				IsSales = diskJobCategory.IsSales;
			}

			// Merge the property Name
			wasOriginal = GetOriginalFieldValue("Name", out originalValue);
			if (!wasOriginal)
			{
				originalValue = Name;
			}

			if (!Object.Equals(originalValue, diskJobCategory.Name))
			{
				// If both we and the disk changed it, and we don't agree, then error
				if (wasOriginal && !Object.Equals(Name, diskJobCategory.Name))
				{
					throw new MergePropertyException(
						"JobCategory",
						"Name",
						Name,
						diskJobCategory.Name);
				}

				// Either we didn't change it, or we kept it the same, so merge it and move on
				Name = diskJobCategory.Name;
			}

			// Merge the property NameF
			wasOriginal = GetOriginalFieldValue("NameF", out originalValue);
			if (!wasOriginal)
			{
				originalValue = NameF;
			}

			if (!Object.Equals(originalValue, diskJobCategory.NameF))
			{
				// If both we and the disk changed it, and we don't agree, then error
				if (wasOriginal && !Object.Equals(NameF, diskJobCategory.NameF))
				{
					throw new MergePropertyException(
						"JobCategory",
						"NameF",
						NameF,
						diskJobCategory.NameF);
				}

				// Either we didn't change it, or we kept it the same, so merge it and move on
				NameF = diskJobCategory.NameF;
			}

			// Runs after every column is merged so the type-specific step sees the merged values;
			// it alone receives throwIfMergeRequired, which the column checks above never use.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}

		/// <summary>
		/// Constructs and returns a new JobCategory instance that is loaded with the most recent database version of this object.
		/// </summary>
		/// <returns>
		///	A new instance of an object derived from the Entity class
		/// </returns>
		protected override Entity NewBasedOnCurrent()
		{
			JobCategory newEntity = new JobCategory();
			// Loads by the current key into a new instance, so this record's pending edits are
			// left untouched.
			newEntity.LoadByKey(DHO.Key);
			return newEntity;
		}

		/// <summary>
		/// load a single instance of the object based on a key (that is not a primary key)
		/// </summary>
		/// <param name="keyInfo">an object as a KeyInfoBase that contains the properties of the alternate key</param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// base.Load is used rather than TryLoad, so a missing record is reported by the base
			// class instead of returning false.
			base.Load(keyInfo);
		}

		// Public & Protected Static Methods (4) 

		/// <summary>
		/// Delete all JobCategory table records.
		/// </summary>
		/// <returns>
		///	a count of the number of items deleted from the database 
		/// </returns>
		public static int DeleteAll()
		{
			int jobCategoriesDeleted = 0;
			try
			{
				jobCategoriesDeleted = JobCategoryDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the error is rethrown so the caller can roll back; outside
				// one it is handled here and the default 0 is returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return jobCategoriesDeleted;
		}

		/// <summary>
		/// Count all JobCategory records in the database.
		/// </summary>
		/// <returns>
		///	a count of the number of items in the database for this table that match the database constraints 
		/// </returns>
		public static long CountAll()
		{
			long jobCategoryCount = 0;
			try
			{
				jobCategoryCount = JobCategoryDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// When the exception is handled outside a transaction, 0 is returned, which cannot
				// be told apart from an empty table.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return jobCategoryCount;
		}

		/// <summary>
		/// determine if any JobCategory exist
		/// </summary>
		///
		/// <returns>
		///	true if a record was found, false if there aren't any JobCategories
		/// </returns>
		public static bool DoesAnyExist()
		{
			bool doesAnyExist = false;
			try
			{
				doesAnyExist = JobCategoryDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// A handled failure returns false, the same as finding no records.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return doesAnyExist;
		}

		/// <summary>
		/// delete the JobCategory object for the given id
		/// </summary>
		public static void Delete(int id)
		{
			try
			{
				// A single key is wrapped in an array to reuse the multi-key delete; no error is
				// raised here when the id matches no record.
				JobCategoryDLO.Instance.DeleteKeys(new KeyInfoBase[]{ new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		// Load Methods (2) 

		/// <summary>
		/// Load this object instance with the specified primary key information.
		/// </summary>
		///
		/// <param name="id">primary key id value</param>
		/// <returns>
		///	true if the object was loaded, false otherwise
		/// </returns>
		public bool Load(int id)
		{
			// TryLoad reports a missing record as false; the change signal is sent only when a
			// record was actually loaded.
			bool loaded = TryLoad(new KeyInfo<int>(id));
			if (loaded)
			{
				PostPropertySet("", null);
			}
			return loaded;
		}

		/// <summary>
		/// Load this record and throw an exception if it doesn't exist.
		/// </summary>
		///
		/// <param name="id">primary key id value</param>
		public void LoadExists(int id)
		{
			// Unlike Load(int), this throws when the record is missing, and the change signal is
			// then never sent.
			base.Load(new KeyInfo<int>(id));
			PostPropertySet("", null);
		}

		// Static Methods (2) 

		/// <summary>
		/// Does the entity exist
		/// </summary>
		/// <param name="id">PKID</param>
		/// <returns>Whether or not it exists</returns>
		public static bool DoesExist(int id)
		{
			bool exists = false;

			try
			{
				// The existence check runs on the global operation, so inside a transaction it
				// sees that transaction's view of the table.
				exists = Entity.DoesEntityExist(new KeyInfo<int>(id), JobCategoryDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}

			return exists;
		}


		/// <summary>
		/// delete the JobCategory object for the given filter
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				JobCategoryDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}
		#endregion

		#region Events (2)

        public static event SavedEventHandler JobCategorySaved
        {
            add
            {
                // Handlers are registered by type, so they fire for saves of any JobCategory, not
                // for one instance.
                AddStaticSavedEventHandler(value, typeof(JobCategory));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(JobCategory));
            }
        }

        public static event DeletedEventHandler JobCategoryDeleted
        {
            add
            {
                // Removal must pass the same delegate and type that were used to add it, or the
                // handler stays registered.
                AddStaticDeletedEventHandler(value, typeof(JobCategory));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(JobCategory));
            }
        }

        #endregion
    }
}
