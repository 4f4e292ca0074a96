/*
 * Presents ITLUToTDHO records, read through an ITLUToTDHODataSource, as a typed list of ITLUToT
 * entities. TransformDHO wraps each record in an entity that has this list as its parent. The
 * typed members route changes through ListInterface and route lookups through the base IndexOf and
 * Contains. GetByKey finds an entity by its composite key, and DLO supplies the ITLUToTDLO
 * singleton.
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
	[BindableEntityList(typeof(ITLUToT))]
	public class ITLUToTList: SimplyEntityList
	{
		public ITLUToTList() : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.ITLUToTDHODataSource())) { }
		public ITLUToTList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos) { }

		/// <summary>
		/// The async flag reaches only the new data source; wantsPages goes to the base list
		/// together with an EntityDHOList built over that source.
		/// </summary>
		public ITLUToTList(bool wantsPages, bool async) : this(new Sage.Simply.DataAccess.Collections.ITLUToTDHODataSource(async), wantsPages) {}
		public ITLUToTList(Sage.Simply.DataAccess.Collections.ITLUToTDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) {}

		/// <summary>
		/// Every record passed in must be an ITLUToTDHO, or the cast throws InvalidCastException.
		/// The new entity records this list as parent under the property name "Data".
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			Sage.Simply.DataAccess.ITLUToTDHO ITLUToTDHO = (Sage.Simply.DataAccess.ITLUToTDHO)dho;
			return new ITLUToT(this,"Data", ITLUToTDHO);
		}

		public int Add(ITLUToT iTLUToT)
		{
			return ListInterface.Add(iTLUToT);
		}

		public void Remove(ITLUToT iTLUToT)
		{
			ListInterface.Remove(iTLUToT);
		}

		public void Insert(int index, ITLUToT iTLUToT)
		{
			ListInterface.Insert(index, iTLUToT);
		}

		public int IndexOf(ITLUToT iTLUToT)
		{
			return base.IndexOf(iTLUToT);
		}

		public bool Contains(ITLUToT iTLUToT)
		{
			return base.Contains(iTLUToT);
		}

		public void CopyTo(ITLUToT[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// The key is wrapped in a KeyInfo of ITLUToTKey before the keyed lookup; the untyped
		/// result is then cast to ITLUToT.
		/// </summary>
		public ITLUToT GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.ITLUToTKey key)
		{
			return (ITLUToT)KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLUToTKey>(key)];
		}
			
		public ITLUToT this[int index]
		{
			get 
			{ 
				return (ITLUToT) ListInterface[index]; 
			}
			set 
			{ 
				ListInterface[index] = value; 
			}
		}

		protected override EntityDLO DLO { get { return Sage.Simply.DataAccess.ITLUToTDLO.Instance; } }
	}
}
