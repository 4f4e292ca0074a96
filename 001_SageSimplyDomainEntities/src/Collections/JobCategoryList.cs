/*
 * Keeps a typed, bindable list of JobCategory entities on top of SimplyEntityList. Rows come from
 * an EntityDHOList fed by a JobCategoryDHODataSource, and TransformDHO turns each row's DHO into a
 * JobCategory owned by this list. The typed Add, Remove, Insert, CopyTo and indexer members pass
 * straight through to ListInterface, and GetByKey finds rows by integer key through
 * KeyedDataListInterface.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList( typeof(JobCategory) )]
	public class JobCategoryList : SimplyEntityList
	{
		public JobCategoryList() : base( new EntityDHOList( new JobCategoryDHODataSource() ) )
		{
		}
		public JobCategoryList( EntityDHOList dhos ) : base( dhos )
		{
		}
		/// <summary>
		/// The async flag goes to the data source and wantsPages goes to the base list, by way of
		/// the data source constructor below.
		/// </summary>
		public JobCategoryList( bool wantsPages, bool async ) : this( new JobCategoryDHODataSource( async ), wantsPages )
		{
		}
		public JobCategoryList( JobCategoryDHODataSource dataSource, bool wantsPages ) : base( new EntityDHOList( dataSource ), wantsPages )
		{
		}
		/// <summary>
		/// The cast throws if the list is handed a DHO of another type; each entity is created with
		/// this list as its parent under the property name "Data".
		/// </summary>
		protected override Entity TransformDHO( EntityDHO dho )
		{
			JobCategoryDHO realDHO = (JobCategoryDHO) dho;
			JobCategory obj = new JobCategory( this, "Data", realDHO );
			return obj;
		}
		public int Add( JobCategory jobCategory )
		{
			return this.ListInterface.Add( jobCategory );
		}

		public void Remove(JobCategory jobCategory)
		{
			this.ListInterface.Remove( jobCategory );
		}

		public void Insert( int index, JobCategory jobCategory )
		{
			this.ListInterface.Insert( index, jobCategory );
		}

		public int IndexOf( JobCategory jobCategory )
		{
			return base.IndexOf( jobCategory );
		}

		public bool Contains(JobCategory jobCategory)
		{
			return base.Contains( jobCategory );
		}

		public void CopyTo(JobCategory[] array, int startIndex)
		{
			this.ListInterface.CopyTo( array, startIndex );
		}

		public JobCategory GetByKey( int key )
		{
			// The keyed interface is indexed by key objects rather than raw ints, so the id is
			// wrapped in a KeyInfo<int> first.
			KeyInfo <int> wrapper = new KeyInfo <int> ( key );
			return (JobCategory) this.KeyedDataListInterface[ wrapper ];
		}
		public JobCategory this[int index]
		{
			get
			{
				return ((JobCategory) this.ListInterface[index]);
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
				return JobCategoryDLO.Instance;
			}
		}
	}
}
