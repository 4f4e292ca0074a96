/*
 * Wraps report column rows for the domain layer. ReportColumnList turns each ReportColumnDHO from
 * its data source into a ReportColumn and offers typed list operations and key lookup.
 * ReportColumn exposes the row's fields through change-notifying properties and hands persistence
 * to the ReportColumnDLO singleton. A row is identified by four integers (ReportOptionsID, UserId,
 * ReportId, ID), which are wrapped in an RptColsKey inside a KeyInfo for every keyed load, lookup,
 * existence check and delete. The static helpers run against ConnectionManager's GlobalOperation
 * and rethrow database errors only inside an active transaction; otherwise they pass the error to
 * DomainExceptionHandler.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities.Collections
{
    #region Collections Declarations

    /// <summary>
    /// The attribute names ReportColumn as this list's bindable item type, while the list itself
    /// holds EntityDHO objects; TransformDHO below says how each stored DHO becomes an entity.
    /// </summary>
    [Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(ReportColumn))]
    public class ReportColumnList : SimplyEntityList
    {
        /// <summary>
        /// The parameterless form builds a ReportColumnDHODataSource with its default settings and
        /// uses the base constructor that takes no paging flag.
        /// </summary>
        public ReportColumnList() : base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.ReportColumnDHODataSource())) { }
        public ReportColumnList(EntityDHOList dhos) : base(dhos) { }
        /// <summary>
        /// Chains to the data-source constructor below, passing the async flag to the new
        /// ReportColumnDHODataSource and the paging flag to the base list.
        /// </summary>
        public ReportColumnList(bool wantsPages, bool async) : this(new Sage.Simply.DataAccess.Collections.ReportColumnDHODataSource(async), wantsPages) { }
        public ReportColumnList(Sage.Simply.DataAccess.Collections.ReportColumnDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) { }

        #region List Methods

        /// <summary>
        /// Each DHO is wrapped in a new ReportColumn whose parent is this list and whose parent
        /// property name is "Data"; the cast throws InvalidCastException if the list holds any
        /// other DHO type.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
        {
            ReportColumnDHO reportColumnDHO = (ReportColumnDHO) dho;
            return new ReportColumn(this, "Data", reportColumnDHO);
        }
        
        // Add a ReportColumn to the end of the collection
        public int Add(ReportColumn reportColumn)
        {
            // Returns the index reported by the underlying IList.Add.
            return this.ListInterface.Add(reportColumn);
        }

        // Remove an ReportColumn from the collection
        public void Remove(ReportColumn reportColumn)
        {
            this.ListInterface.Remove(reportColumn);
        }
        
        // Insert an ReportColumn into the collection at the supplied index
        public void Insert(Int32 index, ReportColumn reportColumn)
        {
            this.ListInterface.Insert(index, reportColumn);
        }
        
        // Return the index of the supplied ReportColumn
        public Int32 IndexOf(ReportColumn reportColumn)
        {
            // The cast to Entity selects the base class overload; without it the call would
            // resolve to this same method and recurse without end.
            return this.IndexOf((Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity) reportColumn);
        }
        
        // Check if a particular ReportColumn is in the collection
        public Boolean Contains(ReportColumn reportColumn)
        {
            // As in IndexOf, the cast routes the call to the base Contains instead of back into
            // this overload.
            return this.Contains((Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity) reportColumn);
        }
        
        // Copy the items in this collection to a 1 dimensional array starting at the supplied index
        public void CopyTo(ReportColumn[] array, Int32 startIndex)
        {
            this.ListInterface.CopyTo(array, startIndex);
        }

        // Get the 2+ KeyFields instance in this collection corresponding to the 2+ KeyFields values
        public ReportColumn GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey key)
        {
            // The RptColsKey is wrapped in a new KeyInfo<RptColsKey> before the keyed indexer is
            // consulted, the same wrapping ReportColumn uses for its key-based calls; the result
            // is cast, so an entry of another type would throw.
            return (ReportColumn) this.KeyedDataListInterface[new KeyInfo<RptColsKey>(key)];
        }
        
        // Convenience method to get the ReportColumn entity at the supplied index.
        // The method is present to allow the class to act a System.Collections.CollectionBase subclass
        // without the backwards compatibility issues involved when changing the underlying base class.
        public ReportColumn this[Int32 index]
        {
            // The getter casts and throws InvalidCastException if the slot holds another type; the
            // setter passes the value straight to the underlying list.
            get { return (ReportColumn) this.ListInterface[index];}
            set { this.ListInterface[index] = value; }
        }
        /// <summary>
        /// The list and the entity both return the same ReportColumnDLO singleton, so list and
        /// entity operations share one data-access object.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get {  return Sage.Simply.DataAccess.ReportColumnDLO.Instance; } }
        
        #endregion
    }
    #endregion
}

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Every constructor sets MergeRule to LastModified; a new constructor must do the same, or its
    /// instances keep whatever rule the base class starts with.
    /// </summary>
    public class ReportColumn : SimplyEntity
        #region Constructors
    {
        public ReportColumn() // New
        {
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.LastModified;
        }
        
        public ReportColumn(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.LastModified;
        }
                
        /// <summary>
        /// This is the constructor ReportColumnList.TransformDHO uses; the existing DHO is attached
        /// with SetDHO before MergeRule is set.
        /// </summary>
        public ReportColumn(ITracksChanges parent, string parentPropertyName, ReportColumnDHO dho) : base(parent, parentPropertyName) // Existing
        {
            SetDHO(dho);
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.LastModified;
        }

        /// <summary>
        /// Writes the four key fields straight to the DHO rather than through the properties, so no
        /// PrePropertySet or PostPropertySet calls happen for them.
        /// </summary>
        public ReportColumn(Int32 reportOptionsID, Int32 userId, Int32 reportId, Int32 id) // New
        {
            MyDHO.ReportOptionsID = reportOptionsID;
            MyDHO.UserId = userId;
            MyDHO.ReportId = reportId;
            MyDHO.ID = id;
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.LastModified;
        }

        #endregion
        #region DHO and KeyInfo

        /// <summary>
        /// Typed view of the base DHO; the cast throws if the attached DHO is not a
        /// ReportColumnDHO, and DebuggerStepThrough keeps the debugger from stepping into it.
        /// </summary>
        protected ReportColumnDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ReportColumnDHO) this.DHO; }
        }

        /// <summary>
        /// A helpful Domain Key object which uniquely identifies the instance of the corresponding data object (DHO)
        /// </summary>
        public KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey> Key
        {
            // The key is taken from the DHO and only cast here; the cast throws if the DHO carries
            // a key of another type.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey>) MyDHO.Key; }
        }
        #endregion

        #region Data Access Methods

        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get { return Sage.Simply.DataAccess.ReportColumnDLO.Instance; } }
        #endregion
        
        #region DHO property Accessors

        #region ReportOptionsID
        /// <summary>
        /// Each property follows one pattern. The getter reads the DHO. The setter does nothing
        /// when the value is unchanged; otherwise it calls PrePropertySet with the name, old value
        /// and new value, writes the DHO, then calls PostPropertySet.
        /// </summary>
        public virtual Int32 ReportOptionsID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ReportOptionsID; }

            set 
            {
                // Because equal values are skipped, assigning the current value raises no
                // notifications, which is what happens in Merge when the disk value already
                // matches the current one.
                if (ReportOptionsID != value) 
                {
                    // The old value is read through the getter before the DHO is written, so
                    // PrePropertySet sees the value being replaced.
                    PrePropertySet("ReportOptionsID", ReportOptionsID, value);
					// The finally block makes PostPropertySet run even when the DHO assignment
					// throws, so each PrePropertySet call here is paired with a PostPropertySet
					// call.
					try
					{
	                    MyDHO.ReportOptionsID = value;
					}
					finally
					{
						PostPropertySet("ReportOptionsID", value);
					}
                }
            }
        }
        #endregion

        #region UserId
        public virtual Int32 UserId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.UserId; }

            set 
            {
                if (UserId != value) 
                {
                    PrePropertySet("UserId", UserId, value);
					try
					{
	                    MyDHO.UserId = value;
					}
					finally
					{
						PostPropertySet("UserId", value);
					}
                }
            }
        }
        #endregion

        #region ReportId
        public virtual Int32 ReportId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ReportId; }

            set 
            {
                if (ReportId != value) 
                {
                    PrePropertySet("ReportId", ReportId, value);
					try
					{
	                    MyDHO.ReportId = value;
					}
					finally
					{
						PostPropertySet("ReportId", value);
					}
                }
            }
        }
        #endregion

        #region ID
        public virtual Int32 ID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ID; }

            set 
            {
                if (ID != value) 
                {
                    PrePropertySet("ID", ID, value);
					try
					{
	                    MyDHO.ID = value;
					}
					finally
					{
						PostPropertySet("ID", value);
					}
                }
            }
        }
        #endregion

        #region Selected
        /// <summary>
        /// Selected follows the same pattern with Boolean values.
        /// </summary>
        public virtual Boolean Selected
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Selected; }

            set 
            {
                if (Selected != value) 
                {
                    PrePropertySet("Selected", Selected, value);
					try
					{
	                    MyDHO.Selected = value;
					}
					finally
					{
						PostPropertySet("Selected", value);
					}
                }
            }
        }
        #endregion

        #region ColCharWidth
        /// <summary>
        /// ColCharWidth and Order are Int16, so values must lie between -32768 and 32767, and an
        /// Int32 needs an explicit cast to be assigned.
        /// </summary>
        public virtual Int16 ColCharWidth
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ColCharWidth; }

            set 
            {
                if (ColCharWidth != value) 
                {
                    PrePropertySet("ColCharWidth", ColCharWidth, value);
					try
					{
	                    MyDHO.ColCharWidth = value;
					}
					finally
					{
						PostPropertySet("ColCharWidth", value);
					}
                }
            }
        }
        #endregion

        #region Order
        public virtual Int16 Order
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Order; }

            set 
            {
                if (Order != value) 
                {
                    PrePropertySet("Order", Order, value);
					try
					{
	                    MyDHO.Order = value;
					}
					finally
					{
						PostPropertySet("Order", value);
					}
                }
            }
        }
        #endregion

        #endregion
        
        #region Entity Methods
        public override int LockNextPID()
        {
            // LockNextPID, GetNextPID and IsStatusChanged each pass the shared GlobalOperation
            // from ConnectionManager to the ReportColumnDLO singleton and return its answer
            // unchanged.
            return Sage.Simply.DataAccess.ReportColumnDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return Sage.Simply.DataAccess.ReportColumnDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
        }
        
        public override bool IsStatusChanged()
        {
            return Sage.Simply.DataAccess.ReportColumnDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns a fresh ReportColumn built by the parameterless constructor, so its MergeRule is
        /// LastModified.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new ReportColumn();
        }

        protected override EntityDHO CreateDHO()
        {
            return new ReportColumnDHO();
        }
		
		/// <summary>
		/// Loads an Entity using the primary key values assigned to it.
		/// </summary>
		/// <returns>true if the row was found, false otherwise</returns>
        public override bool Load()
        {
    		// Reads the key from the DHO rather than through the properties and hands it to the
    		// four-integer Load, which already calls PostPropertySet on success; with this second
    		// call, a successful load calls PostPropertySet("", null) twice.
    		bool returnValue = Load(MyDHO.ReportOptionsID, MyDHO.UserId, MyDHO.ReportId, MyDHO.ID);
    		if (returnValue) PostPropertySet("", null);
    		return returnValue;
        }

        public bool LoadWithChildren(Int32 reportOptionsID, Int32 userId, Int32 reportId, Int32 id)
        {
            // Builds the same KeyInfo<RptColsKey> as the other key-based methods and passes it to
            // the base LoadWithChildren overload.
            return LoadWithChildren(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey(reportOptionsID, userId, reportId, id)));
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first; then the four key fields are set to 0 directly on the
            // DHO, bypassing the property setters and their notifications.
            base.ResetAsAddedInternal();
            MyDHO.ReportOptionsID = 0;
            MyDHO.UserId = 0;
            MyDHO.ReportId = 0;
            MyDHO.ID = 0;
        }

        #region Merging

        public override void Merge(object fromDisk, Boolean throwIfMergeRequired)
        {
            // Any object that is not a ReportColumn, including null, fails the as-cast and raises
            // MergePropertyException with property name "none".
            ReportColumn fromDiskTyped = fromDisk as ReportColumn;
            if (fromDiskTyped == null) throw new MergePropertyException("ReportColumn", "none", this, null);

            // One rule repeats for every field. memCachedField holds the original value if
            // GetOriginalFieldValue finds one, else the current value. If that differs from disk,
            // the merge throws when an original exists and the current value also differs from
            // disk; otherwise it assigns the disk value.
            object memCachedField;
            Boolean gotOriginalValue;

            gotOriginalValue = GetOriginalFieldValue("ReportOptionsID", out memCachedField);
            if (!gotOriginalValue)
                memCachedField = ReportOptionsID;  // no original found, so use in memory value
            // Worked cases. With original 5, current 7 and disk 9, the merge throws. With original
            // 5, current 9 and disk 9, it assigns 9, which changes nothing. With no original,
            // current 3 and disk 4, it assigns 4. Original 5, current 5 and disk 9 also throws,
            // because once an original exists only the current value is compared with disk.
            if (!Object.Equals(memCachedField, fromDiskTyped.ReportOptionsID))
            {
                // Assigning through the property rather than MyDHO means an adopted disk value
                // passes through PrePropertySet and PostPropertySet like any other edit.
                if (gotOriginalValue && !Object.Equals(ReportOptionsID, fromDiskTyped.ReportOptionsID))
                    throw new MergePropertyException("ReportColumn", "ReportOptionsID", ReportOptionsID, fromDiskTyped.ReportOptionsID);
                else
                    ReportOptionsID = fromDiskTyped.ReportOptionsID;
            }

            gotOriginalValue = GetOriginalFieldValue("UserId", out memCachedField);
            if (!gotOriginalValue)
                memCachedField = UserId;  // no original found, so use in memory value
            if (!Object.Equals(memCachedField, fromDiskTyped.UserId))
            {
                if (gotOriginalValue && !Object.Equals(UserId, fromDiskTyped.UserId))
                    throw new MergePropertyException("ReportColumn", "UserId", UserId, fromDiskTyped.UserId);
                else
                    UserId = fromDiskTyped.UserId;
            }

            gotOriginalValue = GetOriginalFieldValue("ReportId", out memCachedField);
            if (!gotOriginalValue)
                memCachedField = ReportId;  // no original found, so use in memory value
            if (!Object.Equals(memCachedField, fromDiskTyped.ReportId))
            {
                if (gotOriginalValue && !Object.Equals(ReportId, fromDiskTyped.ReportId))
                    throw new MergePropertyException("ReportColumn", "ReportId", ReportId, fromDiskTyped.ReportId);
                else
                    ReportId = fromDiskTyped.ReportId;
            }

            gotOriginalValue = GetOriginalFieldValue("ID", out memCachedField);
            if (!gotOriginalValue)
                memCachedField = ID;  // no original found, so use in memory value
            if (!Object.Equals(memCachedField, fromDiskTyped.ID))
            {
                if (gotOriginalValue && !Object.Equals(ID, fromDiskTyped.ID))
                    throw new MergePropertyException("ReportColumn", "ID", ID, fromDiskTyped.ID);
                else
                    ID = fromDiskTyped.ID;
            }

            // Fields are merged in a fixed order. If a later field throws, values already adopted
            // from disk for earlier fields stay in place, because nothing here rolls them back.
            gotOriginalValue = GetOriginalFieldValue("Selected", out memCachedField);
            if (!gotOriginalValue)
                memCachedField = Selected;  // no original found, so use in memory value
            if (!Object.Equals(memCachedField, fromDiskTyped.Selected))
            {
                if (gotOriginalValue && !Object.Equals(Selected, fromDiskTyped.Selected))
                    throw new MergePropertyException("ReportColumn", "Selected", Selected, fromDiskTyped.Selected);
                else
                    Selected = fromDiskTyped.Selected;
            }

            gotOriginalValue = GetOriginalFieldValue("ColCharWidth", out memCachedField);
            if (!gotOriginalValue)
                memCachedField = ColCharWidth;  // no original found, so use in memory value
            // memCachedField is compared as a boxed Int16 here; under Object.Equals, a boxed value
            // of any other numeric type never equals it, even when the numbers match.
            if (!Object.Equals(memCachedField, fromDiskTyped.ColCharWidth))
            {
                if (gotOriginalValue && !Object.Equals(ColCharWidth, fromDiskTyped.ColCharWidth))
                    throw new MergePropertyException("ReportColumn", "ColCharWidth", ColCharWidth, fromDiskTyped.ColCharWidth);
                else
                    ColCharWidth = fromDiskTyped.ColCharWidth;
            }

            gotOriginalValue = GetOriginalFieldValue("Order", out memCachedField);
            if (!gotOriginalValue)
                memCachedField = Order;  // no original found, so use in memory value
            if (!Object.Equals(memCachedField, fromDiskTyped.Order))
            {
                if (gotOriginalValue && !Object.Equals(Order, fromDiskTyped.Order))
                    throw new MergePropertyException("ReportColumn", "Order", Order, fromDiskTyped.Order);
                else
                    Order = fromDiskTyped.Order;
            }

            // Runs only after every field has merged without throwing; throwIfMergeRequired is
            // passed on here and is not consulted by the field checks above.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        protected override Entity NewBasedOnCurrent()
        {
            // The fresh instance is loaded by this instance's DHO key instead of copying this
            // instance's in-memory values.
            ReportColumn freshEntity = new ReportColumn();
            freshEntity.LoadByKey(DHO.Key);
            return freshEntity;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Calls the base Load(KeyInfoBase) directly, bypassing the parameterless Load
            // override, which reads its key from the DHO and calls PostPropertySet.
            base.Load(keyInfo);
        }
        #endregion

        #region | Static methods |
        public static Int32 DeleteAll()
        {
            // DeleteAll, CountAll and DoesAnyExist share one pattern: they call the DLO with
            // GlobalOperation and, on DatabaseException, rethrow inside a transaction or else pass
            // the error to DomainExceptionHandler.
            int rows = 0;
            try
            {
                rows = Sage.Simply.DataAccess.ReportColumnDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
            {
                // The plain throw keeps the original stack trace; whenever a transaction is
                // active, the database error reaches the caller unchanged.
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                // If HandleException returns, the method returns the default set before the try: 0
                // rows here, 0 for CountAll, and false for DoesAnyExist and DoesExist.
                DomainExceptionHandler.HandleException(de);
            }
            return rows;
        }

        public static Int64 CountAll()
        {
            long count = 0;
            try
            {
                count = Sage.Simply.DataAccess.ReportColumnDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
            {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(de);
            }
            return count;
        }

        public static Boolean DoesAnyExist()
        {
            bool exists = false;
            try
            {
                exists = Sage.Simply.DataAccess.ReportColumnDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
            {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(de);
            }
            return exists;
        }

        public static void Delete(Int32 reportOptionsID, Int32 userId, Int32 reportId, Int32 id)
        {
            try 
			{
				// DeleteKeys takes an array, and the single key built from the four integers is
				// its only element.
				Sage.Simply.DataAccess.ReportColumnDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey(reportOptionsID, userId, reportId, id))}, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
            {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(de);
            }
        }

        public Boolean Load(Int32 reportOptionsID, Int32 userId, Int32 reportId, Int32 id)
        {
            // TryLoad reports a missing row as false, and PostPropertySet("", null) runs only when
            // a row was loaded.
            bool returnValue = base.TryLoad(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey(reportOptionsID, userId, reportId, id)));
    		if (returnValue) PostPropertySet("", null);
			return returnValue;
        }

        public void LoadExists(Int32 reportOptionsID, Int32 userId, Int32 reportId, Int32 id)
        {
            // Unlike Load, this calls base.Load and runs PostPropertySet unconditionally, so it is
            // meant for keys the caller expects to exist.
            base.Load(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey(reportOptionsID, userId, reportId, id)));
			PostPropertySet("", null);
        }

        public static Boolean DoesExist(Int32 reportOptionsID, Int32 userId, Int32 reportId, Int32 id)
        {
            bool exists = false;
            try
            {
                // Existence is checked through Entity.DoesEntityExist with the key and the
                // ReportColumnDLO, without loading a ReportColumn instance.
                exists = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey(reportOptionsID, userId, reportId, id)), Sage.Simply.DataAccess.ReportColumnDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
            {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(de);
            }
            return exists;
        }

        public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
        {
            try
            {
                // The filter is passed to the DLO unchanged, and a DatabaseException is handled as
                // in the other static helpers.
                Sage.Simply.DataAccess.ReportColumnDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
            {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(de);
            }
        }
        #endregion
				
		#region Events
        public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler ReportColumnSaved
        {
            // Handlers are stored through Entity's static registration methods, keyed by
            // typeof(ReportColumn), rather than in this class or in any instance.
            add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(ReportColumn)); }
            remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(ReportColumn)); }
        }
        /// <summary>
        /// Registered the same way as ReportColumnSaved, through Entity's static deleted-event
        /// registration methods.
        /// </summary>
        public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler ReportColumnDeleted
        {
            add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(ReportColumn)); }
            remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(ReportColumn)); }
        }
        #endregion
        #endregion // Entity methods
    }
}
