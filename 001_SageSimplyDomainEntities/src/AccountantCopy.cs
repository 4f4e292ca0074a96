/*
 * Wraps an AccountantCopyDHO holder as a change-tracked entity whose property setters notify
 * PrePropertySet and PostPropertySet, while loading, counting and deleting go to the
 * AccountantCopyDLO singleton on the ConnectionManager global operation. The static helpers share
 * one error rule: a DatabaseException is rethrown inside an active transaction, otherwise it goes
 * to DomainExceptionHandler and the default result is returned. Read gives either the first loaded
 * row or a NotAccounantCopy stub, and the journal checks compare a journal number with StJNum or
 * StJNumLY. AccountantCopyList turns loaded holders into entities parented to the list under the
 * name "Data".
 */
using System;
using System.Collections.Generic;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.Domain.Entities.Collections;
namespace Sage.Simply.Domain.Entities
{
public class AccountantCopy: SimplyEntity, IAccountantCopy
{
#region Constructors

		public AccountantCopy(): base()
		{			
			// All four constructors set the merge rule to None, so a new constructor should do the
			// same.
			this.MergeRule = TableMergeRule.None;	
		}		

		public AccountantCopy(ITracksChanges parent, string parentPropertyName): base(parent, parentPropertyName)
		{			
			this.MergeRule = TableMergeRule.None;	
		}		

		public AccountantCopy(ITracksChanges parent, string parentPropertyName, AccountantCopyDHO dho):base(parent, parentPropertyName)
		{			
			// Attaches the supplied holder before anything else, so the properties read and write
			// that holder's fields.
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.None;	
		}

		public AccountantCopy(string id) 
		{
			// Writes the holder directly rather than through the id setter, so no PrePropertySet
			// or PostPropertySet runs for this value; Load() later reads it as the key.
			this.MyDHO.id = id;
			this.MergeRule = TableMergeRule.None;			
		}

#endregion

#region Public Members
		
		public KeyInfo<string> Key
		{
			get
			{
				// The as cast yields null if the holder's key is not a KeyInfo<string>.
				return this.DHO.Key as KeyInfo<string>;
			}
		}

		protected new AccountantCopyDHO MyDHO
		{			
			get
			{
				// Hard cast: throws InvalidCastException if the base holder is not an
				// AccountantCopyDHO.
				return (AccountantCopyDHO) this.DHO;
			}
		}

		/// <summary>
		/// Maximum id length, enforced by the ValidateStringLength attribute on id.
		/// </summary>
		public new const int LENGTH_ID = 40;

		protected override EntityDLO DLO
		{
			get 
			{
				return AccountantCopyDLO.Instance;
			}
		
		}
		
public virtual System.Nullable<System.DateTime> Created
{
	get
	{
        return MyDHO.Created;
	}
	
	set
	{
		// Equal values skip notification entirely; the same pattern is repeated in every property
		// below.
		if (Created != value)
		{
            PrePropertySet("Created", Created, value);
            try
            {
                MyDHO.Created = value;
            }
            finally
            {
                // Runs in finally so the post notification still fires if the holder assignment
                // throws.
                PostPropertySet("Created", value);
            }
		}
	}
}

public virtual System.Int32 ItemCreated
{
	get
	{
        return MyDHO.ItemCreated;
	}
	
	set
	{
		if (ItemCreated != value)
		{
            PrePropertySet("ItemCreated", ItemCreated, value);
            try
            {
                MyDHO.ItemCreated = value;
            }
            finally
            {
                PostPropertySet("ItemCreated", value);
            }
		}
	}
}

[ValidateStringLength(MaxLength=AccountantCopy.LENGTH_ID)]
public virtual System.String id
{
	get
	{
        return MyDHO.id;
	}
	
	set
	{
		if (id != value)
		{
            PrePropertySet("id", id, value);
            try
            {
                MyDHO.id = value;
            }
            finally
            {
                PostPropertySet("id", value);
            }
		}
	}
}

/// <summary>
/// Current-year threshold read by GetJourNum when lastYear is false.
/// </summary>
public virtual System.Int32 StJNum
{
	get
	{
        return MyDHO.StJNum;
	}
	
	set
	{
		if (StJNum != value)
		{
            PrePropertySet("StJNum", StJNum, value);
            try
            {
                MyDHO.StJNum = value;
            }
            finally
            {
                PostPropertySet("StJNum", value);
            }
		}
	}
}

/// <summary>
/// Last-year threshold read by GetJourNum when lastYear is true.
/// </summary>
public virtual System.Int32 StJNumLY
{
	get
	{
        return MyDHO.StJNumLY;
	}
	
	set
	{
		if (StJNumLY != value)
		{
            PrePropertySet("StJNumLY", StJNumLY, value);
            try
            {
                MyDHO.StJNumLY = value;
            }
            finally
            {
                PostPropertySet("StJNumLY", value);
            }
		}
	}
}


		public override int LockNextPID()
		{
			// Passes the shared global operation so the call joins whatever connection or
			// transaction it carries.
			return AccountantCopyDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
    	
		public override int GetNextPID()
		{
			return AccountantCopyDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);;
		}
		
		public override bool IsStatusChanged()
		{
			return AccountantCopyDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new AccountantCopy();
		}
		
		protected override EntityDHO CreateDHO()
		{
			return new AccountantCopyDHO();
		}		
    	

		public override bool Load()
		{
			// Loads by the id already in the holder, e.g. one set by the AccountantCopy(string id)
			// constructor.
			bool loadResult = this.Load(this.MyDHO.id);				
			
			// The empty-name notification is sent only after a successful load.
			if (loadResult == true)
				this.PostPropertySet(String.Empty, null);
			
			return loadResult;
		}
		
		public bool LoadWithChildren(string id)
		{
				return base.LoadWithChildren(new KeyInfo<string>(id));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Once the save is accepted the row is stored under the current id.
		/// </summary>
		public override void AcceptChanges()
		{
			// Base acceptance runs first; StoredId then records the id the row is now saved under.
			base.AcceptChanges();
			this.MyDHO.StoredId = this.MyDHO.id;
		}
		
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
		// After the base resets the entity as added, the id is cleared to an empty string.
		this.MyDHO.id = string.Empty;
		}
		
		    
		/// <summary>
		/// For each field the reference value is the tracked original if one exists, else the
		/// current value; a differing disk value is adopted unless an original exists and the local
		/// value also differs from disk. Example: original 5, local 7, disk 6 throws; no original,
		/// local 5, disk 6 sets 6; original 5, local 7, disk 7 assigns 7, which the setter skips as
		/// unchanged.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
		
			AccountantCopy diskAccountantCopy = fromDisk as AccountantCopy;
			// A null or non-AccountantCopy argument throws with property name "none".
			if (diskAccountantCopy == null)
				throw new MergePropertyException("AccountantCopy", "none", this, null);

				object originalValue;
				bool tempUsesOriginalValue;

				tempUsesOriginalValue = this.GetOriginalFieldValue("Created", out originalValue);
				
				if (tempUsesOriginalValue == false)
					originalValue = this.Created;
				
				if (!object.Equals(diskAccountantCopy.Created, originalValue)) 
				{
					if (tempUsesOriginalValue && !Object.Equals(this.Created, diskAccountantCopy.Created))
					{
						throw new MergePropertyException("AccountantCopy", "Created", this.Created, diskAccountantCopy.Created);
					}
					else 
					{
						this.Created = diskAccountantCopy.Created;			
					}
				}

				tempUsesOriginalValue = this.GetOriginalFieldValue("ItemCreated", out originalValue);
				
				if (tempUsesOriginalValue == false)
					originalValue = this.ItemCreated;
				
				if (!object.Equals(diskAccountantCopy.ItemCreated, originalValue)) 
				{
					if (tempUsesOriginalValue && !Object.Equals(this.ItemCreated, diskAccountantCopy.ItemCreated))
					{
						throw new MergePropertyException("AccountantCopy", "ItemCreated", this.ItemCreated, diskAccountantCopy.ItemCreated);
					}
					else 
					{
						this.ItemCreated = diskAccountantCopy.ItemCreated;			
					}
				}

				tempUsesOriginalValue = this.GetOriginalFieldValue("id", out originalValue);
				
				if (tempUsesOriginalValue == false)
					originalValue = this.id;
				
				if (!object.Equals(diskAccountantCopy.id, originalValue)) 
				{
					if (tempUsesOriginalValue && !Object.Equals(this.id, diskAccountantCopy.id))
					{
						throw new MergePropertyException("AccountantCopy", "id", this.id, diskAccountantCopy.id);
					}
					else 
					{
						this.id = diskAccountantCopy.id;			
					}
				}

				tempUsesOriginalValue = this.GetOriginalFieldValue("StJNum", out originalValue);
				
				if (tempUsesOriginalValue == false)
					originalValue = this.StJNum;
				
				if (!object.Equals(diskAccountantCopy.StJNum, originalValue)) 
				{
					if (tempUsesOriginalValue && !Object.Equals(this.StJNum, diskAccountantCopy.StJNum))
					{
						throw new MergePropertyException("AccountantCopy", "StJNum", this.StJNum, diskAccountantCopy.StJNum);
					}
					else 
					{
						this.StJNum = diskAccountantCopy.StJNum;			
					}
				}

				tempUsesOriginalValue = this.GetOriginalFieldValue("StJNumLY", out originalValue);
				
				if (tempUsesOriginalValue == false)
					originalValue = this.StJNumLY;
				
				if (!object.Equals(diskAccountantCopy.StJNumLY, originalValue)) 
				{
					if (tempUsesOriginalValue && !Object.Equals(this.StJNumLY, diskAccountantCopy.StJNumLY))
					{
						throw new MergePropertyException("AccountantCopy", "StJNumLY", this.StJNumLY, diskAccountantCopy.StJNumLY);
					}
					else 
					{
						this.StJNumLY = diskAccountantCopy.StJNumLY;			
					}
				}


			// throwIfMergeRequired is passed only to this call; the field checks above throw
			// regardless of it.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Entity NewBasedOnCurrent()
		{
			// Builds a fresh entity reloaded by this entity's current key.
			AccountantCopy tempAccountantCopy = new AccountantCopy();
			tempAccountantCopy.LoadByKey(this.DHO.Key);
			return tempAccountantCopy;
		}

		private void LoadByKey(KeyInfoBase keyInfo) 
		{
	        // Uses the base Load on the key, not the TryLoad path of Load(string).
	        this.Load(keyInfo);

		}

		/// <summary>
		/// Returns the affected row count, or 0 when an exception is handed to
		/// DomainExceptionHandler.
		/// </summary>
		public static new int DeleteAll()
		{
			int rowsAffected = 0;
			try
			{
                rowsAffected = AccountantCopyDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Inside a transaction the caller must see the failure to abort; outside it the
				// handler takes over and the default result is returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction)  // user will handle problem with abort etc
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
			return rowsAffected;
		}

		public static new long CountAll()
		{
            long count = 0;
			try
			{
                // Returns 0 when the exception is handled outside a transaction.
                count = AccountantCopyDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)  // user will handle problem with abort etc
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
            return count;
		}
		
		public static bool DoesAnyExist()
		{
			bool anyExist = false;
			try
			{
				anyExist = AccountantCopyDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)  // user will handle problem with abort etc
				{
					throw;
				}

				DomainExceptionHandler.HandleException(e);
			}
			return anyExist;
		}
		
		public static void Delete(string id)
		{
			try
			{
				// Wraps the single id in a one-element key array for the DLO's batch delete.
				AccountantCopyDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<string>(id)}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)  // user will handle problem with abort etc
				{
					throw;
				}

				DomainExceptionHandler.HandleException(e);
			}
		}

		public bool Load(string id)
		{
			// Goes through TryLoad, and the caller receives its bool result.
			bool loadResult = this.TryLoad(new KeyInfo<string>(id));				

			if (loadResult == true)
				this.PostPropertySet(String.Empty, null);
			
			return loadResult;
		}
		
		public void LoadExists(string id)
		{
				// Uses Load rather than TryLoad, and the notification below runs unconditionally.
				this.Load(new KeyInfo<string>(id));				
			this.PostPropertySet(String.Empty, null);
		}

		public static bool DoesExist(string id)
		{
			bool anyExist = false;
			try
			{
				// False is returned both when no row matches and when an exception is handled
				// outside a transaction.
				anyExist = Entity.DoesEntityExist(new KeyInfo<string>(id), AccountantCopyDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)  // user will handle problem with abort etc
				{
					throw;
				}

				DomainExceptionHandler.HandleException(e);
			}

			return anyExist;
		}

		public static new void Delete(EntityFilter filter)
		{
			try
			{
				AccountantCopyDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)  // user will handle problem with abort etc
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
		}

#endregion		   
		
#region Static Events

	public static event SavedEventHandler AccountantCopySaved
	{
		add
		{			
			// Handlers are registered against the type, not an instance, so they hear saves of any
			// AccountantCopy.
			AddStaticSavedEventHandler(value, typeof(AccountantCopy));
		}

		remove
		{			
			RemoveStaticSavedEventHandler(value, typeof(AccountantCopy));
		}
	}

	public static event DeletedEventHandler AccountantCopyDeleted
	{
		add
		{			
			AddStaticDeletedEventHandler(value, typeof(AccountantCopy));
		}

		remove
		{			
			RemoveStaticDeletedEventHandler(value, typeof(AccountantCopy));
		}
	}
#endregion

		public static IAccountantCopy Read()
		{
			// When the file version says this is not an accountant copy database, a stub is
			// returned instead of querying the table.
			if (!FileVer.Instance.IsAccountantCopyDB)
			{
				return new NotAccounantCopy();
			}

			AccountantCopyList accountantCopies = new AccountantCopyList();
			accountantCopies.LoadAll();
			// Returns the first loaded row.
			return accountantCopies[0];
		}

		public bool IsPostedInAcctantCopy(int jourNum, bool lastYear)
		{
			// A journal counts as posted when its number is at least the threshold; with StJNum
			// 120, journal 125 is true and 119 false.
			return jourNum >= GetJourNum(lastYear);
		}

		public bool IsJournalAdjustable(int jourNum)
		{
			// Uses the current-year threshold only.
			return IsPostedInAcctantCopy(jourNum, false);
		}

		private int GetJourNum(bool lastYear)
		{
			if (lastYear)
			{
				return StJNumLY;
			}
			return StJNum;
		}
}
}

namespace Sage.Simply.Domain.Entities.Collections
{
[BindableEntityList(typeof(AccountantCopy))]
public class AccountantCopyList: SimplyEntityList
{

#region Constructors 

	    public AccountantCopyList()
            :base(new EntityDHOList(new AccountantCopyDHODataSource()))
        {
		}
		
        public AccountantCopyList(EntityDHOList dhos)
            :base(dhos)
        {
		}
		
        public AccountantCopyList(bool wantsPages, bool async)
            :this(new AccountantCopyDHODataSource(async), wantsPages)
        {

        }
		
        public AccountantCopyList(AccountantCopyDHODataSource dataSource, bool wantsPages)
            :base(new EntityDHOList(dataSource), wantsPages)
        {
        }

#endregion
		

#region EntityList Implementation (used by LLBL list)

		protected override Entity TransformDHO(EntityDHO dho)
		{
			AccountantCopyDHO accountantCopyDho = (AccountantCopyDHO)dho;
			// Each holder becomes an entity parented to this list under property name "Data".
			return new AccountantCopy(this, "Data", accountantCopyDho);
		}

#endregion

#region Add/Remove/Insert/Index

        public int Add(AccountantCopy accountantCopy)
		{
			return this.ListInterface.Add(accountantCopy);
		}

		public void Remove(AccountantCopy accountantCopy)
		{
			this.ListInterface.Remove(accountantCopy);
		}
		
		public void Insert(int index, AccountantCopy accountantCopy)
		{
			this.ListInterface.Insert(index, accountantCopy);
		}
		
		public int IndexOf(AccountantCopy accountantCopy)
		{
            return base.IndexOf(accountantCopy);
		}
		
		public bool Contains(AccountantCopy accountantCopy)
		{
			return base.Contains(accountantCopy);
		}
		
		public void CopyTo(AccountantCopy[] array, int startIndex)
		{
			this.ListInterface.CopyTo(array, startIndex);
		}

		
		public AccountantCopy GetByKey(string key)
		{
			// The as cast yields null if the keyed entry is not an AccountantCopy.
			return this.KeyedDataListInterface[new KeyInfo<string>(key)] as AccountantCopy;
		}
		
		public new AccountantCopy this[int index]
		{
			get
			{
				// Hard cast: throws InvalidCastException if a stored item is not an
				// AccountantCopy.
				return ((AccountantCopy)this.ListInterface[index]);
			}
			set
			{
				this.ListInterface[index] = value;
			}

		}

#endregion

		protected override EntityDLO DLO
		{
			get 
			{
				return AccountantCopyDLO.Instance;
			}		
		}
	}
}
