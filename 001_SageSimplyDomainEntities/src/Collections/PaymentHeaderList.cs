using System;
using System.Windows.Forms;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// List of PaymentHeader instances.
	/// </summary>
	[BindableEntityListAttribute(typeof(PaymentHeader))]
	public class PaymentHeaderList : SimplyEntityList
	{
		/// <summary>
		/// Bindable list over payment headers. With no arguments it builds a default data source.
		/// </summary>
		public PaymentHeaderList()
            : base(new EntityDHOList(new PaymentHeaderDHODataSource()))
		{
		}

		public PaymentHeaderList(
			EntityDHOList dhos) : base(
				dhos)
		{
		}

		/// <summary>
		/// The flag selects asynchronous loading in the data source. wantsPages is passed to the
		/// base list.
		/// </summary>
		public PaymentHeaderList(
			bool wantsPages,
			bool async) : this(
				new PaymentHeaderDHODataSource(async),
				wantsPages)
		{
		}

		public PaymentHeaderList(
			PaymentHeaderDHODataSource dataSource,
			bool wantsPages) : base(
				new EntityDHOList(
					dataSource),
				wantsPages)
		{
		}

		/// <summary>
		/// Transform a DHO into an instance of this collection's associated Entity Type.
		/// </summary>
		/// <param name="dho">The DHO to transform.</param>
		/// <returns>The instance of the associated Entity Type.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws on a DHO of another type. Each header is created with this list as
			// parent under "Data".
			PaymentHeaderDHO transformingDHO = (PaymentHeaderDHO) dho;
			return new PaymentHeader(this, "Data", transformingDHO);
		}

		/// <summary>
		/// Add an instance of PaymentHeader to the collection.
		/// </summary>
		/// <param name="paymentHeader">The instance of PaymentHeader to 
		/// add to the collection.</param>
		/// <returns>The index of the item that was added.</returns>
		public new int Add(
			PaymentHeader paymentHeader)
		{
			// Uses the untyped list interface, so the base list's add rules apply. Returns the
			// index.
			return ListInterface.Add(paymentHeader);
		}

		/// <summary>
		/// Remove an instance of PaymentHeader from the collection.
		/// </summary>
		/// <param name="paymentHeader">The instance of PaymentHeader to 
		/// remove from the collection.</param>
		public new void Remove(
			PaymentHeader paymentHeader)
		{
			ListInterface.Remove(paymentHeader);
		}

		/// <summary>
		/// Insert an instance of PaymentHeader into the collection at the specified position.
		/// </summary>
		/// <param name="index">The index into the list at which the item is to be inserted.</param>
		/// <param name="paymentHeader">The instance of PaymentHeader to 
		/// insert into the collection.</param>
		public new void Insert(
			int index, 
			PaymentHeader paymentHeader)
		{
			ListInterface.Insert(index, paymentHeader);
		}

		/// <summary>
		/// Gets the index of an instance of PaymentHeader.
		/// </summary>
		/// <param name="paymentHeader">The instance of PaymentHeader for queried.</param>
		/// <returns>The index.</returns>
		public new int IndexOf(
			PaymentHeader paymentHeader)
		{
			return base.IndexOf(paymentHeader);
		}

		/// <summary>
		/// Check containment in the collection of an instance of PaymentHeader.
		/// </summary>
		/// <param name="paymentHeader">The instance of PaymentHeader for querying containment.</param>
		/// <returns>True if contained, false otherwise.</returns>
		public new bool Contains(
			PaymentHeader paymentHeader)
		{
			return base.Contains(paymentHeader);
		}

		/// <summary>
		/// Copies entire collection to a one-dimensional array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The target one-dimensional array.</param>
		/// <param name="startIndex">The target one-dimensional array index at which copying begins.</param>
		public void CopyTo(PaymentHeader[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Get an instance of PaymentHeader from the list by key.
		/// </summary>
		/// <param name="key">The key by which an instance of PaymentHeader 
		/// will be returned from the collection.</param>
		/// <returns>The instance of PaymentHeader requested.</returns>
		public PaymentHeader GetByKey(
			int key)
		{
			// Payment headers have a single int key, wrapped as KeyInfo<int> for the keyed lookup.
			return (PaymentHeader) KeyedDataListInterface[
				new KeyInfo<int>(key)];
		}

		/// <summary>
		/// Gets or sets the <see cref="PaymentHeader"/> at the specified index.
		/// </summary>
		/// <param name="index">Index of the collection item to retrieve or set.</param>
		/// <returns><see cref="PaymentHeader"/> item at the specified index</returns>
		public new PaymentHeader this[
			int index]
		{
			get 
			{
				// The stored item is cast back to PaymentHeader and fails on any other type.
				return (PaymentHeader) ListInterface[index];
			}
			set 
			{
				ListInterface[index] = value;
			}
		}

		protected override EntityDLO DLO
		{
			get
			{
				return PaymentHeaderDLO.Instance;
			}
		}
	}
}
