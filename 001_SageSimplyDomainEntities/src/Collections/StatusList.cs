/*
 * Exposes a typed list of Status entities over the framework's entity list. Each constructor wraps
 * a Status data source, or DHOs it is given, in an EntityDHOList. TransformDHO turns each stored
 * StatusDHO into a Status, and the typed members forward to the base list interfaces, casting
 * results back to Status.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(Status))]
	public class StatusList: SimplyEntityList
	{		
        public StatusList() : base(new EntityDHOList(new StatusDHODataSource()))
        {            
        }

		public StatusList(EntityDHOList dhos) : base(dhos) 
		{
        }
		
		/// <summary>
		/// Passes the async flag to a new data source, then chains to the data-source constructor
		/// below.
		/// </summary>
		public StatusList(bool wantsPages, bool async) : this(new StatusDHODataSource(async), wantsPages)
		{
		}

		public StatusList(StatusDHODataSource dataSource, bool wantsPages) : base (new EntityDHOList(dataSource), wantsPages)
		{
		}

		protected override Entity TransformDHO(EntityDHO dho)
		{
			// A DHO that is not a StatusDHO fails this cast with InvalidCastException.
			StatusDHO myDho = (StatusDHO)dho;
			return new Status(this,"Data",myDho);
		}
		 
		public int Add(Status status)
		{
			return this.ListInterface.Add(status);
		}

		public void Remove(Status status)
		{
			this.ListInterface.Remove(status);
		}

		public void Insert(int index, Status status)
		{
			this.ListInterface.Insert(index, status);
		}

		public int IndexOf(Status status)
		{
            return base.IndexOf(status);
		}
		
		public bool Contains(Status status)
		{
			return base.Contains(status);
		}

		public void CopyTo(Status[] array, int startIndex)
		{
			this.ListInterface.CopyTo(array, startIndex);
		}

		public Status GetByKey(int key)
		{
			// The int is wrapped in KeyInfo<int> to match the keyed lookup.
			return (Status)this.KeyedDataListInterface[new KeyInfo<int>(key)];
		}
		
		public Status this[int index]
		{
			get
			{
				return (Status) this.ListInterface[index];
			}
			set
			{
				this.ListInterface[index] = value;
			}		
		}			
		
		protected override EntityDLO DLO
		{
			// Every StatusList shares the single StatusDLO instance.
			get {return StatusDLO.Instance;}
		}
	}
}
