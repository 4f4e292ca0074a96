using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;


namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// AccountDeptList  collection.
	/// </summary>
	[BindableEntityList(typeof(AccountDept))]
	public class AccountDeptList : SimplyEntityList
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AccountDeptList() 
            :	base(new EntityDHOList(new AccountDeptDHODataSource()))

		{
		}
		
		/// <summary>
		/// Constructor that takes a pre-filled queryByDHO
		/// </summary>
		/// <param name="dhos"></param>
		public AccountDeptList(EntityDHOList dhos)
			:	base(dhos)
		{
		}

		/// <summary>
		/// Constructor that takes a boolean wantsPages and whether being sync or async
		/// </summary>
		/// <param name="wantsPages"></param>
		/// <param name="async"></param>
		public AccountDeptList(bool wantsPages, bool async)
			:	this(new AccountDeptDHODataSource(async), wantsPages) 
		{
		}
		
		/// <summary>
		/// Constructor that treats the data source as restful or not
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="wantsPages"></param>
		public AccountDeptList(AccountDeptDHODataSource dataSource, bool wantsPages)
			:	base(new EntityDHOList(dataSource), wantsPages)
		
		{
		}

		/// <summary>
		/// transforms a DHO into a BO.
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// Only AccountDeptDHO objects are expected; any other DHO type throws
			// InvalidCastException here.
			AccountDeptDHO thedho = (AccountDeptDHO)dho;
			return new AccountDept(this, "Data", thedho);
		}

		public int Add(AccountDept accountDept)
		{
			return this.ListInterface.Add(accountDept);
		}

		public void Remove(AccountDept accountDept)
		{
			this.ListInterface.Remove(accountDept);
		}

		public  void Insert(int index, AccountDept accountDept)
		{
			this.ListInterface.Insert(index, accountDept);
		}
	
		public  int IndexOf(AccountDept accountDept)
		{
			return base.IndexOf(accountDept);
		}

		public bool Contains(AccountDept accountDept)
		{
			return base.Contains(accountDept);
		}

		public void CopyTo(AccountDept[] array, int startIndex)
		{
			this.ListInterface.CopyTo(array, startIndex);
		}
		/// <summary>
		/// return a AccountDept based on given key
		///</summary>
		public AccountDept GetByKey(int key)
		{
			// Departments are keyed by an int ID wrapped in KeyInfo.
			return (AccountDept)this.KeyedDataListInterface[new KeyInfo<int>(
				key
				)];
		}
		
		
		public  AccountDept this[int index]
		{
			get
			{
				// The cast throws if a non-AccountDept entry was stored through the untyped list
				// interface.
				return (AccountDept)this.ListInterface[index]; 
			}
			set
			{
				this.ListInterface[index] = value;
			}
		}
		protected override EntityDLO DLO
		{
			get
			{
				// Every AccountDeptList shares the single AccountDeptDLO.
				return AccountDeptDLO.Instance;
			}
		}

	}
}
