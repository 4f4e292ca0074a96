namespace Sage.Simply.Domain.Entities.Collections
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// A bindable list of JEntTaxTY entities.
    /// </summary>
    [BindableEntityListAttribute(typeof(JEntTaxTY))]
    public class JEntTaxTYList : SimplyEntityList
    {
        #region Constructors/Destructor

        public JEntTaxTYList() : base (new EntityDHOList(new JEntTaxTYDHODataSource()))
        {
        }

        /// <summary>
        /// This constructor is called when using DataAccess class to create the 
        /// entire list at once.  A IDataAccess implementation can be written against
        /// SqlClient, and OleDb, or some other technology.  The EntityList creation
        /// tends to be a lot faster when using this approach since the list of DHO's is
        /// given to the EntityList in on bulk.
        /// </summary>
        /// <param name="dhos"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "CodeGenMaintainability")]
        public JEntTaxTYList(EntityDHOList dhos) : base(dhos)
        {
        }

        /// <summary>
        /// The async flag goes only to the data source, while wantsPages goes to the list base.
        /// </summary>
        public JEntTaxTYList(bool wantsPages, bool async) : this(new JEntTaxTYDHODataSource(async), wantsPages)
        {
        }

        public JEntTaxTYList(JEntTaxTYDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Called by EntityList as EntityDHO's are read from the database.  
        /// Factory 
        /// </summary>
        /// <param name="dho"></param>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            JEntTaxTYDHO typedDHO = (JEntTaxTYDHO)dho;
            // Each item is created with this list as its parent under the property name "Data", so
            // changes to an item are reported through the list.
            return new JEntTaxTY(this, "Data", typedDHO);
        }

        /// <summary>
        /// Gets the data logic object for this list.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return JEntTaxTYDLO.Instance; }
        }

        #endregion

        #region Database Resolution methods

        /// <summary>
        /// Fills in relationship values on the outgoing list items
        /// when they are created from a list of DHO's.  This version
        /// assumes the parent is the one being added.  If your parent 
        /// is added to/removed from another entity, this method may
        /// must be overridden to do the right thing.
        /// </summary>
        protected override void ResolveMyParentRelationships(Entity parent)
        {
            // Both casts assume this list was built around an EntityDHOList wrapping a
            // JEntTaxTYDHODataSource; a list created any other way throws InvalidCastException
            // here.
            EntityDHOList list = (EntityDHOList) DataSource;
            JEntTaxTYDHODataSource ds = (JEntTaxTYDHODataSource) list.DataSource;

            // Only a JournalEntryTY parent narrows the data source; for any other parent the
            // filter values are left as they were.
            if (parent is JournalEntryTY)
            {
                JournalEntryTY parentJournalEntryTY = (JournalEntryTY)parent;
                // The parent's ID and company id set the data source filter, so the list reads
                // only tax lines for that one journal entry within that company.
                ds.JEntIdJournalEntryTY = parentJournalEntryTY.ID;
                ds.CompIdJournalEntryTY = parentJournalEntryTY.CompId;
                
            }
        }
		#endregion

		#region Type-safe abstractions

        /// <summary>
        /// Adds a new entity to this list.
        /// </summary>
        /// <param name="jEntTaxTY">The entity to add.</param>
        /// <returns>A zero-based index indicating where this entity was added to the list.</returns>
        public int Add(JEntTaxTY jEntTaxTY)
		{
            return base.ListInterface.Add(jEntTaxTY);
		}

        /// <summary>
        /// Removes an existing entity from this list.
        /// </summary>
        /// <param name="jEntTaxTY">The entity to remove.</param>
        public void Remove(JEntTaxTY jEntTaxTY)
        {
            base.ListInterface.Remove(jEntTaxTY);
        }

        /// <summary>
        /// Inserts a new entity into this list at the specified index.
        /// </summary>
        /// <param name="index">The index at which the entity should be inserted.</param>
        /// <param name="jEntTaxTY">The entity to insert.</param>
        public void Insert(int index, JEntTaxTY jEntTaxTY)
        {
            base.ListInterface.Insert(index, jEntTaxTY);
        }

        /// <summary>
        /// Returns the zero-based index of the specified entity.
        /// </summary>
        public int IndexOf(JEntTaxTY jEntTaxTY)
        {
            return base.IndexOf(jEntTaxTY);
        }

        /// <summary>
        /// Determines whether or not the specified entity exists in this list.
        /// </summary>
        public bool Contains(JEntTaxTY jEntTaxTY)
        {
            return base.Contains(jEntTaxTY);
        }

        /// <summary>
        /// Copies the contents of this list to the specified typed array.
        /// </summary>
        public void CopyTo(JEntTaxTY[] array, int startIndex)
        {
            base.ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// Gets an entity by its key values, if it exists in this list.
        /// </summary>
        public JEntTaxTY GetByKey(JEntTaxKey key)
        {
            // The cast returns null when no item has the key, and throws if the item stored under
            // that key is not a JEntTaxTY.
            return (JEntTaxTY) base.KeyedDataListInterface[new KeyInfo<JEntTaxKey>(key)];
        }

        /// <summary>
        /// Gets an entity at the specified index in this list.
        /// </summary>
        public JEntTaxTY this[int index]
        {
            get { return (JEntTaxTY)base.ListInterface[index]; }
            // The setter takes any JEntTaxTY; the underlying list decides what happens to the item
            // it replaces.
            set	{ base.ListInterface[index] = value; }
        }

		#endregion
    }

}
