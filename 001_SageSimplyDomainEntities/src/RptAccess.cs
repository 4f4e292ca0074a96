using System;
using Sage.DALRONO.RALNONO.Framework.DataTypes ;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using System.Diagnostics;


namespace Sage.Simply.Domain.Entities
{




	/// <summary>
	/// This is a Computer Made Entity Object that reflects the
	/// Simply table <see cref="Sage.Simply.DataAccess.RptAccessDataTable" />
	/// </summary>
	/// <remarks>
	/// This is an "single-parent" type object, but 
	/// could be changed later into a "multi-parent" object.
	/// by supplying a different constructor that takes
	/// more parents for this object.
	/// </remarks> 
  [DebuggerDisplayAttribute ("{DisplayString}")]
  public abstract class RptAccess : SimplyEntity 
	{
         public RptAccess() 
           : base() 
        {
      // Every constructor sets the merge rule to None.
      this.MergeRule  = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.None;
		}



        /// <summary>
		/// Constructor creates new DHO object and 
		/// automatically set's this new object's parent.
		/// This constructor should be used only for adding new 
		/// row(s) to the table. Use "Find/Create" methods
		/// to create object based on existing rows, set on initial
		/// Constructor. Use separate constructor below to 
		/// associate with existing DHO object.
		/// </summary>
		/// <param name="parent">This object's parent.</param>
		/// <param name="parentPropertyName">The property name exposed by the
		/// <paramref name="parent"/> which had made the
		/// call to this method to create a new object
		/// </param>
		public RptAccess( Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName ) 
			: base( parent, parentPropertyName ) 
		{      
      this.MergeRule  = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.None;
		}

		/// <summary>
		/// Constructor associates entity with exisiting DHO
		/// object.
		/// </summary>
		/// <param name="parent">This object's parent.</param>
		/// <param name="parentPropertyName">The property name exposed by the
		/// <paramref name="parent"/> which had made the
		/// call to this method to create a new object
		/// </param>
		/// <param name="dho"><see cref="Sage.Simply.DataAccess.RptAccessDHO" /> Data Holder Object
		/// with which this Entity object will be associated.
		/// </param>
		public RptAccess( Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, RptAccessDHO dho )
			: base( parent, parentPropertyName ) 
		{
			// The DHO is attached before the merge rule is set. Properties read MyDHO, so they
			// need this call or a later one before use.
			SetDHO( dho ) ;
      this.MergeRule  = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.None;
		}

        #region Protected Properties

    ///<summary>
		///Provides access to the specific DHO this BO is working with.
		///</summary>
    protected RptAccessDHO MyDHO 
        {
        [DebuggerStepThrough ()]
        get 
        {
            // The cast throws if the base holds a DHO of another type.
            return (RptAccessDHO)DHO;
            }
        }

		#endregion

    #region Public Properties

public  virtual int ID
{

    [DebuggerStepThrough ()]
    get
    { 
        return MyDHO.ID;
    }


    set
    { 
      // An equal value skips PrePropertySet and PostPropertySet, so unchanged assignments raise no
      // change tracking.
      if ( ID != value )
      {
        PrePropertySet( "ID", ID, value ) ;
        try
        {
        
        MyDHO.ID = value;
        
        }
        finally
        {
          // Runs in finally so the change-tracking pair stays balanced even when the DHO write
          // throws.
          PostPropertySet( "ID", value ) ;
        }
        

      }
    }

}

public  virtual int ReportId
{

    [DebuggerStepThrough ()]
    get
    { 
        return MyDHO.ReportId;
    }


    set
    { 
      if ( ReportId != value )
      {
        PrePropertySet( "ReportId", ReportId, value ) ;
        try
        {
        
        MyDHO.ReportId = value;
        
        }
        finally
        {
          // Runs in finally so the pre and post notifications stay paired if the DHO write fails.
          PostPropertySet( "ReportId", value ) ;
        }
        

      }
    }

}

public  virtual short Access
{

    [DebuggerStepThrough ()]
    get
    { 
        return MyDHO.Access;
    }


    set
    { 
      if ( Access != value )
      {
        PrePropertySet( "Access", Access, value ) ;
        try
        {
        
        MyDHO.Access = value;
        
        }
        finally
        {
          // Runs in finally so the notification pair completes even when the DHO write fails.
          PostPropertySet( "Access", value ) ;
        }
        

      }
    }

}



		#endregion 
	
		#region Simply.DALRONO.Framework.IEntity Interface

		/// <summary>
		/// This method, if called, will elevate the Entity to a higher level of safety.
		/// An entity that has somehow become desynchronized with its underlying database
		/// row will reset itself to be synchronized, but only if its IsDirty property has
		/// not been set to true via unsaved changes in a property.  If the entity has
		/// unsaved changes, this method will do nothing.
		/// </summary>
    public  override void  RejectChanges() 
    {
           base.RejectChanges();
    }
    
    /// <summary>
		///This method is called by the base class after being placed
    ///into Added state.
		/// </summary>
    protected override void ResetAsAddedInternal()
    {
    	//Call the parent reset method
    	base.ResetAsAddedInternal();
    	
    }
    
		#endregion
	
		#region IPersistable Interface

		/// <summary>
		///Merges in data from the fromDisk entity.
		/// </summary>
		/// <param name="fromDisk">Object from which to obtain data.</param>
		/// <param name="throwIfMergeRequired">Indicates if this method
		/// should throw <see cref="Sage.DALRONO.ACS.Framework.DataTypes.MergePropertyException" />
		/// in case if merge is required.
		/// </param>
    public override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
        // Bail now if the sender isn't of the right type.
        RptAccess fromDiskObj = fromDisk as RptAccess;
        // Merging from null or from any other type always throws, with "none" as the field name.
        if (fromDiskObj == null) 
        throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("RptAccess","none", this,null);

        // Each field follows the same three-way merge. The original value is the one loaded before
        // local edits, or the current value if the field has none. If disk differs from that
        // baseline and the field was also changed locally to a different value, it is a conflict
        // and throws. Otherwise the disk value is taken. Example: the original Access is 1, the
        // local value is 2 and the disk value is 3, so this throws.
        bool hasOriginal;
        object origValue = null;
				
        hasOriginal  = GetOriginalFieldValue("ID",ref origValue);
        if(!hasOriginal)
          origValue = ID;
        if(!object.Equals(origValue, fromDiskObj.ID))
        {
            // When local and disk already agree, the disk value is still assigned. The setter then
            // skips the write because the values are equal.
            if(hasOriginal && !object.Equals(ID,fromDiskObj.ID))
              throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("RptAccess","ID", this.ID,fromDiskObj.ID);
            ID = fromDiskObj.ID;
        }
        hasOriginal  = GetOriginalFieldValue("ReportId",ref origValue);
        if(!hasOriginal)
          origValue = ReportId;
        if(!object.Equals(origValue, fromDiskObj.ReportId))
        {
            if(hasOriginal && !object.Equals(ReportId,fromDiskObj.ReportId))
              throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("RptAccess","ReportId", this.ReportId,fromDiskObj.ReportId);
            ReportId = fromDiskObj.ReportId;
        }
        hasOriginal  = GetOriginalFieldValue("Access",ref origValue);
        if(!hasOriginal)
          origValue = Access;
        if(!object.Equals(origValue, fromDiskObj.Access))
        {
            if(hasOriginal && !object.Equals(Access,fromDiskObj.Access))
              throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("RptAccess","Access", this.Access,fromDiskObj.Access);
            Access = fromDiskObj.Access;
        }
				
				// Runs after the three field merges, so it sees this entity's merged values.
				PerformSpecialMerging( fromDisk, throwIfMergeRequired );
    }


		#endregion

    #region Private Helpers

    private string DisplayString
    {
      get
      {
        // Used only by the DebuggerDisplay attribute on the class, and shows ID, ReportId and
        // Access.
        return "User/Role Id: " + ID + 
               "  RptId: " + ReportId +
               "  Access: " + Access;
      }
    }
    #endregion

	}
	// end of entity class

}
