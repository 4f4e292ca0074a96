/*
 * Presents a paged or unpaged list of POLineDHO records, drawn through a POLineDHODataSource, as a
 * typed list of POLine entities. Each constructor ends up handing an EntityDHOList to the base
 * class, and TransformDHO turns each record into a POLine when the base list produces an entity.
 * The typed members cast to and from POLine around the base list interfaces.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Strongly typed collection of POLine objects
	/// </summary>
    [global::Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityListAttribute(typeof(Sage.Simply.Domain.Entities.POLine))]
	public class POLineList : SimplyEntityList
	{
        public POLineList()
            : base(new EntityDHOList(new POLineDHODataSource()))
		{
		}

		public POLineList(EntityDHOList dhos)
			: base(dhos)
		{
		}
        /// <summary>
        /// Builds a new POLineDHODataSource with the async flag and chains to the data-source
        /// constructor.
        /// </summary>
        public POLineList(bool wantsPages, bool async)
            : this(new POLineDHODataSource(async), wantsPages)
        {
        }
		
        public POLineList( POLineDHODataSource dataSource, bool wantsPages )
			: base( new EntityDHOList( dataSource ), wantsPages )
		{
        }

		/// <summary>
		/// The cast throws InvalidCastException if the source yields any record other than a
		/// POLineDHO.
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			POLineDHO POLineDHO = (POLineDHO)dho;
            // Each POLine is built with this list as its parent and "Data" as the parent property
            // name.
            return new Sage.Simply.Domain.Entities.POLine(this, "Data", POLineDHO);
		}

        public int Add(POLine pOLine)
		{
			return this.ListInterface.Add(pOLine);
		}
        public void Remove(POLine pOLine)
		{
			this.ListInterface.Remove(pOLine);
		}
        public void Insert(int index, POLine pOLine)
		{
			this.ListInterface.Insert(index, pOLine);
		}

        public int IndexOf(POLine pOLine)
		{
			return base.IndexOf(pOLine);
		}

        public bool Contains(POLine pOLine)
		{
			return base.Contains(pOLine);
		}

        public void CopyTo(POLine[] array, int startIndex)
		{
			this.ListInterface.CopyTo(array, startIndex);
		}

        public POLine GetByKey(POLineKey key)
		{
            // Wraps the key in KeyInfo<POLineKey> to index the keyed list, then casts the entry it
            // returns to POLine.
            return (POLine)(this.KeyedDataListInterface[new KeyInfo<POLineKey>(key)]);
		}

        /// <summary>
        /// Gets the POLine at the given position.
        /// </summary>
        public new POLine this[int index]
        {
            get { return (POLine)this.ListInterface[index]; }
            set { this.ListInterface[index] = value; }
        }

		/// <summary>
		/// Database work for this list goes through the shared POLineDLO instance.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return POLineDLO.Instance; }
		}
	}
}
