/*
 * Presents company message rows as a typed, bindable list of CompMessage entities over a DHO data
 * source. Each constructor builds or receives the EntityDHOList that supplies the rows, and
 * TransformDHO turns every row into a CompMessage as it is read. The typed accessors cast their
 * results and delegate to the base list and keyed interfaces.
 */
using System;

using Simply.Domain.Utility;

using Sage.Simply.Common;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    [BindableEntityList(typeof(CompMessage))]
	public class CompMessageList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Builds the row source from a default CompMessageDHODataSource.
		/// </summary>
		public CompMessageList()
			: base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.CompMessageDHODataSource()))
		{
		}

		public CompMessageList(EntityDHOList dhos)
			: base(dhos)
		{
		}

		/// <summary>
		/// Passes the async flag to the data source and the paging flag to the base list.
		/// </summary>
		public CompMessageList(bool wantsPages, bool async)
			: this(new CompMessageDHODataSource(async), wantsPages)
		{
		}

		public CompMessageList(CompMessageDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion
		

		#region Mapping Methods
		/// <summary>
		/// Each row becomes a CompMessage parented to this list under the property name "Data"; a
		/// row that is not a CompMessageDHO makes the cast throw InvalidCastException.
		/// </summary>
		override protected Entity TransformDHO(EntityDHO dho)
		{
			CompMessageDHO localDHO = (CompMessageDHO)dho;

			return new CompMessage(this, "Data", localDHO);
		}
	
		#endregion

		#region List Accessors

		public int Add(CompMessage compMessage)
		{
			return ListInterface.Add(compMessage);
		}

		public void Remove(CompMessage compMessage)
		{
			ListInterface.Remove(compMessage);
		}

		public void Insert(int index, CompMessage compMessage)
		{
			ListInterface.Insert(index, compMessage);
		}

		public int IndexOf(CompMessage compMessage)
		{
			// The cast to Entity selects the base overload, so this call does not recurse into
			// itself; Contains below relies on the same cast.
			return IndexOf((Entity)compMessage);
		}

		public bool Contains(CompMessage compMessage)
		{
			return Contains((Entity)compMessage);
		}

		public void CopyTo(CompMessage[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion

        #region Keyed Entity Accessors

	    public CompMessage GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey key)
	    {
            // Wraps the composite key in a KeyInfo so the keyed lookup can match it, then casts
            // the stored entity back to CompMessage.
            return (CompMessage)KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey>(key)];
        }

		#endregion

		#region Index Accessor
		public CompMessage this[int index]
		{
			get { return (CompMessage)ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion

		protected override EntityDLO DLO
		{
			get { return Sage.Simply.DataAccess.CompMessageDLO.Instance; }
		}
	}
}
