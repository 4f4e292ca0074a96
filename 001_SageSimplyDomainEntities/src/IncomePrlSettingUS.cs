using System;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    ///  A payroll setting used to define a non-wage earning component (compensation), STD (6 pay settings), or LTD (2 pay settings).
    /// </summary>
	public class IncomePrlSettingUS: PayrollSettingBase
	{
		public const int LENGTH_NAME = 12;
		public const int LENGTH_UNIT = 12;

        public IncomePrlSettingUS()
        {
			// Every constructor sets ServerWins. Each new instance, whatever its source, uses the
			// same merge rule.
			MergeRule = TableMergeRule.ServerWins; 
        }

		public IncomePrlSettingUS(ITracksChanges parent, string parentPropertyName) : base (parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.ServerWins; 
		}

		public IncomePrlSettingUS(ITracksChanges parent, string parentPropertyName, IncomePrlSettingUSDHO dho) : base(parent, parentPropertyName) 
		{
			// The supplied data holder is attached before the merge rule is set, so the entity
			// wraps the given row rather than a fresh one.
			SetDHO(dho);
			MergeRule = TableMergeRule.ServerWins; 
		}

		public IncomePrlSettingUS(int compId, int id)
		{
			// Only the key fields are set here, and PrePropertySet/PostPropertySet are bypassed.
			// The entity identifies a row but holds no loaded data until Load() is called.
			MyDHO.CompId = compId;
			MyDHO.ID = id;
			MergeRule = TableMergeRule.ServerWins; 
		}

		/// <summary>
		/// Typed view of the base DHO. The cast throws if the base ever holds a data holder of
		/// another type.
		/// </summary>
		protected new IncomePrlSettingUSDHO MyDHO
		{
			get { return (IncomePrlSettingUSDHO)DHO; }
		}

		public KeyInfo<CompPy7Key> Key
		{
			 get { return (KeyInfo<CompPy7Key>) MyDHO.Key; }
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return IncomePrlSettingUSDLO.Instance; }
		}

		public virtual System.Int32 CompId
		{
			get { return MyDHO.CompId; }
			set
			{
				// Setting an equal value is a no-op, so no change notification or original-value
				// record is produced.
				if (CompId != value)
				{
					PrePropertySet("CompId", CompId, value);
					try
					{
						MyDHO.CompId = value;
					}
					finally
					{
						// Runs in finally, so listeners are notified even when the assignment
						// throws, and the pre/post calls always stay paired.
						PostPropertySet("CompId", value);
					}
				}
			}
		}
		/// <summary>
		/// Used to indicate whether the UI should allow editing on 
		/// properties of this entity object
		/// </summary>
		public virtual System.Boolean Editable
		{
			get { return MyDHO.Editable;}
			set
			{
				if (Editable !=value)
				{
					PrePropertySet("Editable", Editable, value);
					try
					{
						MyDHO.Editable = value;
					}
					finally
					{
						PostPropertySet("Editable", value);
					}
				}
			}
		}
		/// <summary>
		/// The name of the the earning component to use
		/// </summary>
		[ValidateStringLength(MaxLength = 12)]
		public override System.String Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}
		/// <summary>
		/// Pay per units.
		/// </summary>
		[ValidateStringLength(MaxLength = 12)]
		public virtual System.String Unit
		{
			get { return MyDHO.Unit; }
			set
			{
				if (Unit != value)
				{
					PrePropertySet("Unit", Unit, value);
					try
					{
						MyDHO.Unit = value;
					}
					finally
					{
						PostPropertySet("Unit", value);
					}
				}
			}
		}
		/// <summary>
		/// Code default used to indicate whether or not this non-wage component is subject to Social Security and Medicare taxes.
		/// </summary>
		public virtual System.Boolean SSMed
		{
			get { return MyDHO.SSMed; }
			set
			{
				if (SSMed != value)
				{
					PrePropertySet("SSMed", SSMed, value);
					try
					{
						MyDHO.SSMed = value;
					}
					finally
					{
						PostPropertySet("SSMed", value);
					}
				}
			}
		}
		public virtual System.Boolean FIT
		{
			get { return MyDHO.FIT; }
			set
			{
				if (FIT != value)
				{
					PrePropertySet("FIT", FIT, value);
					try
					{
						MyDHO.FIT = value;
					}
					finally
					{
						PostPropertySet("FIT", value);
					}
				}
			}
		}
		/// <summary>
		/// Code default used to indicate whether or not this non-wage component is subject to State Income Tax.
		/// </summary>
		public virtual System.Boolean SIT
		{
			get { return MyDHO.SIT; }
			set
			{
				if (SIT != value)
				{
					PrePropertySet("SIT", SIT, value);
					try
					{
						MyDHO.SIT = value;
					}
					finally
					{
						PostPropertySet("SIT", value);
					}
				}
			}
		}
		/// <summary>
		/// Code default used to indicate whether or not this non-wage component is subject to State Unemployment Tax.
		/// </summary>
		public virtual System.Boolean SUTA
		{
			get { return MyDHO.SUTA; }
			set
			{
				if (SUTA != value)
				{
					PrePropertySet("SUTA", SUTA, value);
					try
					{
						MyDHO.SUTA = value;
					}
					finally
					{
						PostPropertySet("SUTA", value);
					}
				}
			}
		}
		/// <summary>
		/// Code default used to indicate whether or not this non-wage component is subject to State Disability Income Tax.
		/// </summary>
		public virtual System.Boolean SDI
		{
			get { return MyDHO.SDI; }
			set
			{
				if (SDI != value)
				{
					PrePropertySet("SDI", SDI, value);
					try
					{
						MyDHO.SDI = value;
					}
					finally
					{
						PostPropertySet("SDI", value);
					}
				}
			}
		}

		public override int LockNextPID()
		{
			return IncomePrlSettingUSDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return IncomePrlSettingUSDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return IncomePrlSettingUSDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}


		#region CSLA/business object code

		public override SimplyEntity CreateInstance()
		{
			return new IncomePrlSettingUS();
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
		{
			return new IncomePrlSettingUSDHO();
		}

#region Load Methods
		/// <summary>
		/// Reloads using the key already held in the data holder. After construction with (compId,
		/// id) this fetches that row.
		/// </summary>
		public override bool Load()
		{
			bool result = Load(MyDHO.CompId, MyDHO.ID);
			if (result)
			{
				// An empty property name with a null value signals that the whole object changed,
				// not one property.
				PostPropertySet("", null);
			}
			return result;
		}	
		public bool LoadWithChildren(Int32 compId, Int32 id)
		{
            return LoadWithChildren(new KeyInfo<CompPy7Key>(new CompPy7Key(compId, id)));
		}
#endregion

        public override void RejectChanges()
        {
			base.RejectChanges();
        }

        /// <summary>
        /// Clears the key after the base reset, so a copy reset as added carries no stale identity.
        /// A new key must be assigned before saving.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
			MyDHO.CompId = 0;
			MyDHO.ID = 0;
		}
		#endregion

		#region Merge implementation

		/// <summary>
		/// Reconciles this entity with the copy just read from storage, one field at a time. A
		/// field that changed only on the server is copied in, a field that changed only here is
		/// kept, and a field that changed on both sides to different values throws
		/// MergePropertyException. Anything other than an IncomePrlSettingUS throws before any
		/// field is touched.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			IncomePrlSettingUS _fromWhere = fromDisk as IncomePrlSettingUS;
			if (null == _fromWhere)
			{
				throw new MergePropertyException("IncomePrlSettingUS",  "none", this, null);
			}
			object ov;
			// When no original value was recorded, the current value stands in for it. A server
			// difference is then taken as a server-only change and copied in, and the conflict
			// check below cannot fire for this field.
			bool fHasOriginal = base.GetOriginalFieldValue("CompId", out ov);

			if (!fHasOriginal)
			{
				ov = CompId;
			}
			// If the original equals the server value, only this side changed (or nothing did), so
			// the local value is kept. The same rule applies to every field below.
			if (!object.Equals(ov, _fromWhere.CompId))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(CompId, _fromWhere.CompId))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "CompId", CompId, _fromWhere.CompId);
				}
				// This assignment goes through the property setter, so the change is tracked like
				// a user edit. Fields merged before a later conflict stay updated when that
				// conflict throws.
				CompId = _fromWhere.CompId;
			}


			fHasOriginal = base.GetOriginalFieldValue("ID", out ov);

			if (!fHasOriginal)
			{
				ov = ID;
			}
			if (!object.Equals(ov, _fromWhere.ID))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(ID, _fromWhere.ID))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "ID", ID, _fromWhere.ID);
				}
				ID = _fromWhere.ID;
			}


			fHasOriginal = base.GetOriginalFieldValue("IsSystemGenerated", out ov);

			if (!fHasOriginal)
			{
				ov = IsSystemGenerated;
			}
			if (!object.Equals(ov, _fromWhere.IsSystemGenerated))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(IsSystemGenerated, _fromWhere.IsSystemGenerated))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "IsSystemGenerated", IsSystemGenerated, _fromWhere.IsSystemGenerated);
				}
				IsSystemGenerated = _fromWhere.IsSystemGenerated;
			}


			fHasOriginal = base.GetOriginalFieldValue("Editable", out ov);

			if (!fHasOriginal)
			{
				ov = Editable;
			}
			if (!object.Equals(ov, _fromWhere.Editable))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(Editable, _fromWhere.Editable))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "Editable", Editable, _fromWhere.Editable);
				}
				Editable = _fromWhere.Editable;
			}


			fHasOriginal = base.GetOriginalFieldValue("LinkedAcctNumAsID", out ov);

			if (!fHasOriginal)
			{
				ov = LinkedAcctNumAsID;
			}
			if (!object.Equals(ov, _fromWhere.LinkedAcctNumAsID))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(LinkedAcctNumAsID, _fromWhere.LinkedAcctNumAsID))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "LinkedAcctNumAsID", LinkedAcctNumAsID, _fromWhere.LinkedAcctNumAsID);
				}
				LinkedAcctNumAsID = _fromWhere.LinkedAcctNumAsID;
			}


			fHasOriginal = base.GetOriginalFieldValue("LinkedAcctDeptID", out ov);

			if (!fHasOriginal)
			{
				ov = LinkedAcctDeptID;
			}
			if (!object.Equals(ov, _fromWhere.LinkedAcctDeptID))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(LinkedAcctDeptID, _fromWhere.LinkedAcctDeptID))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "LinkedAcctDeptID", LinkedAcctDeptID, _fromWhere.LinkedAcctDeptID);
				}
				LinkedAcctDeptID = _fromWhere.LinkedAcctDeptID;
			}


			fHasOriginal = base.GetOriginalFieldValue("Name", out ov);

			if (!fHasOriginal)
			{
				ov = Name;
			}
			if (!object.Equals(ov, _fromWhere.Name))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(Name, _fromWhere.Name))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "Name", Name, _fromWhere.Name);
				}
				Name = _fromWhere.Name;
			}


			fHasOriginal = base.GetOriginalFieldValue("Unit", out ov);

			if (!fHasOriginal)
			{
				ov = Unit;
			}
			if (!object.Equals(ov, _fromWhere.Unit))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(Unit, _fromWhere.Unit))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "Unit", Unit, _fromWhere.Unit);
				}
				Unit = _fromWhere.Unit;
			}


			fHasOriginal = base.GetOriginalFieldValue("SSMed", out ov);

			if (!fHasOriginal)
			{
				ov = SSMed;
			}
			if (!object.Equals(ov, _fromWhere.SSMed))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(SSMed, _fromWhere.SSMed))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "SSMed", SSMed, _fromWhere.SSMed);
				}
				SSMed = _fromWhere.SSMed;
			}


			fHasOriginal = base.GetOriginalFieldValue("FIT", out ov);

			if (!fHasOriginal)
			{
				ov = FIT;
			}
			if (!object.Equals(ov, _fromWhere.FIT))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(FIT, _fromWhere.FIT))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "FIT", FIT, _fromWhere.FIT);
				}
				FIT = _fromWhere.FIT;
			}


			fHasOriginal = base.GetOriginalFieldValue("SIT", out ov);

			if (!fHasOriginal)
			{
				ov = SIT;
			}
			if (!object.Equals(ov, _fromWhere.SIT))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(SIT, _fromWhere.SIT))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "SIT", SIT, _fromWhere.SIT);
				}
				SIT = _fromWhere.SIT;
			}


			fHasOriginal = base.GetOriginalFieldValue("SUTA", out ov);

			if (!fHasOriginal)
			{
				ov = SUTA;
			}
			if (!object.Equals(ov, _fromWhere.SUTA))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(SUTA, _fromWhere.SUTA))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "SUTA", SUTA, _fromWhere.SUTA);
				}
				SUTA = _fromWhere.SUTA;
			}


			fHasOriginal = base.GetOriginalFieldValue("SDI", out ov);

			if (!fHasOriginal)
			{
				ov = SDI;
			}
			if (!object.Equals(ov, _fromWhere.SDI))
			{
				//There has been a change somewhere
				if (fHasOriginal && !object.Equals(SDI, _fromWhere.SDI))
				{
					//There has been a change on the client and on the server and they are not the same
					throw new MergePropertyException("IncomePrlSettingUS",  "SDI", SDI, _fromWhere.SDI);
				}
				SDI = _fromWhere.SDI;
			}


			// Runs after all plain fields are reconciled, so any special merging sees the merged
			// values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}

	#endregion

		/// <summary>
		/// Builds a separate instance freshly read from storage by this entity's key. Local edits
		/// are not carried over.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			IncomePrlSettingUS newOne = new IncomePrlSettingUS();
			newOne.LoadByKey(DHO.Key);
			return newOne;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		/// <summary>
		/// Returns the number of rows deleted. Outside a transaction a database error is passed to
		/// the domain handler and 0 is returned. Inside a transaction it is rethrown so the caller
		/// can roll back.
		/// </summary>
		public static Int32 DeleteAll()
		{
			Int32 deleted = 0;
			try
			{
				deleted = IncomePrlSettingUSDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				// Rethrowing inside a transaction lets the surrounding transaction fail as a whole
				// rather than continue after a partial failure.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
			return deleted;
		}

		/// <summary>
		/// On a handled database error outside a transaction this returns 0, which cannot be told
		/// apart from an empty table.
		/// </summary>
		public static Int64 CountAll()
		{
			Int64 count = 0;
			try
			{
				count = IncomePrlSettingUSDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
			return count;
		}

		/// <summary>
		/// Returns false on a handled database error outside a transaction.
		/// </summary>
		public static Boolean DoesAnyExist()
		{
			Boolean result = false;
			try
			{
				result = IncomePrlSettingUSDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
			return result;
		}

		#region Delete methods
		public static void Delete(Int32 compId, Int32 id)
		{
			try
			{
				// Deletes by key alone without loading the entity first.
				IncomePrlSettingUSDLO.Instance.DeleteKeys(new KeyInfoBase[1] {new KeyInfo<CompPy7Key>(new CompPy7Key(compId,  id))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
		}
		#endregion

#region DB operations
		/// <summary>
		/// TryLoad reports a missing row as false. LoadExists uses Load, which expects the row to
		/// exist.
		/// </summary>
		public bool Load(Int32 compId, Int32 id)
		{
			bool result = TryLoad(new KeyInfo<CompPy7Key>(new CompPy7Key(compId, id)));
			if (result)
			{
				PostPropertySet("", null);
			}
			return result;
		}
		public void LoadExists(Int32 compId, Int32 id)
		{
			Load(new KeyInfo<CompPy7Key>(new CompPy7Key(compId,  id)));
			// Notifies whole-object change unconditionally, since reaching here means the load did
			// not fail.
			PostPropertySet("", null);
		}

		/// <summary>
		/// Returns false on a handled database error outside a transaction, the same as when the
		/// row is absent.
		/// </summary>
		public static Boolean DoesExist(Int32 compId, Int32 id)
		{
			Boolean result = false;
			try
			{
				result = Entity.DoesEntityExist(new KeyInfo<CompPy7Key>(new CompPy7Key(compId,  id)),IncomePrlSettingUSDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
			return result;
		}
		#endregion

#region Delete collection using EntityFilter
		/// <summary>
		/// Deletes every row matching the filter in one call.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				IncomePrlSettingUSDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
		}
#endregion
		#region Events
		/// <summary>
		/// Handlers are registered per type with the base Entity, so they hear about saves of any
		/// IncomePrlSettingUS, not one instance. A handler that is never removed stays referenced.
		/// </summary>
		public static event SavedEventHandler IncomePrlSettingUSSaved
		{
			add { Entity.AddStaticSavedEventHandler(value, typeof(IncomePrlSettingUS)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(IncomePrlSettingUS)); }
		}
		public static event DeletedEventHandler IncomePrlSettingUSDeleted
		{
			add { Entity.AddStaticDeletedEventHandler(value, typeof(IncomePrlSettingUS)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(IncomePrlSettingUS)); }
		}
		#endregion
	}
}

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	///InvBOM</summary>
    [BindableEntityList(typeof(InvBOM))]
	public class InvBOMList : SimplyEntityList
	{
		public InvBOMList() : base(new EntityDHOList(new InvBOMDHODataSource()))
		{}

        public InvBOMList(EntityDHOList dhos) : base(dhos)
        {}

		/// <summary>
		/// The async flag is passed to the data source, and wantsPages controls whether the list is
		/// loaded in pages.
		/// </summary>
		public InvBOMList(bool wantsPages, bool async) : this(new InvBOMDHODataSource(async), wantsPages) 
        {}

		public InvBOMList(InvBOMDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{}
 		/// <summary>
 		/// Wraps each raw row as an InvBOM whose parent is this list under the property name
 		/// "Data", so edits are reported through the list.
 		/// </summary>
 		protected override Entity TransformDHO(EntityDHO dho)
		{
			InvBOMDHO _dho = (InvBOMDHO) dho;
			return new InvBOM(this, "Data", _dho);
		}

		/// <summary>
		/// Add an InvBOM to the collection
		/// </summary>
		/// <param name="invBOM">the item to add to the collection</param>
		/// <returns>the number of items added</returns>
		public int Add(InvBOM invBOM)
		{
			// Goes through the list interface, so additions take part in the base list's change
			// tracking.
			return ListInterface.Add(invBOM);
		}

		/// <summary>
		/// Remove an InvBOM from the collection
		/// </summary>
		/// <param name="invBOM">the item to remove from the collection</param>
		public void Remove(InvBOM invBOM)
		{
			ListInterface.Remove(invBOM);
		}


		public void Insert(int index, InvBOM invBOM)
		{
			ListInterface.Insert(index, invBOM);
		}

		/// <summary>
		/// Gets the index of an InvBOM in the collection
		/// </summary>
		/// <param name="invBOM">the item get the location of</param>
		/// <returns>its index</returns>
		public int IndexOf(InvBOM invBOM)
		{
			return base.IndexOf(invBOM);
		}

		/// <summary>
		/// Determines if an InvBOM is in the collection
		/// </summary>
		/// <param name="invBOM">the item to find in the collection</param>
		/// <returns>true if in collection, false otherwise</returns>
		public bool Contains(InvBOM invBOM)
		{
			return base.Contains(invBOM);
		}

		public void CopyTo(InvBOM[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}


		/// <summary>
		/// Looks up by key through the keyed index. The cast returns null if no entry matches,
		/// provided the indexer returns null for a missing key.
		/// </summary>
		public InvBOM GetByKey(InvBOMKey key)
		{
			return (InvBOM) KeyedDataListInterface[new KeyInfo<InvBOMKey>(key)];
		}

		/// <summary>
		/// Hides the base indexer to give typed access. Code holding the list as its base type gets
		/// the untyped indexer.
		/// </summary>
		public new InvBOM this[int index]
		{

			get
			{
				return (InvBOM) ListInterface[index];
			}
			set
			{
				ListInterface[index] = value;
			}
		}

		protected override EntityDLO DLO
		{
			get { return InvBOMDLO.Instance;}
		}
	}
}
