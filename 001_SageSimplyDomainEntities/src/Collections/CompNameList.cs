using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// CompNameList  collection.
	/// </summary>
	[BindableEntityList(typeof(CompName))]
	public class CompNameList : SimplyEntityList
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CompNameList() 
            :	base(new EntityDHOList(new CompNameDHODataSource()))

		{
		}
		
		/// <summary>
		/// Constructor that takes a pre-filled queryByDHO
		/// </summary>
		/// <param name="dhos"></param>
		public CompNameList(EntityDHOList dhos)
			:	base(dhos)
		{
		}

		/// <summary>
		/// Constructor that takes a boolean wantsPages and whether being sync or async
		/// </summary>
		/// <param name="wantsPages"></param>
		/// <param name="async"></param>
		public CompNameList(bool wantsPages, bool async)
			:	this(new CompNameDHODataSource(async), wantsPages) 
		{
		}
		
		/// <summary>
		/// Constructor that treats the data source as restful or not
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="wantsPages"></param>
		public CompNameList(CompNameDHODataSource dataSource, bool wantsPages)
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
			// The data source only yields CompNameDHO objects; any other DHO type throws
			// InvalidCastException here.
			CompNameDHO thedho = (CompNameDHO)dho;
			// Each business object keeps this list as its owner and is created under the name
			// "Data".
			return new CompName(this, "Data", thedho);
		}

		/// <summary>
		/// adds a CompName for this CompNameList
		/// </summary>
		/// <param name="compName"></param>
		/// <returns></returns>
		public int Add(CompName compName)
		{
			return this.ListInterface.Add(compName); 
		}

		/// <summary>
		/// remove a compName from this compNameList
		/// </summary>
		/// <param name="compName"></param>
		public void Remove(CompName compName)
		{
			this.ListInterface.Remove(compName);
		}

		/// <summary>
		/// insert a compName into this CompNameList
		/// </summary>
		/// <param name="index"></param>
		/// <param name="compName"></param>
		public void Insert(int index, CompName compName)
		{
			this.ListInterface.Insert(index, compName);
		}
	
		/// <summary>
		/// return the index of compName in this CompNameList
		/// </summary>
		/// <param name="compName"></param>
		/// <returns></returns>
		public int IndexOf(CompName compName)
		{
			return base.IndexOf(compName); 
		}

		/// <summary>
		/// check if this CompNameList consist of a specified compName.
		/// </summary>
		/// <param name="compName"></param>
		/// <returns></returns>
		public bool Contains(CompName compName)
		{
			return base.Contains(compName); 
		}

		/// <summary>
		/// copy some of the CompName from CompNameList to a CompName array
		/// </summary>
		/// <param name="array"></param>
		/// <param name="startIndex"></param>
		public void CopyTo(CompName[] array, int startIndex)
		{
			this.ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// return a CompName based on given key
		///</summary>
		public CompName GetByKey(CompNamKey key)
		{
			// Keyed lookup wraps the CompNamKey in KeyInfo; what a missing key returns depends on
			// KeyedDataListInterface.
			return (CompName)this.KeyedDataListInterface[new KeyInfo<CompNamKey>(key)];
		}
		
		
		/// <summary>
		/// Retrieve CompName from CompNameList by its index.
		/// </summary>
		public CompName this[int index]
		{
			get
			{
				// The cast throws if a non-CompName entry was stored through the untyped list
				// interface.
				return (CompName)this.ListInterface[index]; 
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
				// All CompNameList instances share the single CompNameDLO.
				return CompNameDLO.Instance;
			}
		}

	}
}
