/*
 * Holds SOLineT entities on top of an EntityDHOList. The constructors choose the data source, and
 * TransformDHO wraps each fetched SOLineTDHO in an SOLineT whose parent is this list. The typed
 * members forward to the base class's untyped list and keyed interfaces and cast the results.
 * SOLine.TaxLines creates one of these lists lazily.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;

	using Sage.Simply.Common;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;

	
	[BindableEntityList(typeof(SOLineT))]
	public class SOLineTList : SimplyEntityList
	{

		/// <summary>
		/// Constructs the typed DHO list using the typed CollectionDataSource
		/// </summary>
		public SOLineTList ()
			: base (new EntityDHOList(new SOLineTDHODataSource()))
		{
		}

		public SOLineTList (EntityDHOList dhos)
			: base(dhos)
		{
		}

		/// <summary>
		/// async goes to the new SOLineTDHODataSource, and wantsPages is passed on to the base
		/// list.
		/// </summary>
		public SOLineTList (bool wantsPages, bool async)
            : this(new SOLineTDHODataSource(async), wantsPages)
		{
		}

        public SOLineTList(SOLineTDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		protected override Entity TransformDHO(EntityDHO dho)
		{
			// This cast throws InvalidCastException if the list ever holds a DHO that is not an
			// SOLineTDHO.
			SOLineTDHO typedDHO = (SOLineTDHO) dho;
			// Each wrapped entity gets this list as its parent, under the property name "Data".
			return new SOLineT(this, "Data", typedDHO);
		}

		public int Add (SOLineT sOLineT)
		{
			return this.ListInterface.Add (sOLineT);
		}

		public void Remove (SOLineT sOLineT)
		{
			this.ListInterface.Remove (sOLineT);
		}

		public void Insert (int index, SOLineT sOLineT)
		{
			this.ListInterface.Insert (index, sOLineT);
		}

		public int IndexOf (SOLineT sOLineT)
		{
			return base.IndexOf (sOLineT);
		}
		
		public bool Contains (SOLineT sOLineT)
		{
			return base.Contains (sOLineT);
		}

		public void CopyTo (SOLineT [] array, int startIndex)
		{
			this.ListInterface.CopyTo (array, startIndex);
		}

		public SOLineT GetByKey(KeyInfoWrapper.SOLineTKey key)
		{
			// Wraps the raw key in a KeyInfo so it can index the keyed interface, then casts the
			// entry found there to SOLineT.
			return (SOLineT)this.KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.SOLineTKey>(key)];
		}

		/// <summary>
		/// Hides the untyped base indexer. The getter casts, and the setter writes through the
		/// untyped list interface.
		/// </summary>
		public new SOLineT this[int index]
		{
			get
			{
				return (SOLineT)this.ListInterface[index];
			}
			set
			{
				this.ListInterface[index] = value;
			}
		}

		protected override EntityDLO DLO
		{
			get { return SOLineTDLO.Instance; }
		}
	}
}
