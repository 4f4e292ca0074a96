namespace Sage.Simply.Domain.Entities.Collections
{
    using System;
    using System.Collections;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    
    /// <summary>
    ///     Domain object type for a list of Sage.Simply.DataAccess.ITRLineDHO
    /// </summary>
    [BindableEntityList(typeof(ITRLine))]
    public class ITRLineList : SimplyEntityList
    {
        //-------------------------------------------------------------------------
        // Constructors, Initialization and Finalization
        //-------------------------------------------------------------------------

        /// <summary>
        ///     Initializes a new instance of the <see cref="ITRLineList" /> class.
        /// </summary>
        public ITRLineList() : base(new EntityDHOList(new ITRLineDHODataSource()))
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ITRLineList" /> class.
        /// </summary>
        /// <param name="dhos">The EntityDHOList obtained from the criteria query.</param>
        /// <include file='Collections.doc.xml' path='docs/ITRLineList/constructors[@name="Special"]/*' />
        public ITRLineList(EntityDHOList dhos) : base(dhos)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ITRLineList" /> class.
        /// </summary>
        /// <param name="wantsPages">Whether or not a page at a time will be retrieved or not.</param>
        /// <param name="async">Whether or not to retrieve entities asynchronously.</param>
        /// <include file='Collections.doc.xml' path='docs/ITRLineList/constructors[@name="Special"]/*' />
        public ITRLineList(bool wantsPages, bool async) : this(new ITRLineDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ITRLineList" /> class.
        /// </summary>
        /// <param name="dataSource">The collection data source.</param>
        /// <param name="wantsPages">Whether or not a page at a time will be retrieved or not.</param>
        /// <include file='Collections.doc.xml' path='docs/ITRLineList/constructors[@name="Criteria"]/*' />
        public ITRLineList(ITRLineDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        
        
        //-------------------------------------------------------------------------
        // Methods
        //-------------------------------------------------------------------------

        /// <summary>
        ///     Transform a DHO into a Domain object.
        /// </summary>
        /// <param name="dho">
        ///     The DHO to be transformed.
        /// </param>
        /// <returns>
        ///     A new domain object.
        /// </returns>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The base list hands every record from its data source here, so the cast holds only
            // while that source yields ITRLineDHO records; any other record type throws
            // InvalidCastException rather than producing an entity.
            ITRLineDHO domainObstructPrivateAccessModifier = ((ITRLineDHO)(dho));
            // Each call builds a fresh ITRLine wrapper owned by this list, with "Data" passed as
            // the string argument the ITRLine constructor expects; the wrapper is not reused
            // between calls.
            return new ITRLine(this, "Data", domainObstructPrivateAccessModifier);
        }

        
        //-------------------------------------------------------------------------
        // IList Methods and Properties
        //-------------------------------------------------------------------------

        /// <summary>
        ///     Adds a new <B>ITRLine</B> to the collection.
        /// </summary>
        /// <param name="iTRLine">The <B>ITRLine</B> to be added.</param>
        /// <returns>The index in the collection at which the <B>ITRLine</B> was added.</returns>
        public int Add(ITRLine iTRLine)
        {
            // Adding goes through the untyped list so the base class can raise its binding
            // notifications; the typed parameter only narrows what callers can pass.
            return ListInterface.Add(iTRLine);
        }

        /// <summary>
        ///     Removes the given <B>ITRLine</B> from the collection.
        /// </summary>
        /// <param name="iTRLine">The <B>ITRLine</B> to be removed.</param>
        public void Remove(ITRLine iTRLine)
        {
            // Removing a line that is not in the list is handled by ListInterface; this wrapper
            // adds no check of its own.
            ListInterface.Remove(iTRLine);
        }
        
        /// <summary>
        ///     Inserts an <B>ITRLine</B> to this collection at the specified index.
        /// </summary>
        /// <param name="index">The index to add the item at.</param>
        /// <param name="iTRLine">The <B>ITRLine</B> to add to the collection.</param>
        public void Insert(int index, ITRLine iTRLine)
        {
            // Valid indices and the shifting of later lines follow ListInterface's IList rules.
            ListInterface.Insert(index, iTRLine);
        }
        
        /// <summary>
        ///     Gets the index of an <B>ITRLine</B>.
        /// </summary>
        /// <param name="iTRLine">The <B>ITRLine</B> to get the index of.</param>
        /// <returns>The index of the specified <B>ITRLine</B>.</returns>
        public int IndexOf(ITRLine iTRLine)
        {
            // Lookup is delegated to the base list, so equality is whatever that list uses to
            // match entities.
            return base.IndexOf(iTRLine);
        }
        
        /// <summary>
        ///     Determines if this collection contains the specified <B>ITRLine</B>.
        /// </summary>
        /// <param name="iTRLine">The <B>ITRLine</B> to look for in this collection.</param>
        /// <returns>A flag indicating if the <B>ITRLine</B> was found in this collection.</returns>
        public bool Contains(ITRLine iTRLine)
        {
            return base.Contains(iTRLine);
        }

        /// <summary>
        ///     Copies the elements of the <B>ITRLine</B> collection to an Array.
        /// </summary>
        /// <param name="array">
        ///     The one dimensional array that is the destination of the
        ///     elements copied from the collection.
        /// </param>
        /// <param name="startIndex">
        ///     The zero-based index in collection at which copying begins.
        /// </param>
        public void CopyTo(ITRLine[] array, int startIndex)
        {
            // The destination array must have room from startIndex onward for every line; a short
            // array fails inside ListInterface.CopyTo.
            ListInterface.CopyTo(array, startIndex);
        }
        
        /// <summary>
        ///     Get an ITRLine by KeyInfoWrapperClass key.
        /// </summary>
        /// <param name="key">The value of the key of the ITRLine to find.</param>
        /// <returns>The found ITRLine or null if it could not be found.</returns>
        public ITRLine GetByKey(ITRLineKey key)
        {
            // The key is wrapped in KeyInfo so the keyed lookup sees a typed key; the indexer
            // result is cast, so a non-ITRLine entry stored under that key would throw, while a
            // miss passes null through the cast unchanged.
            return (ITRLine)KeyedDataListInterface[new KeyInfo<ITRLineKey>(key)];
        }
        
        /// <summary>
        ///     The <B>ITRLine</B> at a specific index.
        /// </summary>
        /// <param name="index">The index of the <B>ITRLine</B> to get or set.</param>
        /// <returns>The <B>ITRLine</B> in the collection at the specified index.</returns>
        public ITRLine this[int index]
        {
            get
            {
                // Reads go through ListInterface so paged or background loading in the base list
                // is honoured; an index outside the loaded range follows the base list's rules,
                // not a check here.
                return (ITRLine)ListInterface[index];
            }
            set
            {
                // Writes bypass the typed overloads, so replacement rules such as change tracking
                // and binding notifications are whatever ListInterface applies.
                ListInterface[index] = value;
            }
        }

        //-------------------------------------------------------------------------
        // Additional IList Boilerplate Methods and Properties
        //-------------------------------------------------------------------------
        
        /// <summary>
        ///     Exposes the <see cref="ITRLineDLO"/> of entities in the <see cref="ITRLineList"/>.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // Every ITRLineList shares the single ITRLineDLO instance, so data-layer
                // operations for these lines all run through one object.
                return ITRLineDLO.Instance;
            }
        }
    }
}
