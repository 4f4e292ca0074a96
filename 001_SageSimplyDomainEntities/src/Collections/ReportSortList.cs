using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Collections;


namespace Sage.Simply.Domain.Entities.Collections
{
  	/// <summary>
  	/// This class is a Collection Class for the collection of ReportSort Objects, which ar all Domain Entity Class that inherits from Entity. 
  	/// This class serves as a proxy for an EntityDHOList wich contains the primary persistence and property logic for instances of this type.
  	/// When making changes to this class, or its subordinate custom class, please be sure to understand the extensibility model.
	/// </summary>
	[BindableEntityList(typeof(ReportSort))]
	public class ReportSortList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Every constructor wraps a ReportSortDHODataSource in an EntityDHOList, except the one
		/// that takes a prebuilt list, which accepts whatever list the caller supplies.
		/// </summary>
		public ReportSortList():base(new EntityDHOList(new ReportSortDHODataSource()))
		{
		
		}

		public ReportSortList(EntityDHOList dhos) : base (dhos)
		{
		}
		
		public ReportSortList(Boolean wantsPages, Boolean async) : this(new ReportSortDHODataSource(async),wantsPages)
		{
            
		}

		public ReportSortList( ReportSortDHODataSource dataSource, Boolean wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
            
		}

		#endregion

		#region Protected Methods
		protected override Entity TransformDHO (EntityDHO dho)
		{
			ReportSortDHO datarow = (ReportSortDHO)dho;
			// Each row is wrapped with this list as its parent under the property name "Data", so
			// changes to the item are tracked through the list.
			return new ReportSort(this, "Data", datarow);
		} 

		#endregion
		
		#region Public methods to Manage Items within list

		#region Add Method
		public int Add(ReportSort reportSort)
		{
			return ListInterface.Add(reportSort);
		}
		#endregion
		
		#region Remove Method
		public void Remove(ReportSort reportSort)
		{
			ListInterface.Remove(reportSort);
		}  
		#endregion
		
		#region Insert Method
		public void Insert(int index, ReportSort reportSort)
		{
			ListInterface.Insert(index, reportSort);
		}  

		#endregion

		#region IndexOf method

		public int IndexOf(ReportSort reportSort)
		{		
              return base.IndexOf(reportSort);          
		}

		public bool Contains(ReportSort reportSort)
		{		
            return base.Contains(reportSort);          
		}

		#endregion

		#region CopyTo method
		public void CopyTo(ReportSort [] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion

		#region GetByKey
		public ReportSort GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.RptSortKey key)
		{
			// The lookup wraps the raw key in KeyInfo because the keyed index is keyed by KeyInfo,
			// and the cast assumes every stored item is a ReportSort.
			return (ReportSort) base.KeyedDataListInterface[new KeyInfo <Sage.Simply.DataAccess.KeyInfoWrapper.RptSortKey > (key)];
		}

		
		#endregion

		#endregion 

		#region IList Members and Properties


		#region Indexer Property
            
		public new ReportSort this[int index]
		{
			// The new modifier hides the base indexer with a typed one. The getter casts each
			// element to ReportSort, so anything else stored in the list would throw on read.
			get { return (ReportSort)ListInterface[index]; }
			set	{ ListInterface[index] = value; } 
		}

		#endregion // Indexer 


		#endregion // IList and Children
		
		#region DLO
		protected override EntityDLO DLO
		{
			get { return ReportSortDLO.Instance;}
		} 
		#endregion

	}
}
