namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// A list of JEntProjLineLY. This class is used by APIs to communicate with the database.
    /// <para>
    /// Collections can be either "paged" using the overloaded constructor or 
    /// they can be unpaged.  With unpaged constructor, one call to the database is done, and
    /// all results are indexed by the collection immediately.  With paged calls, 
    /// results are loaded into the collection in "pages" as the collection
    /// is traversed.  Use paged collections when memory is a concern, and you 
    /// are working with huge collections.
    /// </para>
    /// <para>
    /// Supported Filter expressions
    ///   *CompID -- (NameOf) Company identifier&lt;p/&gt;
    ///   *JEntID -- (NameOf) JE ID&lt;p/&gt;
    ///   *JEntPrjTbl -- (NameOf) Sub-ledger data per key&lt;p/&gt;
    ///   *LineNumAc -- (NameOf) Account line number&lt;p/&gt;
    ///   *LineNumPj -- (NameOf) Project line number&lt;p/&gt;
    ///   *ProjectID -- (NameOf) Project identifier&lt;p/&gt;
    ///   *PrjHrsId -- (NameOf) Project hours identiier&lt;p/&gt;
    ///   *HomeAmount -- (NameOf) Home currency amount&lt;p/&gt;
    ///   *CompIdJEntAcctLineLY -- Foreign key for JEntAcctLineLY&lt;p/&gt;
    ///   *JEntIdJEntAcctLineLY -- Foreign key for JEntAcctLineLY&lt;p/&gt;
    ///   *LineNumAcJEntAcctLineLY -- Foreign key for JEntAcctLineLY&lt;p/&gt;
    /// </para>
    /// </summary>
    [global::Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(JEntProjLineLY))]
    public class JEntProjLineLYList : SimplyEntityList
    {
        /// <summary>
        /// Default constructor creates an instance of JEntProjLineLYList
        /// </summary>
        public JEntProjLineLYList()
			: base(new global::Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new global::Sage.Simply.DataAccess.Collections.JEntProjLineLYDHODataSource()))
        {
        }

        /// <summary>
        /// Adhoc constructor allows construction of collection of arbitrary hybrid objects specified by 
        /// the KeyList within the FilterSpec.  Used for advanced queries where filtering 
        /// and or sorting is specified at the database.  Construct using the 
        /// Query.GetAdhocList() method which will build the FilterSpec and KeyList.
        /// Args
        ///    dhos -- List of Hybrid objects constructed thru GetAdhocList()
        /// </summary>
        public JEntProjLineLYList(global::Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos)
			: base(dhos)
        {
        }
        
        /// <summary>
        /// This constructor gets all conforming entities from the database.  
        /// Args
        ///      wantsPages  -- true to read entities in pages as requested
        ///      async -- true to read entities using asynchronous call
        /// </summary>
        public JEntProjLineLYList(bool wantsPages, bool async)
            :this(new global::Sage.Simply.DataAccess.Collections.JEntProjLineLYDHODataSource(async), wantsPages)
        {
		}
        /// <summary>
        /// This constructor is used to construct a collection of entities based on a 
        /// prefilled Where cluase 
        /// </summary>
        /// <param name="dataSource">Typesafe collection data source containting filter and sort properties</param>
        /// <param name="wantsPages">true to read entities in pages as requested</param>
        public JEntProjLineLYList(global::Sage.Simply.DataAccess.Collections.JEntProjLineLYDHODataSource dataSource, bool wantsPages)
			: base(new global::Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
        {
		}
        /// <summary>
        /// Returns the Entity instance representing the supplied dhoInstance
        /// </summary>
        /// <param name="dho">Instance of EntityDHO from collection</param>
        /// <returns>Business entity wrapper of type JEntProjLineLY</returns>
        protected override global::Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(global::Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
        {
            // The framework only hands this list DHOs from its own data source, so the cast holds;
            // any other DHO type throws InvalidCastException here.
            global::Sage.Simply.DataAccess.JEntProjLineLYDHO dhoInstance = (global::Sage.Simply.DataAccess.JEntProjLineLYDHO) dho;
            // Each entity is created with this list as its change-tracking parent under the
            // property name "Data", so edits made through the entity are reported back to the
            // list.
            return new JEntProjLineLY(this, "Data", dhoInstance);
        }

        /// <summary>
        /// This method fills in the necessary fields of the Data Source into which the child data
        /// list will perform searches.  This method is called by the collection framework prior to reading
        /// list of contained entities
        /// Args
        ///    parent - typed parent entity,  instance of JEntAcctLineLY
        /// </summary>
        protected override void ResolveMyParentRelationships(global::Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity parent)
        {
			// Setup filter for subsiary via composite primary key grandparent
			global::Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhoList = (global::Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList) DataSource;
			// The filter lives on the typed data source inside the DHO list, so it must be reached
			// through two casts; the default constructors always supply a
			// JEntProjLineLYDHODataSource.
			global::Sage.Simply.DataAccess.Collections.JEntProjLineLYDHODataSource subsidiaryDataSource = (global::Sage.Simply.DataAccess.Collections.JEntProjLineLYDHODataSource)dhoList.DataSource;	

				//** NOTE: Be sure that the property set below correspond 1:1 to the key columns and man type required for each one

			if (parent is JEntAcctLineLY)
			{
				// The three parent key parts together pick the project lines of one account line;
				// setting only some of them would widen the search to other account lines or
				// companies.
				JEntAcctLineLY typedParent = (JEntAcctLineLY) parent;
				// The parent's JEntId becomes the journal entry filter for the child rows.
				subsidiaryDataSource.JEntIdJEntAcctLineLY = typedParent.JEntId;
				// The parent's own LineNum is the child's LineNumAc, so the account line number
				// maps across under a different name.
				subsidiaryDataSource.LineNumAcJEntAcctLineLY = typedParent.LineNum;
				// CompId is part of the key, so lines with the same entry and line numbers in
				// another company are excluded.
				subsidiaryDataSource.CompIdJEntAcctLineLY = typedParent.CompId;
			}
		}
        #region "IList Members"
		/// <summary>
		/// Adds an entity to a list
		/// </summary>
        /// <param name="jEntProjLineLY">Entity to add to list</param>
        /// <returns>Returns an index of the added item</returns>
		public int Add(JEntProjLineLY jEntProjLineLY)
		{
			// Typed wrapper over the untyped list, so only JEntProjLineLY instances are added
			// through this path.
			return this.ListInterface.Add(jEntProjLineLY);
		}

		/// <summary>
        /// Removes a business entity wrapper from the list
		/// </summary>
        /// <param name="jEntProjLineLY">Entity to remove</param>
		public void Remove(JEntProjLineLY jEntProjLineLY)
		{
			// Removing an instance that is not in the list follows the underlying list's
			// behaviour.
			this.ListInterface.Remove(jEntProjLineLY);
		}

		/// <summary>
        /// Insert a business entity wrapper into a given position
		/// </summary>
		/// <param name="index">Position in list to insert the item</param>
        /// <param name="jEntProjLineLY">Entity to insert</param>
		public void Insert(int index, JEntProjLineLY jEntProjLineLY)
		{
			this.ListInterface.Insert(index, jEntProjLineLY);
		}

		/// <summary>
		/// Returns the index of a particular business entity in a list
		/// </summary>
        /// <param name="jEntProjLineLY">Instance of the Entity for which you are seeking an index.</param>
		/// <returns>The index in the collection or -1 of the instance is not in the collection.</returns>
		public int IndexOf(JEntProjLineLY jEntProjLineLY)
		{
			// Returns -1 when the instance is not present, as the summary states.
			return base.IndexOf(jEntProjLineLY);
		}

		/// <summary>
		/// Returns a boolean value indicating if a particular entity exists in the list
		/// </summary>
        /// <param name="jEntProjLineLY">Entity to locate</param>
        /// <returns>True if the collection contains the instance.</returns>
		public bool Contains(JEntProjLineLY jEntProjLineLY)
		{
			return base.Contains(jEntProjLineLY);
		}

		/// <summary>
		/// Copies the collection to an array
		/// </summary>
		/// <param name="array">The array to copy to.</param>
		/// <param name="startIndex">The starting index in the array.</param>
		public void CopyTo(JEntProjLineLY[] array, int startIndex)
		{
			// The array must have room from startIndex for every item in the list.
			this.ListInterface.CopyTo(array, startIndex);
		}
		#endregion
        
        /// <summary>
		/// Returns the particular object to the caller based on supplied key values
		/// or null if not found.
		/// </summary>
        /// <param name="key">Composite primary key consisting of JEntID,LineNumAc,LineNumPj,CompID</param>
		public JEntProjLineLY GetByKey(global::Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYPKey key)
		{
			// Lookup goes through the keyed index rather than a scan; the key must hold all four
			// parts, JEntID, LineNumAc, LineNumPj and CompID, and null comes back when nothing
			// matches.
			return (JEntProjLineLY) KeyedDataListInterface[new global::Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<global::Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYPKey>(key)];
        }

        #region Indexer
		/// <summary>
		/// Accesses a business entity wrapper at a particular position in the list
		/// </summary>
        public JEntProjLineLY this[int index]
		{
			get
			{
				// The cast assumes every stored item is a JEntProjLineLY, which holds while items
				// enter only through the typed members.
				return (JEntProjLineLY) this.ListInterface[index]; 
			}
			set
			{
				this.ListInterface[index] = value;
			}
		}
        #endregion
		#region Dependencies
		/// <summary>
		/// Provides low level access to the database interface for operatons like save/load.
		/// </summary>
		protected override global::Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				// All prior-year lists share the single DLO instance for loading and saving.
				return global::Sage.Simply.DataAccess.JEntProjLineLYDLO.Instance;
			}
		}
		#endregion
	}
}
