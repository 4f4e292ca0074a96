/*
 * Represents one memo row per employee as an entity that keeps its fields in an EmpMemoDHO and
 * reaches storage through EmpMemoDLO.Instance using the connection manager's global operation.
 * Each setter skips unchanged values and wraps the DHO write in PrePropertySet/PostPropertySet,
 * with the post call in a finally block so it runs even if the write throws. Merge reconciles this
 * instance with a copy read from disk one field at a time. The static helpers count, test and
 * delete rows; they rethrow a DatabaseException inside a transaction and otherwise hand it to
 * DomainExceptionHandler and return a default value.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;


namespace Sage.Simply.Domain.Entities
{
	public class EmpMemo : SimplyEntity
	{
		/// <summary>
		/// Upper bound for Memo, checked through the ValidateStringLength attribute on that
		/// property.
		/// </summary>
		public const int LENGTH_MEMO = 255;
		

		public EmpMemo() : base()
		{
			// Every constructor sets MergeRule to LoadRequired, so any new constructor should do
			// the same.
			this.MergeRule = TableMergeRule.LoadRequired;
		}

		public EmpMemo(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.LoadRequired;
		}

		public EmpMemo(ITracksChanges parent, string parentPropertyName, EmpMemoDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			this.MergeRule = TableMergeRule.LoadRequired;
		}
		
		/// <summary>
		/// Only writes the key into the DHO; nothing is read until Load() is called, and Load()
		/// then uses this EmpId.
		/// </summary>
		public EmpMemo(int empId) : base()
		{
			MyDHO.EmpId = empId;
			this.MergeRule = TableMergeRule.LoadRequired;
		}

		protected EmpMemoDHO MyDHO => (EmpMemoDHO)DHO;

		/// <summary>
		/// The key is a single Int32, the EmpId passed to Load, Delete and DoesExist; the cast
		/// throws if DHO.Key holds another key type.
		/// </summary>
		public new KeyInfo<Int32> Key
		{
			get
			{
				return (KeyInfo<Int32>)DHO.Key;
			}
		}
	

		protected override EntityDLO DLO
		{
			get
			{
				return EmpMemoDLO.Instance;
			}
		}

		public virtual int EmpId
		{
			get
			{
				return MyDHO.EmpId;
			}
			set
			{
				// Because of this equality check, assigning the current value raises no change
				// notices.
				if(this.EmpId != value)
				{
					this.PrePropertySet("EmpId", this.EmpId, value);
					try
					{
						MyDHO.EmpId = value;
					}
					finally
					{
						this.PostPropertySet("EmpId", value);
					}
				}
			}
		}

		
		[ValidateStringLength(MaxLength = LENGTH_MEMO)]
		public virtual string Memo
		{
			get
			{
				return MyDHO.Memo;
			}
			set
			{
				if(this.Memo != value)
				{
					this.PrePropertySet("Memo", this.Memo, value);
					try
					{
						MyDHO.Memo = value;
					}
					finally
					{
						this.PostPropertySet("Memo", value);
					}
				}
			}
		}

		
		public virtual DateTime? DateTodo
		{
			get
			{
				return MyDHO.DateTodo;
			}
			set
			{
				if(this.DateTodo != value)
				{
					this.PrePropertySet("DateTodo", this.DateTodo, value);
					try
					{
						MyDHO.DateTodo = value;
					}
					finally
					{
						this.PostPropertySet("DateTodo", value);
					}
				}
			}
		}

		public override int LockNextPID()
		{
			return EmpMemoDLO.Instance.LockNextPID(
				ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return EmpMemoDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return EmpMemoDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new EmpMemo();
		}
		protected override EntityDHO CreateDHO()
		{
			return new EmpMemoDHO();
		}
		public override bool Load()
		{
			// Reloads by the EmpId now held in the DHO; the empty-name PostPropertySet runs only
			// when a row was found.
			bool Result = Load(MyDHO.EmpId);
			if (Result)
			{this.PostPropertySet("", null);}
			return Result;
		}

		public bool LoadWithChildren(int empId)

		{

			return LoadWithChildren(new KeyInfo<Int32>(empId));

		}
		
		public override void RejectChanges()
		{			
			// Reject Changes in EmpMemo object



			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// After the base reset, the key is cleared to 0 so the entity no longer carries the
			// EmpId of the row it came from.
			MyDHO.EmpId = 0;
		}

		/// <summary>
		/// For each field, the baseline is the recorded original value, or the current value when
		/// none exists. If disk differs from the baseline and both an original exists and the
		/// current value also differs from disk, both sides changed and a MergePropertyException is
		/// thrown; otherwise the disk value is taken. Example: original "a", current "b", disk "c"
		/// throws; with disk "b" the current value already matches and the setter does nothing;
		/// with no original and current "b", disk "c" is taken. A fromDisk of another type fails
		/// the cast before the null check.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			EmpMemo empMemo = (EmpMemo)fromDisk;
			if(empMemo == null)
			{
				throw new MergePropertyException("EmpMemo", "none", this, null);
			}
			
			object tempPropVal;
			bool hasOriginal;
			
			hasOriginal = GetOriginalFieldValue("EmpId", out tempPropVal);
			if(!hasOriginal)
			{
			    tempPropVal = this.EmpId;
			}
			if(!object.Equals(tempPropVal, empMemo.EmpId))
			{
				if(hasOriginal && !object.Equals(this.EmpId, empMemo.EmpId))
					throw new MergePropertyException("EmpMemo", "EmpId", this.EmpId, empMemo.EmpId);
				this.EmpId = empMemo.EmpId;
			}
			
			hasOriginal = GetOriginalFieldValue("Memo", out tempPropVal);
			if(!hasOriginal)
			{
			    tempPropVal = this.Memo;
			}
			if(!object.Equals(tempPropVal, empMemo.Memo))
			{
				if(hasOriginal && !object.Equals(this.Memo, empMemo.Memo))
					throw new MergePropertyException("EmpMemo", "Memo", this.Memo, empMemo.Memo);
				this.Memo = empMemo.Memo;
			}
			
			hasOriginal = GetOriginalFieldValue("DateTodo", out tempPropVal);
			if(!hasOriginal)
			{
			    tempPropVal = this.DateTodo;
			}
			if(!object.Equals(tempPropVal, empMemo.DateTodo))
			{
				if(hasOriginal && !object.Equals(this.DateTodo, empMemo.DateTodo))
					throw new MergePropertyException("EmpMemo", "DateTodo", this.DateTodo, empMemo.DateTodo);
				this.DateTodo = empMemo.DateTodo;
			}
			
			// Reached only when all three fields merged without a conflict throw.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}

		protected override Entity NewBasedOnCurrent()
		{
			EmpMemo copyOfEmpMemo = new EmpMemo();
			// The copy is read again from storage by this entity's key, so unsaved edits on this
			// instance are not carried into it.
			copyOfEmpMemo.LoadByKey(this.DHO.Key);
				
			return copyOfEmpMemo;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		
		public static int DeleteAll()
		{
			int rootResult = 0;
			try
			{
				// Inside a transaction the error is rethrown so it reaches the code running the
				// transaction; outside one it is handled here and 0 is returned.
				rootResult = EmpMemoDLO.Instance.DeleteAll(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return rootResult;
		}
	
		public static long CountAll()
		{
			long result = 0;
			try
			{
				// A handled error leaves 0, which a caller cannot tell apart from an empty table.
				result = EmpMemoDLO.Instance.CountAll(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}
	
		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				result = EmpMemoDLO.Instance.DoesAnyExist(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}
	
		public static void Delete(int empId)
		{
			try
			{
				// Deletes by key without loading an entity, so one call with a single KeyInfo
				// removes at most the row for that EmpId.
				EmpMemoDLO.Instance.DeleteKeys(
					new KeyInfoBase[] { new KeyInfo<Int32>(empId)},
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}

		public bool Load(int empId)
		{
			// TryLoad lets a missing row give false; LoadExists below uses base.Load for a row the
			// caller expects, and raises the notice every time.
			bool result =  TryLoad(new KeyInfo<Int32>(empId));
			if (result)
			{this.PostPropertySet("", null);}
			return result;
		}
		
		public void LoadExists(int empId)
		{
			base.Load(new KeyInfo<Int32>(empId));
			this.PostPropertySet("", null);
		}
		
		public static bool DoesExist(int empId)
		{
			bool result = false;
			try
			{
				// Returns false both for a missing row and for a database error handled outside a
				// transaction.
				result = DoesEntityExist(new KeyInfo<Int32>(empId),
					EmpMemoDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}
	
		public static void Delete(EntityFilter filter)
		{
			try
			{
				EmpMemoDLO.Instance.Delete(filter,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}
	
		public static event SavedEventHandler EmpMemoSaved
		{
			add
			{
				// Subscriptions are registered through the base helper under typeof(EmpMemo)
				// rather than in a field of this class.
				AddStaticSavedEventHandler(value, typeof(EmpMemo));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(EmpMemo));
			}
		}
	
		public static event DeletedEventHandler EmpMemoDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(EmpMemo));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(EmpMemo));
			}
		}
	}
}
