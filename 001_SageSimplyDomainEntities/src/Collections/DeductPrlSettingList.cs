/*
 * Typed list of DeductPrlSetting entities built over the framework's EntityDHOList. The
 * constructors pick where the data-held objects come from, and TransformDHO wraps each loaded
 * DeductPrlSettingDHO in a DeductPrlSetting entity owned by this list. The typed members forward
 * to the base class's untyped ListInterface and KeyedDataListInterface and cast the results.
 * Entries can be reached by position or by a CompPy6Key.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(DeductPrlSetting))]
	public class DeductPrlSettingList : SimplyEntityList
	{
		#region construction
		/// <summary>
		/// Uses a data source built with its default constructor and passes no paging flag to the
		/// base.
		/// </summary>
		public DeductPrlSettingList() : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new DeductPrlSettingDHODataSource()))
		{
		}

		public DeductPrlSettingList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Builds a data source with the async flag, then chains to the data-source constructor so
		/// both overloads make the same base call.
		/// </summary>
		public DeductPrlSettingList(bool wantsPages, bool async) : this(new DeductPrlSettingDHODataSource(async), wantsPages)
		{
		}

		public DeductPrlSettingList(DeductPrlSettingDHODataSource dataSource, bool wantsPages) : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		/// <summary>
		/// The cast throws InvalidCastException if any other DHO type reaches this list; the new
		/// entity receives this list as its owner.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			DeductPrlSettingDHO dataHeldObject = (DeductPrlSettingDHO) dho;
			return new DeductPrlSetting(this, "Data", dataHeldObject);		
		}

		#region List Functions
		public int Add(DeductPrlSetting deductPrlSetting)
		{
			return ListInterface.Add(deductPrlSetting);
		}

		public void Remove(DeductPrlSetting deductPrlSetting)
		{
			ListInterface.Remove(deductPrlSetting);
		}

		public void Insert(int index, DeductPrlSetting deductPrlSetting)
		{
			ListInterface.Insert(index, deductPrlSetting);
		}

		/// <summary>
		/// IndexOf and Contains call the base class methods directly, while Add, Remove, Insert and
		/// CopyTo go through ListInterface.
		/// </summary>
		public int IndexOf(DeductPrlSetting deductPrlSetting)
		{
			return base.IndexOf(deductPrlSetting);
		}

		public bool Contains(DeductPrlSetting deductPrlSetting)
		{
			return base.Contains(deductPrlSetting);
		}

		public void CopyTo(DeductPrlSetting[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion

		#region Keyed List Functions
		/// <summary>
		/// Wraps the key in KeyInfo&lt;CompPy6Key&gt; for the keyed lookup; the result is cast, so
		/// an entry of another type would throw.
		/// </summary>
		public DeductPrlSetting GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.CompPy6Key key)
		{
			return (DeductPrlSetting) KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompPy6Key>(key)];
		}
		#endregion

		#region Accessors
		public DeductPrlSetting this[int index]
		{
			get { return (DeductPrlSetting) this.ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion

		#region DLO
		/// <summary>
		/// Returns the shared DeductPrlSettingDLO singleton, so every list of this type uses the
		/// same DLO.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return DeductPrlSettingDLO.Instance; }
		}
		#endregion
	}
}
