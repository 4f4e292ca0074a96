namespace Sage.Simply.Domain.Entities.Collections
{
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.Simply.DataAccess.Collections;
	using Sage.Simply.Domain.Entities;

	using System;
	using System.Collections;
	using System.Collections.Generic;


	/// <summary>
	/// EmpMemoList
	/// </summary>
	[BindableEntityList(typeof(EmpMemo))]
	public class EmpMemoList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public EmpMemoList()  : base(new EntityDHOList(new EmpMemoDHODataSource())) 
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public EmpMemoList(EntityDHOList dhos) : base(dhos){}
		/// <summary>
		/// Constructor.
		/// </summary>
		public EmpMemoList(bool wantsPages, bool async) : this(new EmpMemoDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public EmpMemoList(EmpMemoDHODataSource dataSource, bool wantsPages)  : base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		

		#endregion

		#region Protected Methods

		/// <summary>
		/// Transforms the DHO into an entity
		/// </summary>
		/// <param name="dho">Dho to transform</param>
		/// <returns></returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
		{
			// The cast fails if the data source yields anything other than EmpMemoDHO, so the
			// list's data source must match this type.
			EmpMemoDHO myDHO = (EmpMemoDHO)dho;
			// Each entity is made with this list as its parent under the property name "Data", so
			// changes to an item are tracked through the list.
			return new EmpMemo(this, "Data", myDHO);		
		
		}

		/// <summary>
		/// Data layer interface
		/// </summary>
		protected override EntityDLO DLO
		{ 
			get
			{
				return EmpMemoDLO.Instance; 
			}
		}

		#endregion

		#region IList explicitly provided methods

		/// <summary>
		/// Adds an item to the list
		/// </summary>
		/// <param name="empMemo">EmpMemo</param>
		/// <returns>Position added</returns>
		public int Add(EmpMemo empMemo)
		{
			// The typed Add, Remove and Insert methods pass through ListInterface, so the list's
			// own change tracking still runs.
			return ListInterface.Add(empMemo);
		}

		/// <summary>
		/// Removes an item from the list
		/// </summary>
		/// <param name="empMemo">EmpMemo</param>		
		public void Remove(EmpMemo empMemo)
		{
			ListInterface.Remove(empMemo);
		}

		/// <summary>
		/// Inserts an item at a specific position in the list
		/// </summary>
		/// <param name="index">Position to position the new item</param>
		/// <param name="empMemo">EmpMemo</param>		
		public void Insert(int index, EmpMemo empMemo)
		{
			ListInterface.Insert(index, empMemo);
		}

		/// <summary>
		/// Returns the index for the searched EmpMemo
		/// </summary>
		/// <param name="empMemo">EmpMemo</param>		
		public int IndexOf(EmpMemo empMemo)
		{
			return base.IndexOf(empMemo);
		}

		/// <summary>
		/// Returns true if list contains empMemo
		/// </summary>
		/// <param name="empMemo">EmpMemo</param>		
		public bool Contains(EmpMemo empMemo)
		{
			return base.Contains(empMemo);
		}

		/// <summary>
		/// Copies items from this list into another
		/// </summary>
		/// <param name="array">Another list</param>
		/// <param name="startIndex">Where to start within the collection</param>		
		public void CopyTo(EmpMemo[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		

		/// <summary>
		/// Indexer
		/// </summary>
		public EmpMemo this[int index]
		{
			get 
			{
				// The cast assumes every item was produced by TransformDHO or added through the
				// typed methods.
				return (EmpMemo)ListInterface[index];
			}
			set
			{
				ListInterface[index] = value; 
			}
		}

		/// <summary>
		/// Returns the EmpMemo with the given id
		/// </summary>
		/// <param name="key">Key</param>
		/// <returns>EmpMemo or null if the id does not exist</returns>
		public EmpMemo GetByKey(System.Int32 key)
		{
			// The lookup uses the key index, not a linear scan. It returns null when no memo has
			// that key.
			return (EmpMemo)KeyedDataListInterface[new KeyInfo<System.Int32>(key)];
		}
		#endregion
	}	
}
