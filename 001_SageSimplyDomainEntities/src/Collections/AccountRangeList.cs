/*
 * A typed list of AccountRange entities over an EntityDHOList of data holders from an
 * AccountRangeDHODataSource. The base list turns each holder into an entity through TransformDHO.
 * The typed members cast to and from AccountRange around the base's untyped list and keyed
 * interfaces. Persistence goes through the AccountRangeDLO singleton that the DLO property
 * returns.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;

	[BindableEntityList(typeof(AccountRange))]
	public class AccountRangeList : SimplyEntityList
	{
		/// <summary>
		/// Default form: a synchronous data source with no paging argument passed to the base.
		/// </summary>
		public AccountRangeList() : base(new EntityDHOList(new AccountRangeDHODataSource()))
		{}

		public AccountRangeList(EntityDHOList dhos) : base(dhos)
		{}

		/// <summary>
		/// async is given to the data source and wantsPages to the base list. Both reach the base
		/// through the data-source constructor below.
		/// </summary>
		public AccountRangeList( bool wantsPages, bool async )
            : this(new AccountRangeDHODataSource(async), wantsPages )
		{
		}

		public AccountRangeList( AccountRangeDHODataSource dataSource, bool wantsPages) : 
            base(new EntityDHOList(dataSource), 
                wantsPages)
		{
		}

		/// <summary>
		/// Every holder must be an AccountRangeDHO, or the cast throws InvalidCastException. The
		/// new entity gets this list as its parent, under the property name "Data".
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			AccountRangeDHO data = (AccountRangeDHO)dho;
			return new AccountRange(this, "Data", data);
		}

		public int Add(AccountRange accountRange)
		{
			// Adds go through the untyped ListInterface, so the return value is whatever index
			// that interface reports.
			return ListInterface.Add(accountRange);
		}

		public void Remove(AccountRange accountRange)
		{
			ListInterface.Remove(accountRange);
		}

		public void Insert(int index, AccountRange accountRange)
		{
			ListInterface.Insert(index, accountRange);
		}

		public int IndexOf(AccountRange accountRange)
		{
			return base.IndexOf(accountRange);
		}

		public bool Contains(AccountRange accountRange)
		{
			return base.Contains(accountRange);
		}

		public void CopyTo(AccountRange[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		public AccountRange GetByKey(int key)
		{
			// The int key is wrapped in KeyInfo<int> because the keyed interface indexes by key
			// objects. The result is cast back to AccountRange.
			return (AccountRange) KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		public AccountRange this[int index]
		{
			// The getter casts, so an element that is not an AccountRange throws
			// InvalidCastException when read.
			get { return (AccountRange)ListInterface[index]; }
			set { ListInterface[index] = value;	}      
		}

		protected override EntityDLO DLO
		{
			get { return AccountRangeDLO.Instance; }
		}
	}//class
}//namespace
