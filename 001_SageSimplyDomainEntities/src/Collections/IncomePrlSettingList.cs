/*
 * Typed list of IncomePrlSetting entities over an EntityDHOList. The constructors choose the data
 * source, and TransformDHO turns each loaded IncomePrlSettingDHO into an IncomePrlSetting entity
 * whose owner is this list. The add, remove, insert, copy and index members pass through to the
 * base ListInterface, with casts on the way out. Keyed lookup goes through KeyedDataListInterface
 * using a CompPy5Key.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(IncomePrlSetting))]
	public class IncomePrlSettingList : SimplyEntityList
	{
		#region construction
		/// <summary>
		/// Default data source with no paging flag passed to the base.
		/// </summary>
		public IncomePrlSettingList() : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new IncomePrlSettingDHODataSource()))
		{
		}

		public IncomePrlSettingList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// The async flag goes to the data source, and the call chains to the data-source overload
		/// below.
		/// </summary>
		public IncomePrlSettingList(bool wantsPages, bool async) : this(new IncomePrlSettingDHODataSource(async), wantsPages)
		{
		}

		public IncomePrlSettingList(IncomePrlSettingDHODataSource dataSource, bool wantsPages) : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		/// <summary>
		/// Any DHO that is not an IncomePrlSettingDHO makes the cast throw; the entity is created
		/// with this list as its owner.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			IncomePrlSettingDHO dataHeldObject = (IncomePrlSettingDHO) dho;
			return new IncomePrlSetting(this, "Data", dataHeldObject);		
		}

		#region List Functions
		public int Add(IncomePrlSetting incomePrlSetting)
		{
			return ListInterface.Add(incomePrlSetting);
		}

		public void Remove(IncomePrlSetting incomePrlSetting)
		{
			ListInterface.Remove(incomePrlSetting);
		}

		public void Insert(int index, IncomePrlSetting incomePrlSetting)
		{
			ListInterface.Insert(index, incomePrlSetting);
		}

		/// <summary>
		/// IndexOf and Contains use the base class methods, not ListInterface as the other members
		/// do.
		/// </summary>
		public int IndexOf(IncomePrlSetting incomePrlSetting)
		{
			return base.IndexOf(incomePrlSetting);
		}

		public bool Contains(IncomePrlSetting incomePrlSetting)
		{
			return base.Contains(incomePrlSetting);
		}

		public void CopyTo(IncomePrlSetting[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion

		#region Keyed List Functions
		/// <summary>
		/// The CompPy5Key is wrapped in KeyInfo&lt;CompPy5Key&gt; before indexing; the returned
		/// entity is cast to IncomePrlSetting.
		/// </summary>
		public IncomePrlSetting GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.CompPy5Key key)
		{
			return (IncomePrlSetting) KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompPy5Key>(key)];
		}
		#endregion

		#region Accessors
		public IncomePrlSetting this[int index]
		{
			get { return (IncomePrlSetting) this.ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion

		#region DLO
		/// <summary>
		/// Every list of this type shares the single IncomePrlSettingDLO instance.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return IncomePrlSettingDLO.Instance; }
		}
		#endregion
	}
}
