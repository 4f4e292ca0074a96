/*
 * A typed list of IncomePrlSettingUS entities on top of SimplyEntityList. The constructors wrap a
 * data source in an EntityDHOList, and TransformDHO turns each loaded IncomePrlSettingUSDHO into
 * an entity owned by this list. The typed members cast to and from the untyped ListInterface and
 * KeyedDataListInterface of the base class.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityListAttribute(typeof(IncomePrlSettingUS))]
	public class IncomePrlSettingUSList : SimplyEntityList
	{
		public IncomePrlSettingUSList() : base(new EntityDHOList(new IncomePrlSettingUSDHODataSource()))
		{
		}

		public IncomePrlSettingUSList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Creates the data source with the async flag, then passes it to the constructor that also
		/// takes wantsPages.
		/// </summary>
		public IncomePrlSettingUSList(bool wantsPages, bool async) : this(new IncomePrlSettingUSDHODataSource(async), wantsPages)
		{
		}

		public IncomePrlSettingUSList(IncomePrlSettingUSDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws InvalidCastException if the base list hands over a DHO of any other
			// type.
			IncomePrlSettingUSDHO incomePrlSettingUSDHO = (IncomePrlSettingUSDHO)dho;
			// Passes this list as the parent under the property name "Data", and gives the new
			// entity the loaded DHO.
			return new IncomePrlSettingUS(this, "Data", incomePrlSettingUSDHO);
		}

		#region list interface
		public int Add(IncomePrlSettingUS incomePrlSettingUS)
		{
			return ListInterface.Add(incomePrlSettingUS);
		}

		public void Remove(IncomePrlSettingUS incomePrlSettingUS)
		{
			ListInterface.Remove(incomePrlSettingUS);
		}

		public void Insert(int index, IncomePrlSettingUS incomePrlSettingUS)
		{
			ListInterface.Insert(index, incomePrlSettingUS);
		}

		public int IndexOf(IncomePrlSettingUS incomePrlSettingUS)
		{
			return base.IndexOf(incomePrlSettingUS);
		}

		public bool Contains(IncomePrlSettingUS incomePrlSettingUS)
		{
			return base.Contains(incomePrlSettingUS);
		}

		public void CopyTo(IncomePrlSettingUS[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion

		#region key access
		public IncomePrlSettingUS GetByKey(CompPy7Key key)
		{
			// The key is wrapped in KeyInfo<CompPy7Key> for the keyed lookup, and the result is
			// cast back to the entity type.
			return (IncomePrlSettingUS)KeyedDataListInterface[new KeyInfo<CompPy7Key>(key)];
		}
		#endregion

		public IncomePrlSettingUS this[int index]
		{
			get
			{
				return (IncomePrlSettingUS)ListInterface[index];
			}

			set
			{
				ListInterface[index] = value;
			}
		}
		protected override EntityDLO DLO
		{
			get
			{
				return IncomePrlSettingUSDLO.Instance;
			}
		}
	}
}
