/*
 * Keeps a typed list of GenJourMisc entities over an EntityDHOList that a GenJourMiscDHODataSource
 * fills. The base list supplies the stored rows, and TransformDHO wraps each one as a GenJourMisc
 * whose parent is this list. The typed members pass calls on to ListInterface or
 * KeyedDataListInterface and cast the results back to GenJourMisc.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(GenJourMisc))]
	public class GenJourMiscList : SimplyEntityList
	{
		public GenJourMiscList() 
			: base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.GenJourMiscDHODataSource())) { }

		public GenJourMiscList(EntityDHOList dhos)
			: base(dhos) { }
	
		/// <summary>
		/// The async flag goes only to the new data source; wantsPages goes through the constructor
		/// below to the base list.
		/// </summary>
		public GenJourMiscList(
				bool wantsPages, 
				bool async) 
			: this(
				new Sage.Simply.DataAccess.Collections.GenJourMiscDHODataSource(async),
				wantsPages) { }

		public GenJourMiscList(
				Sage.Simply.DataAccess.Collections.GenJourMiscDHODataSource dataSource, 
				bool wantsPages) 
			: base(
				new EntityDHOList(dataSource),
				wantsPages) { }

		/// <summary>
		/// The cast has no type check, so a row of any other DHO type throws InvalidCastException;
		/// each wrapped entity is attached to this list under the property name "Data".
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			Sage.Simply.DataAccess.GenJourMiscDHO miscDHO = (Sage.Simply.DataAccess.GenJourMiscDHO)dho;
			return new Sage.Simply.Domain.Entities.GenJourMisc( this, "Data", miscDHO );
		}
	
		public int Add(GenJourMisc genJourMisc)
		{
			return this.ListInterface.Add(genJourMisc);
		}

		public void Remove(GenJourMisc genJourMisc)
		{
			this.ListInterface.Remove(genJourMisc);
		}

		public void Insert(int index, GenJourMisc genJourMisc)
		{
			this.ListInterface.Insert(index, genJourMisc);
		}

		public int IndexOf(GenJourMisc genJourMisc)
		{
			return base.IndexOf(genJourMisc);
		}

		public bool Contains(GenJourMisc genJourMisc)
		{
			return base.Contains(genJourMisc);
		}

		public void CopyTo(GenJourMisc[] array, int startIndex)
		{
			this.ListInterface.CopyTo(array, startIndex);
		}
	
		/// <summary>
		/// The raw key is wrapped in KeyInfo&lt;GJMscKey&gt;, the same key type that
		/// GenJourMisc.Key exposes, so the keyed lookup can match it.
		/// </summary>
		public GenJourMisc GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey key)
		{
			return (GenJourMisc)this.KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey>(key)];
		}
	
		/// <summary>
		/// The new indexer hides the base one so callers get GenJourMisc without casting; the
		/// getter's cast throws if the slot holds another entity type.
		/// </summary>
		public new GenJourMisc this[int index]
		{
			get
			{
				return (GenJourMisc)this.ListInterface[index];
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
				return GenJourMiscDLO.Instance;
			}
		}
	}
}
