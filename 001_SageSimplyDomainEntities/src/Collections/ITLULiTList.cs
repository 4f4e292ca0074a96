/*
 * Presents ITLULiTDHO records, read through an ITLULiTDHODataSource, as a typed list of ITLULiT
 * entities. The TransformDHO override turns each record into an entity whose parent is this list.
 * The typed Add, Remove, Insert, CopyTo and indexer members pass values through ListInterface,
 * while IndexOf and Contains go to the base methods. GetByKey looks entities up through
 * KeyedDataListInterface.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(ITLULiT))]
	public class ITLULiTList: SimplyEntityList
	{
		/// <summary>
		/// The parameterless constructor gives each list its own new data source. The two-flag
		/// constructor passes async to the data source and wantsPages to the base.
		/// </summary>
		public ITLULiTList() : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.ITLULiTDHODataSource())) { }
		public ITLULiTList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos) { }

		public ITLULiTList(bool wantsPages, bool async) : this(new Sage.Simply.DataAccess.Collections.ITLULiTDHODataSource(async), wantsPages) {}
		public ITLULiTList(Sage.Simply.DataAccess.Collections.ITLULiTDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) {}

		/// <summary>
		/// The cast needs every record to be an ITLULiTDHO; any other EntityDHO throws
		/// InvalidCastException. Each entity is created under the parent property name "Data".
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			Sage.Simply.DataAccess.ITLULiTDHO ITLULiTDHO = (Sage.Simply.DataAccess.ITLULiTDHO)dho;
			return new ITLULiT(this,"Data", ITLULiTDHO);
		}

		public int Add(ITLULiT iTLULiT)
		{
			return ListInterface.Add(iTLULiT);
		}

		public void Remove(ITLULiT iTLULiT)
		{
			ListInterface.Remove(iTLULiT);
		}

		public void Insert(int index, ITLULiT iTLULiT)
		{
			ListInterface.Insert(index, iTLULiT);
		}

		public int IndexOf(ITLULiT iTLULiT)
		{
			return base.IndexOf(iTLULiT);
		}

		public bool Contains(ITLULiT iTLULiT)
		{
			return base.Contains(iTLULiT);
		}

		public void CopyTo(ITLULiT[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// The key is wrapped in a KeyInfo before it indexes KeyedDataListInterface, and the result
		/// is cast to ITLULiT.
		/// </summary>
		public ITLULiT GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey key)
		{
			return (ITLULiT)KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey>(key)];
		}
			
		public ITLULiT this[int index]
		{
			get 
			{ 
				return (ITLULiT) ListInterface[index]; 
			}
			set 
			{ 
				ListInterface[index] = value; 
			}
		}

		protected override EntityDLO DLO { get { return Sage.Simply.DataAccess.ITLULiTDLO.Instance; } }
	}
}
