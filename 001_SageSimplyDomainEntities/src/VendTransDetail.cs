using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
  public class VendTransDetail : APARTransDetail
  {
// ====Start of fields and properties====

  public const int LENGTH_SOURCE = 20;

      /// <summary>
      /// Default constructor that initializes the object without parent.
      /// </summary>
      public VendTransDetail() : base()
      {
        // Every constructor sets the same merge rule; a new constructor has to set it too or it
        // keeps whatever the base default is.
        MergeRule = TableMergeRule.OriginalData;
      }

      /// <summary>
      /// Constructor that initializes the object and sets its parent.
      /// </summary>
      public VendTransDetail(ITracksChanges parent, string parentPropertyName)
        : base(parent, parentPropertyName)
      {
        MergeRule = TableMergeRule.OriginalData;
      }

      /// <summary>
      /// Constructor that initializes the object, sets its parent and stores
      /// the reference to the data object.
      /// </summary>
      public VendTransDetail(ITracksChanges parent, string parentPropertyName,
                        VendTransDetailDHO dho)
        : base(parent, parentPropertyName)
      {
        // The DHO is attached before the merge rule is set so the entity wraps the supplied row
        // data rather than creating its own.
        SetDHO(dho);
        MergeRule = TableMergeRule.OriginalData;
      }

      /// <summary>
      /// Constructor that initializes the object with the PK set
      /// So you can load the object with Load() 
      ///
      /// IMPORTANT! Calling this constructor is not equivalent to calling the default constructed and then
      /// assigning the PK to the ID. This constructor initializes the DHO with the PK so later on when you assign
      /// fields to the entity the update statement does not require being fetched again.
      /// </summary>
      /// <param name="id">
      ///	ID
      /// </param>
      public VendTransDetail( int id )
      {
      // Setting the key on the DHO directly bypasses PrePropertySet, so the entity does not record
      // the ID as a change.
      MyDHO.ID = id;
      MergeRule = TableMergeRule.OriginalData;
      }

      // ---------------------------------------------------------------------
      // Property Accessors
      // ---------------------------------------------------------------------

      /// <remarks/>
      protected VendTransDetailDHO MyDHO
      { 
              [DebuggerStepThrough]
        get { return (VendTransDetailDHO) DHO ; }
      }

      /// <remarks/>
      public KeyInfo<int> Key 
      {
              [DebuggerStepThrough]
        get { return (KeyInfo<int>)MyDHO.Key; }
      }

      // ---------------------------------------------------------------------
      // Methods
      // ---------------------------------------------------------------------

      #region Public methods

		protected override EntityDLO DLO 
        {
        get { return VendTransDetailDLO.Instance; }
		}
		
      /// <summary>
      /// Source is overridden only to attach the 20-character length check to this entity.
      /// </summary>
      [ValidateStringLength(MaxLength=LENGTH_SOURCE)]
      public override string Source
      {
        get { return base.Source; }
        set {base.Source = value; }
      }

      public virtual Int32 spare 
      { 
      [DebuggerStepThrough]
        get { return MyDHO.spare; }

              set 
              { 
                  // Equal values return early, so no change notification is raised and the row is
                  // not marked modified.
                  if (spare != value)
                  {
                      // PostPropertySet sits in finally so the notification pair stays balanced
                      // even when the DHO assignment throws.
                      PrePropertySet("spare", spare, value);
                      try
                      {
                      MyDHO.spare = value;
                      }
                      finally { PostPropertySet("spare", value); }
                  }
              }
      }

      /// <summary>
      /// Locks the DLO and then obtains the next ID to be assigned.
      /// PK attributes in the business layer are those attributes that are automatically
      /// managed by the database. In other words PKs are identity attributes.
      /// </summary>
      public  override Int32 LockNextPID() 
      {
        return VendTransDetailDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
      }
      
      /// <summary>
      /// Retrieves the next PK to be assigned to new entities being saved.
      /// PK attributes in the business layer are those attributes that are automatically
      /// managed by the database. In other words PKs are identity attributes.
      /// </summary>
      public override Int32 GetNextPID() 
      {
        return VendTransDetailDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
      }
      
      /// <summary>
      /// Gets the status of the DLO.  Or,  whether the DLO had something changed in it.
      /// </summary>
      public override Boolean IsStatusChanged() 
      {
        // Reads state of the shared DLO for the global operation, not of this instance.
        return VendTransDetailDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation); // use with caution - probably shouldn't use
        // if manually updated cause it can mess things up for future updates
      }

      /// <summary>
      /// Create an instance of this derived entity object.
      /// </summary>
      public override SimplyEntity CreateInstance() 
      {
        return new VendTransDetail();
      }
      
      /// <summary>
      /// Create an instance of this derived entity data object.
      /// </summary>
      protected override EntityDHO CreateDHO()  
      {
        return new VendTransDetailDHO();
      }

      #region Load By PK

      /// <summary>
      /// Load the VendTransDetail entity given the current values of any
      /// fields assigned PRIMARY KEY
      /// </summary>			
      /// <returns>True if we were able to load.</returns>
      public override Boolean Load()
      {
        Boolean loaded = Load( MyDHO.ID );

        if( loaded )
        {
          // An empty property name signals a change to all properties after a successful load.
          PostPropertySet("",null);

        }

        return loaded;
      }
      
      /// <summary>
      /// Load the object and all its collections
      /// </summary>
      public Boolean LoadWithChildren(Int32 id)
      {
      return LoadWithChildren(new KeyInfo<Int32>(id));
      }

      #endregion

      // ---------------------------------------------------------------------
      // Overridden methods
      // ---------------------------------------------------------------------

      #region Overridden Entity methods

      /// <summary>
      /// This method is intended for internal use only. Do not use.
      /// 
      /// Overrides the Database class method. Called after data is no longer
      /// used. Allows any related objects to be removed from memory also.
      /// </summary>
      public override void RejectChanges()
      {
        base.RejectChanges ();
      }

      /// <summary>
      /// Called when a new object is to be added right after it's created
      /// You can use this method to initialize appropriate fields inside
      /// your new instance
      /// </summary>
      protected override void ResetAsAddedInternal()
      {
        base.ResetAsAddedInternal ();
        // A zero ID marks the row as new so the next save takes a fresh identity value instead of
        // reusing the copied one.
        MyDHO.ID = 0;
      }

      #endregion

      /// <summary>
      /// Merge the values in the given disk object with the values already loaded
      /// If there is a conflict resolve it using the MergeRule as a guide. Does not save 
      /// to the persistent store in any case.
      /// </summary>
      /// <param name="fromDisk"/>
      /// <param name="throwIfMergeRequired"/>
      public override void Merge( Object fromDisk, bool throwIfMergeRequired )
      {
        // The cast is to the entity type, not to a DHO, despite the variable name; any other type,
        // or null, aborts the whole merge before any field is touched.
        VendTransDetail fromDiskDHO = fromDisk as VendTransDetail ;
        if ( fromDiskDHO == null ) 
        {
          throw new MergePropertyException("VendTransDetail", "none", this, null);
        }

        {
          Object currentValue;
          // Each block below follows the same three-way rule: the original value (or the current
          // value when no original was recorded) is compared with the disk value; if they differ
          // and the field was also changed locally to something other than the disk value, it is a
          // conflict and throws, otherwise the disk value is taken.
          Boolean hadOriginal = GetOriginalFieldValue("ID", out currentValue);
          if(!hadOriginal)
          {
            currentValue = ID;
          }

          // Equal means the disk row did not move away from what this object started with, so any
          // local edit is kept. For example, original 5, local 7, disk 5 keeps 7.
          if ( !Object.Equals(currentValue, fromDiskDHO.ID) )
          {
            // Original 5, local 7, disk 9 throws here; original 5, local 9, disk 9 falls through
            // and assigns the same value again.
            if(hadOriginal && !Object.Equals(ID, fromDiskDHO.ID))
            {
              throw new MergePropertyException("VendTransDetail", "ID", ID , fromDiskDHO.ID );
            }
            else
            {
              // Assigning through the property, not the DHO, so the change is tracked and
              // PrePropertySet/PostPropertySet run as for any edit.
              ID = fromDiskDHO.ID;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("TransID", out currentValue);
          if(!hadOriginal)
          {
            currentValue = TransID;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.TransID) )
          {
            if(hadOriginal && !Object.Equals(TransID, fromDiskDHO.TransID))
            {
              throw new MergePropertyException("VendTransDetail", "TransID", TransID , fromDiskDHO.TransID );
            }
            else
            {
              TransID = fromDiskDHO.TransID;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("Date", out currentValue);
          if(!hadOriginal)
          {
            currentValue = Date;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.Date) )
          {
            if(hadOriginal && !Object.Equals(Date, fromDiskDHO.Date))
            {
              throw new MergePropertyException("VendTransDetail", "Date", Date , fromDiskDHO.Date );
            }
            else
            {
              Date = fromDiskDHO.Date;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("Amount", out currentValue);
          if(!hadOriginal)
          {
            currentValue = Amount;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.Amount) )
          {
            if(hadOriginal && !Object.Equals(Amount, fromDiskDHO.Amount))
            {
              throw new MergePropertyException("VendTransDetail", "Amount", Amount , fromDiskDHO.Amount );
            }
            else
            {
              Amount = fromDiskDHO.Amount;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("AmountHome", out currentValue);
          if(!hadOriginal)
          {
            currentValue = AmountHome;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.AmountHome) )
          {
            if(hadOriginal && !Object.Equals(AmountHome, fromDiskDHO.AmountHome))
            {
              throw new MergePropertyException("VendTransDetail", "AmountHome", AmountHome , fromDiskDHO.AmountHome );
            }
            else
            {
              AmountHome = fromDiskDHO.AmountHome;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("Source", out currentValue);
          if(!hadOriginal)
          {
            currentValue = Source;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.Source) )
          {
            if(hadOriginal && !Object.Equals(Source, fromDiskDHO.Source))
            {
              throw new MergePropertyException("VendTransDetail", "Source", Source , fromDiskDHO.Source );
            }
            else
            {
              Source = fromDiskDHO.Source;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("TransType", out currentValue);
          if(!hadOriginal)
          {
            currentValue = TransType;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.TransType) )
          {
            if(hadOriginal && !Object.Equals(TransType, fromDiskDHO.TransType))
            {
              throw new MergePropertyException("VendTransDetail", "TransType", TransType , fromDiskDHO.TransType );
            }
            else
            {
              TransType = fromDiskDHO.TransType;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("BankAcctNumber", out currentValue);
          if(!hadOriginal)
          {
            currentValue = BankAcctNumber;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.BankAcctNumber) )
          {
            if(hadOriginal && !Object.Equals(BankAcctNumber, fromDiskDHO.BankAcctNumber))
            {
              throw new MergePropertyException("VendTransDetail", "BankAcctNumber", BankAcctNumber , fromDiskDHO.BankAcctNumber );
            }
            else
            {
              BankAcctNumber = fromDiskDHO.BankAcctNumber;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("IsHistTrans", out currentValue);
          if(!hadOriginal)
          {
            currentValue = IsHistTrans;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.IsHistTrans) )
          {
            if(hadOriginal && !Object.Equals(IsHistTrans, fromDiskDHO.IsHistTrans))
            {
              throw new MergePropertyException("VendTransDetail", "IsHistTrans", IsHistTrans , fromDiskDHO.IsHistTrans );
            }
            else
            {
              IsHistTrans = fromDiskDHO.IsHistTrans;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("IsCreditCardTrans", out currentValue);
          if(!hadOriginal)
          {
            currentValue = IsCreditCardTrans;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.IsCreditCardTrans) )
          {
            if(hadOriginal && !Object.Equals(IsCreditCardTrans, fromDiskDHO.IsCreditCardTrans))
            {
              throw new MergePropertyException("VendTransDetail", "IsCreditCardTrans", IsCreditCardTrans , fromDiskDHO.IsCreditCardTrans );
            }
            else
            {
              IsCreditCardTrans = fromDiskDHO.IsCreditCardTrans;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("ExchRate", out currentValue);
          if(!hadOriginal)
          {
            currentValue = ExchRate;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.ExchRate) )
          {
            if(hadOriginal && !Object.Equals(ExchRate, fromDiskDHO.ExchRate))
            {
              throw new MergePropertyException("VendTransDetail", "ExchRate", ExchRate , fromDiskDHO.ExchRate );
            }
            else
            {
              ExchRate = fromDiskDHO.ExchRate;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("ChequeID", out currentValue);
          if(!hadOriginal)
          {
            currentValue = ChequeID;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.ChequeID) )
          {
            if(hadOriginal && !Object.Equals(ChequeID, fromDiskDHO.ChequeID))
            {
              throw new MergePropertyException("VendTransDetail", "ChequeID", ChequeID , fromDiskDHO.ChequeID );
            }
            else
            {
              ChequeID = fromDiskDHO.ChequeID;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("BankDeptID", out currentValue);
          if(!hadOriginal)
          {
            currentValue = BankDeptID;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.BankDeptID) )
          {
            if(hadOriginal && !Object.Equals(BankDeptID, fromDiskDHO.BankDeptID))
            {
              throw new MergePropertyException("VendTransDetail", "BankDeptID", BankDeptID , fromDiskDHO.BankDeptID );
            }
            else
            {
              BankDeptID = fromDiskDHO.BankDeptID;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("spare", out currentValue);
          if(!hadOriginal)
          {
            currentValue = spare;
          }

          // spare is merged with the same rule as the named fields, so a change to it alone can
          // raise a conflict.
          if ( !Object.Equals(currentValue, fromDiskDHO.spare) )
          {
            if(hadOriginal && !Object.Equals(spare, fromDiskDHO.spare))
            {
              throw new MergePropertyException("VendTransDetail", "spare", spare , fromDiskDHO.spare );
            }
            else
            {
              spare = fromDiskDHO.spare;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("AmtOwing", out currentValue);
          if(!hadOriginal)
          {
            currentValue = AmtOwing;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.AmtOwing) )
          {
            if(hadOriginal && !Object.Equals(AmtOwing, fromDiskDHO.AmtOwing))
            {
              throw new MergePropertyException("VendTransDetail", "AmtOwing", AmtOwing , fromDiskDHO.AmtOwing );
            }
            else
            {
              AmtOwing = fromDiskDHO.AmtOwing;
            }
          }
        }

        {
          Object currentValue;
          Boolean hadOriginal = GetOriginalFieldValue("IsReversed", out currentValue);
          if(!hadOriginal)
          {
            currentValue = IsReversed;
          }

          if ( !Object.Equals(currentValue, fromDiskDHO.IsReversed) )
          {
            if(hadOriginal && !Object.Equals(IsReversed, fromDiskDHO.IsReversed))
            {
              throw new MergePropertyException("VendTransDetail", "IsReversed", IsReversed , fromDiskDHO.IsReversed );
            }
            else
            {
              IsReversed = fromDiskDHO.IsReversed;
            }
          }
        }

        // Runs after every field has been merged, so any extra merging sees the already updated
        // values; it is not reached if a field conflict threw above.
        PerformSpecialMerging(fromDisk, throwIfMergeRequired);
      }

      /// <summary>
      /// Creates a new entity representing the current row from the persistent store.
      /// Used for 3-way merges
      /// </summary>
      protected override Entity NewBasedOnCurrent()
      {
        VendTransDetail newVendTransDetail = new VendTransDetail();
        // The new instance is loaded from the store by this object's key, giving the disk side of
        // a three-way merge; the current instance is not changed.
        newVendTransDetail.LoadByKey(DHO.Key);
        return newVendTransDetail;
    }

    #endregion

      #region Public Static methods

      #region LoadByKey

    private void LoadByKey(KeyInfoBase keyInfo)
    {
      // Unlike Load(int), this goes through base.Load, which the LoadExists comment says throws
      // when the row is missing rather than returning false.
      base.Load (keyInfo);
    }

      #endregion LoadByKey

      #region DeleteAll Entities in DataBase

      /// <summary>
      /// Deletes all the entities of type VendTransDetail in the 
      /// Database.
      /// </summary>
      /// <returns>The number of items deleted.</returns>
      public static int DeleteAll()
      {
        int deletedItems = 0;

        try
        {
          deletedItems = VendTransDetailDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
        }
        catch(DatabaseException e)
        {
          if(SimplySystem.Instance.TransactionManager.InTransaction)
            throw;
          else
            DomainExceptionHandler.HandleException(e);
        }
        return deletedItems;
      }

      #endregion

      #region Counting Entities in DataBase

	  /// <summary>
      /// Counts the entities of type VendTransDetail stored in 
      /// the persistence medium.
      /// </summary>
      /// <returns>The number of entities of type VendTransDetail in
      /// the persistence medium.</returns>
      public static long CountAll()
      {
        long elementCount = 0;

        try
        {
	      elementCount = VendTransDetailDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
        }
        catch(DatabaseException e)
        {
          if(SimplySystem.Instance.TransactionManager.InTransaction)
            throw;
          else
            DomainExceptionHandler.HandleException(e);
        }
        return elementCount;
      }

      #endregion

      #region Any Entity exist?

      /// <summary>
	  /// Determines if any data records exist in the table.
      /// </summary>
      /// <returns>Returns true if any records exist in the data table,
      /// false otherwise.</returns>
      public static bool DoesAnyExist()
      {
        bool anyExist = false;
        try
        {
          anyExist = VendTransDetailDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
        }
        catch(DatabaseException e)
        {
          if(SimplySystem.Instance.TransactionManager.InTransaction)
            throw;
          else
            DomainExceptionHandler.HandleException(e);
        }
        return anyExist;
      }

      #endregion

      #region To remove one or more entities given its primary key fields from the Database

      /// <summary>
      /// Deletes an object of type VendTransDetail in the persistence medium the primary key 
      /// values sent as parameters.
      /// </summary>
      public static void Delete( Int32 id )
      {
        try
        {	
	      // A single key is wrapped in an array because the DLO deletes by a key list.
	      VendTransDetailDLO.Instance.DeleteKeys(
            new KeyInfo<Int32>[] {new KeyInfo<Int32>(id)}, ConnectionManager.Instance.GlobalOperation);
        }
        catch(DatabaseException e)
        {
          if(SimplySystem.Instance.TransactionManager.InTransaction)
            throw;
          else
            DomainExceptionHandler.HandleException(e);
        }
      }

      #endregion

      #region To Load an entity of a given primary key

      /// <summary>
      /// Load an instance of type VendTransDetail given
      /// primary key values as parameters.
      /// RowState gets set to unchanged when found.
      /// RowState gets Deleted when not found.
      /// </summary>			
      /// <returns>True if found, false otherwise.</returns>
      public Boolean Load( Int32 id )
      {
        // TryLoad returns false for a missing row instead of throwing; the notification is raised
        // only on success.
        Boolean loaded = TryLoad( new KeyInfo<Int32>( id) );
        if( loaded )
	       {
            PostPropertySet("",null);
          }          
        return loaded;
      }

      /// <summary>
      /// Makes sure that an instance of type VendTransDetail given
      /// primary key values as parameters exists.
      /// 
      /// If not found at all, an exception will be thrown.
      ///
      /// RowState gets set to unchanged when found.
      /// Properties are updated even if previous had changes.
      /// </summary>			
      public void LoadExists( Int32 id )
      {
      // The notification is raised unconditionally because base.Load does not return normally when
      // the row is missing.
      base.Load( new KeyInfo<Int32>( id) );
      PostPropertySet("",null);
      }

      #endregion

      #region To check if an entity of a given primary key exists

      /// <summary>
      /// Checks to see if a given VendTransDetail entity exists.
      /// </summary>
      public static bool DoesExist( Int32 id )
      {
        bool entityExists = false;
        try
        {
	      entityExists = Entity.DoesEntityExist( new KeyInfo<Int32>( id) , VendTransDetailDLO.Instance, ConnectionManager.Instance.GlobalOperation);
        }
        catch(DatabaseException e)
        {
          if(SimplySystem.Instance.TransactionManager.InTransaction)
            throw;
          else
            DomainExceptionHandler.HandleException(e);
        }
        return entityExists;
      }

      #endregion

      #region To remove one or more entities given its attributes from the Database

      /// <summary>
      /// Deletes objects matching the filter from the Database.
      /// </summary>
      public static void Delete(EntityFilter filter)
      {
        try
        {	
          VendTransDetailDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
        }
        catch(DatabaseException e)
        {
          if(SimplySystem.Instance.TransactionManager.InTransaction)
            throw;
          else
            DomainExceptionHandler.HandleException(e);
        }
      }

      #region Saved event & Deleted event

      /// <summary>
      /// Raised whenever a new instance of <see cref="VendTransDetail"/> is successfully saved
      /// to Simply Accounting.
      /// </summary>
      public static event SavedEventHandler VendTransDetailSaved
      {
        add
        {
          // Handlers are registered against the type, not an instance, so they fire for every
          // saved VendTransDetail and stay registered until removed.
          Entity.AddStaticSavedEventHandler(value,
                                            typeof(VendTransDetail));
        }
        remove
        {
          Entity.RemoveStaticSavedEventHandler(value,
                                               typeof(VendTransDetail));
        }
      }

      /// <summary>
      /// Raised whenever an instance of <see cref="VendTransDetail"/> is successfully deleted
      /// in Simply Accounting.
      /// </summary>
      public static event DeletedEventHandler VendTransDetailDeleted
      {
        add
        {
          // Same type-wide registration as the saved event; remove with the same delegate to
          // unregister.
          Entity.AddStaticDeletedEventHandler(value,
                                            typeof(VendTransDetail));
        }
        remove
        {
          Entity.RemoveStaticDeletedEventHandler(value,
                                               typeof(VendTransDetail));
        }
      }

      #endregion Saved event & Deleted event

      #endregion To remove one or more entities given its attributes from the Database

      #endregion
	
// ====End of fields and properties====  
}

}
