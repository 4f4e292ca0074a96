namespace Sage.Simply.Domain.Entities.Collections
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;

	    
	/// <summary>
	/// Typed list of time-slip entities. The untyped base list does the real work, and the methods
	/// here only add casts to and from TimeSlipTransRecord.
	/// </summary>
	[BindableEntityListAttribute(typeof(TimeSlipTransRecord))]
    public class TimeSlipTransRecordList : SimplyEntityList
    {
		#region Construction/Finalization

		/// <summary>
		/// Constructor
		/// </summary>
		public TimeSlipTransRecordList()
			: base(new EntityDHOList(new TimeSlipTransRecordDHODataSource()))
		{
		}

		/// <summary>
		/// Constructor which assigns the dhos parameter to the list implementation. Used for filtering.
		/// </summary>
		public TimeSlipTransRecordList(EntityDHOList dhos)
			: base(dhos)
		{
		}

		/// <summary>
		/// Constructor which defers loading when wantsPages is true. This constructor is useful for paging support.
		/// </summary>
		/// <param name="wantsPages">True to defer loading, used for paging support.</param>
		/// <param name="async">True to execute load asynchronously.</param>
		public TimeSlipTransRecordList(bool wantsPages, bool async)
			: this(new TimeSlipTransRecordDHODataSource(async), wantsPages)
		{
		}	

		/// <summary>
		/// Constructor which uses the given data source and defers loading when wantsPages is true.
		/// </summary>
		/// <param name="dataSource">The data source supplying the DHOs.</param>
		/// <param name="wantsPages">True to defer loading, used for paging support.</param>
		public TimeSlipTransRecordList(TimeSlipTransRecordDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion	
		#region Implementation
		
		/// <summary>
		/// Transforms the dho object into a entity object.
		/// </summary>
		/// <param name="dho">DHO to transform.</param>
		/// <returns>Corresponding entity.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			TimeSlipTransRecordDHO theDHO = (TimeSlipTransRecordDHO) dho;
					
			// The parent and the "Data" property name tie change tracking on each item to this
			// list.
			return new TimeSlipTransRecord(this, "Data", theDHO);
		}
		#endregion
			
	    #region Methods
		/// <summary>Adds a TimeSlipTransRecord to the collection.</summary>
		/// <param name="timeSlipTransRecord">The TimeSlipTransRecord to add.</param>		

		public int Add(TimeSlipTransRecord timeSlipTransRecord)
		{
			return base.ListInterface.Add(timeSlipTransRecord);
		}

		/// <summary>Removes a TimeSlipTransRecord from the collection.</summary>
		/// <param name="timeSlipTransRecord">The TimeSlipTransRecord to remove.</param>	

		public void Remove(TimeSlipTransRecord timeSlipTransRecord)
		{
			base.ListInterface.Remove(timeSlipTransRecord);
		}

		/// <summary>Inserts a TimeSlipTransRecord into the collection at a specified index location.</summary>
		/// <param name="index">The requested index location of the TimeSlipTransRecord.</param>
		/// <param name="timeSlipTransRecord">The TimeSlipTransRecord to insert.</param>
	
		public void Insert(int index, TimeSlipTransRecord timeSlipTransRecord)
		{
			base.ListInterface.Insert(index, timeSlipTransRecord);
		}

		/// <summary>Determines the index of a specified TimeSlipTransRecord in the collection.</summary>
		/// <param name="timeSlipTransRecord">Returns the index of the object in the collection or -1 if its not in the collection.</param>

		public int IndexOf(TimeSlipTransRecord timeSlipTransRecord)
		{
			return base.IndexOf(timeSlipTransRecord);
		}

		/// <summary>Determines if the collection contains a specified TimeSlipTransRecord.</summary>
		/// <param name="timeSlipTransRecord">The TimeSlipTransRecord to look for.</param>
	
		public bool Contains(TimeSlipTransRecord timeSlipTransRecord)
		{
			return base.Contains(timeSlipTransRecord);
		}

		/// <summary>Copies the collection to a TimeSlipTransRecord array.</summary>
		/// <param name="array">The destination array.</param>
		/// <param name="startIndex">The index in the destination array to start the copy.</param>
		/// <remarks>Array length must be enough to contain the collection (+ starting index).</remarks>

		public void CopyTo(TimeSlipTransRecord[] array, int startIndex)
		{
			base.ListInterface.CopyTo(array, startIndex);
		}
			
		/// <summary>Gets the TimeSlipTransRecord associated with key field values specified.</summary>
		/// <param name="key">The key .</param>
		/// <returns>A TimeSlipTransRecord or null if not found.</returns>
		public TimeSlipTransRecord GetByKey(int key)
		{
			// The int is wrapped in KeyInfo<int> so it matches the key type each entity reports
			// from Key. By its summary, an id that is not in the list gives null.
			return (TimeSlipTransRecord)this.KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		#endregion
		#region Properties

		/// <summary>Gets or sets the TimeSlipTransRecord at the specified index.</summary>
		/// <value>The TimeSlipTransRecord reference.</value>
		public TimeSlipTransRecord this[int index]
		{
			// The cast throws if the slot holds a different entity type. The setter does no type
			// check of its own.
			get	{ return (TimeSlipTransRecord) base.ListInterface[index]; }
			set { base.ListInterface[index] = value; }
		
		}

		#endregion
		
		#region Implementation
		
		/// <summary>
		/// DLO object for data access.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return TimeSlipTransRecordDLO.Instance;
			}
		}
		
		#endregion
    }


}
