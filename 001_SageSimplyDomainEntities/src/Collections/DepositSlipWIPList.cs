using System;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// List of DepositSlipWIP entities.
	/// </summary>
	[BindableEntityList(typeof(DepositSlipWIP))]
	public class DepositSlipWIPList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Create an empty list.
		/// </summary>
		public DepositSlipWIPList() : base(new EntityDHOList(new DepositSlipWIPDHODataSource()))
		{
		} 
		
		/// <summary>
		/// Create a list with DHOs only initially.
		/// </summary>
		/// <param name="dhos">List of DHOs to add.</param>
		public DepositSlipWIPList(EntityDHOList dhos) : base(dhos)
		{
		} 

		/// <summary>
		/// Create a list without DHOs, but with the given flags.
		/// </summary>
		/// <param name="wantsPages">Whether paging is wanted.</param>
		/// <param name="async">Whether to create an async list.</param>
		public DepositSlipWIPList(bool wantsPages, bool async) : this(new DepositSlipWIPDHODataSource(async), wantsPages)
		{
		}
		/// <summary>
		/// Both flag constructors end here; the data source decides whether loading runs in the
		/// background, and wantsPages is passed to the base list.
		/// </summary>
		public DepositSlipWIPList(DepositSlipWIPDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion Constructors

		#region Overrides

		/// <summary>
		/// A DHO was just added, so create an entity and add it.
		/// </summary>
		/// <param name="dho">DHO just added.</param>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// Direct cast, so a DHO of any other type throws InvalidCastException; this list's
			// data sources are always DepositSlipWIPDHODataSource.
			DepositSlipWIPDHO depositSlipWIPDHO = (DepositSlipWIPDHO) dho;
			
			// Each DHO gets a new DepositSlipWIP owned by this list, so calling this twice for one
			// DHO gives two separate entities.
			return new DepositSlipWIP(this, "Data", depositSlipWIPDHO);
		}

		#endregion Overrides
		
		#region Public Methods

		/// <summary>
		/// Have to define the additional methods for a list, since they don't all inherit yet (can't).
		/// These get renamed so that the original IList methods are not modified too much... calls using index
		/// access and queries and still supported.
		/// </summary>
		/// <param name="depositSlipWIP">DepositSlipWIP to add.</param>
		/// <returns>Index of the added DepositSlipWIP.</returns>
		public int Add(DepositSlipWIP depositSlipWIP)
		{
			return ListInterface.Add(depositSlipWIP);
		}
		
		/// <summary>
		/// Remove the provided DepositSlipWIP from the list.
		/// </summary>
		/// <param name="depositSlipWIP">DepositSlipWIP to remove.</param>
		public void Remove(DepositSlipWIP depositSlipWIP)
		{
			ListInterface.Remove(depositSlipWIP);
		}

		/// <summary>
		/// Insert the given DepositSlipWIP at the specified index.
		/// </summary>
		/// <param name="index">Index of the DepositSlipWIP.</param>
		/// <param name="depositSlipWIP">DepositSlipWIP to insert.</param>
		public void Insert(int index, DepositSlipWIP depositSlipWIP)
		{
			ListInterface.Insert(index, depositSlipWIP);
		}
		
		/// <summary>
		/// Returns the index of the given DepositSlipWIP.
		/// </summary>
		/// <param name="depositSlipWIP">DepositSlipWIP to lookup.</param>
		/// <returns>Index of the DepositSlipWIP.</returns>
		public int IndexOf(DepositSlipWIP depositSlipWIP)
		{
			return base.IndexOf(depositSlipWIP);
		}

		/// <summary>
		/// Does this list contain the given DepositSlipWIP?
		/// </summary>
		/// <param name="depositSlipWIP">DepositSlipWIP to check for.</param>
		/// <returns>True or false.</returns>
		public bool Contains(DepositSlipWIP depositSlipWIP)
		{
			return base.Contains(depositSlipWIP);
		}

		/// <summary>
		/// Copy the list to the given array.
		/// </summary>
		/// <param name="array">Array to copy to.</param>
		/// <param name="startIndex">Index to start copying from.</param>
		public void CopyTo(DepositSlipWIP[] array, int startIndex)
		{
			// Goes through the untyped interface, so normal array copy rules apply: startIndex is
			// the position in the target array.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Returns the DepositSlipWIP with the given key.
		/// </summary>
		/// <param name="key">Key to lookup.</param>
		/// <returns>The cast entity.</returns>
		public new DepositSlipWIP GetByKey(int key)
		{
			// Looks up by a KeyInfo wrapping the int key; the result is cast, so an entry of
			// another type throws rather than returning null.
			return ((DepositSlipWIP) KeyedDataListInterface[new KeyInfo<int>(key)]);
		}

		/// <summary>
		/// Gets or sets the DepositSlipWIP at the given index.
		/// </summary>
		/// <param name="index">Index of the DepositSlipWIP.</param>
		/// <returns>The DepositSlipWIP at the index.</returns>
		public new DepositSlipWIP this[int index]
		{
			get 
			{ 
				// The cast throws InvalidCastException if an entry of another entity type was
				// stored through the base list.
				return ((DepositSlipWIP)ListInterface[index]); 
			} 
			set 
			{ 
				// The setter takes only DepositSlipWIP, but writes through the untyped list
				// interface, so the typed and untyped views share storage.
				ListInterface[index] = value;
			}
		}

		#endregion Public Methods
		
		#region Private Properties

		protected override EntityDLO DLO
		{
			// Returns the shared DepositSlipWIPDLO instance rather than a new one per list.
			get { return DepositSlipWIPDLO.Instance; }
		}
		
		#endregion Private Properties
	}
}
