using System;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities
{
	public class StatementDownloadDetailLine : SimplyEntity		
	{
		public const int LENGTH_FITID = 255;
		public const int LENGTH_CHK_REF_NUM = 32;
		public const int LENGTH_DESC = 40;



		
		#region Public Constructors

		public StatementDownloadDetailLine()
		{
			// Set the default merge value here, change it if needed for a specific entity
			base.MergeRule = TableMergeRule.PerFieldWhereSkipAndReplaceOnConflict;
		}
		
		public StatementDownloadDetailLine(ITracksChanges parent, string parentPropertyName): base(parent, parentPropertyName)
		{
			// Set the default merge value here, change it if needed for a specific entity
			base.MergeRule = TableMergeRule.PerFieldWhereSkipAndReplaceOnConflict;
		}
		
		public StatementDownloadDetailLine(ITracksChanges parent, string parentPropertyName, StatementDownloadDetailLineDHO dho): base (parent, parentPropertyName)
		{
			// The DHO is set before the merge rule is assigned, so the entity wraps the existing
			// data row rather than a new one.
			base.SetDHO(dho);
			// Set the default merge value here, change it if needed for a specific entity
			base.MergeRule = TableMergeRule.PerFieldWhereSkipAndReplaceOnConflict;
		}

		public StatementDownloadDetailLine(int id)
		{
			// Only the key is set here; no data is read until Load is called.
			this.MyDHO.Id = id;
			// Set the default merge value here, change it if needed for a specific entity
			base.MergeRule = TableMergeRule.PerFieldWhereSkipAndReplaceOnConflict;
		}

		#endregion		

		#region Internal Properties
		
		/// <summary>
		/// DHO Specific to this class
		/// </summary>
		protected StatementDownloadDetailLineDHO MyDHO
		{
			get {return (StatementDownloadDetailLineDHO)DHO;}
		}
				
		/// <summary>
		/// This specifies the key of the table, or if a composite key then a subset of the fields that are needed for a unique key or for a partial key.
		/// </summary>
		public KeyInfo<int> Key
		{
			get {return (KeyInfo<int>)MyDHO.Key;}
		}		
		
		protected override EntityDLO DLO
		{
			get {return StatementDownloadDetailLineDLO.Instance;}
		}

		#endregion
		
		#region Public Properties
		public virtual int Id		
		{
			get 
			{
				return this.MyDHO.Id; 
			}
			set
			{
				if (this.Id != value) 
				{ 
					this.PrePropertySet("Id", this.Id, value);		

					// The post-set notification runs in finally, so it still fires when the DHO
					// assignment throws and the pre and post calls always come in pairs.
					try 
					{ 
						this.MyDHO.Id = value;
					} 
					finally 
					{ 
						this.PostPropertySet("Id", value); 
					} 
				}
			}
		}
		public virtual int SDHdrId		
		{
			get 
			{
				return this.MyDHO.SDHdrId; 
			}
			set
			{
				if (this.SDHdrId != value) 
				{ 
					this.PrePropertySet("SDHdrId", this.SDHdrId, value);		

					try 
					{ 
						this.MyDHO.SDHdrId = value;
					} 
					finally 
					{ 
						this.PostPropertySet("SDHdrId", value); 
					} 
				}
			}
		}
		public virtual DateTime? Posted		
		{
			get 
			{
				return this.MyDHO.Posted; 
			}
			set
			{
				// Nullable.Compare treats two nulls as equal and a null as less than any date, so
				// clearing a date or setting the first date both count as a change.
				if ( Nullable.Compare<DateTime>(this.Posted,value) != 0) 
				{ 
					this.PrePropertySet("Posted", this.Posted, value);		

					try 
					{ 
						this.MyDHO.Posted = value;
					} 
					finally 
					{ 
						this.PostPropertySet("Posted", value); 
					} 
				}
			}
		}
		public virtual DateTime? Posted1		
		{
			get 
			{
				return this.MyDHO.Posted1; 
			}
			set
			{
				if ( Nullable.Compare<DateTime>(this.Posted1,value) != 0) 
				{ 
					this.PrePropertySet("Posted1", this.Posted1, value);		

					try 
					{ 
						this.MyDHO.Posted1 = value;
					} 
					finally 
					{ 
						this.PostPropertySet("Posted1", value); 
					} 
				}
			}
		}
		public virtual double Amount		
		{
			get 
			{
				return this.MyDHO.Amount; 
			}
			set
			{
				// Exact double comparison, so a difference in the last bit still counts as a
				// change and fires the notifications.
				if (this.Amount != value) 
				{ 
					this.PrePropertySet("Amount", this.Amount, value);		

					try 
					{ 
						this.MyDHO.Amount = value;
					} 
					finally 
					{ 
						this.PostPropertySet("Amount", value); 
					} 
				}
			}
		}
		/// <summary>
		/// Matches LENGTH_FITID; the two limits must be changed together.
		/// </summary>
		[ValidateStringLength(MaxLength = 255)]
		public virtual string FITID		
		{
			get 
			{
				return this.MyDHO.FITID; 
			}
			set
			{
				if (this.FITID != value) 
				{ 
					this.PrePropertySet("FITID", this.FITID, value);		

					try 
					{ 
						this.MyDHO.FITID = value;
					} 
					finally 
					{ 
						this.PostPropertySet("FITID", value); 
					} 
				}
			}
		}
		public virtual short TrnType		
		{
			get 
			{
				return this.MyDHO.TrnType; 
			}
			set
			{
				if (this.TrnType != value) 
				{ 
					this.PrePropertySet("TrnType", this.TrnType, value);		

					try 
					{ 
						this.MyDHO.TrnType = value;
					} 
					finally 
					{ 
						this.PostPropertySet("TrnType", value); 
					} 
				}
			}
		}
		/// <summary>
		/// Matches LENGTH_CHK_REF_NUM.
		/// </summary>
		[ValidateStringLength(MaxLength = 32)]
		public virtual string ChkRefNum		
		{
			get 
			{
				return this.MyDHO.ChkRefNum; 
			}
			set
			{
				if (this.ChkRefNum != value) 
				{ 
					this.PrePropertySet("ChkRefNum", this.ChkRefNum, value);		

					try 
					{ 
						this.MyDHO.ChkRefNum = value;
					} 
					finally 
					{ 
						this.PostPropertySet("ChkRefNum", value); 
					} 
				}
			}
		}
		/// <summary>
		/// Matches LENGTH_DESC.
		/// </summary>
		[ValidateStringLength(MaxLength = 40)]
		public virtual string Desc		
		{
			get 
			{
				return this.MyDHO.Desc; 
			}
			set
			{
				if (this.Desc != value) 
				{ 
					this.PrePropertySet("Desc", this.Desc, value);		

					try 
					{ 
						this.MyDHO.Desc = value;
					} 
					finally 
					{ 
						this.PostPropertySet("Desc", value); 
					} 
				}
			}
		}

		#endregion

		#region Data Access Methods and Properties

		public override int LockNextPID()
		{
			return StatementDownloadDetailLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		public override int GetNextPID()
		{
			return StatementDownloadDetailLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return StatementDownloadDetailLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		
		public override SimplyEntity CreateInstance()
		{
			return new StatementDownloadDetailLine();
		}

		protected override EntityDHO CreateDHO()
		{
			return new StatementDownloadDetailLineDHO();
		}
		
		public override bool Load()
		{
			// Loads by whatever Id the DHO holds now, so the Id must be set first, for example
			// through the int constructor.
			bool loaded = this.Load(this.MyDHO.Id);
			if (loaded)
			{
				// An empty property name with a null value signals that the whole entity changed,
				// not one field, so bound views refresh every property after a load.
				this.PostPropertySet("", null);
			}
			return loaded;
		}
		
		public bool LoadWithChildren(int id)
		{
			return base.LoadWithChildren(new KeyInfo<int>(id));
		}		

		public override void RejectChanges()
		{
			base.RejectChanges();
			
		}
		
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// The Id is cleared after the base reset so the row is saved as a new record and gets
			// a fresh id instead of reusing the old one.
			this.MyDHO.Id = 0;
		}
		
		/// <summary>
		/// This merges the passed object (which is themost recent version from disk) into the current object.
		///  				 
		/// Merge, in this context, refers to a process whereby field values that have been loaded from the db (either Disk or PD) are compared with the 
		/// original values as well as the current values in the current object.  Because a competing object (or actual user) might have already updated the the db with a new value, 
		/// the refreshed object needs to compared against the db to see if changes should be applied.
		/// 
		/// For instance, if a newly refreshed (or fromDisk) object has a fieldvalue 'a' and the current value is 'a' (ie -- no user changes have already been made to this particular field) 
		/// but the original value is 'b' then this implies that a competing object has updated this field value already and the value should not be changed by this object
		/// 
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// The argument must be the same entity type; anything else, including null, throws
			// before any field is touched.
			StatementDownloadDetailLine MyWorkingBor = fromDisk as StatementDownloadDetailLine;

			if (MyWorkingBor == null)
			{
				// Should Never Happen
				throw new MergePropertyException("StatementDownloadDetailLine", "none", this, null);
			}

			bool found;	
			object reloadedFieldValue	= null;

			// A recorded original value means this field was loaded and can be compared three
			// ways; without one the current value stands in as the baseline, so a change on disk
			// is always taken and never raises a conflict.
			found = base.GetOriginalFieldValue("Id", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.Id;					
			// Nothing happens when the disk value still equals the baseline, so local edits
			// survive whenever no one else changed the field.
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.Id))
			{
				// Both sides changed the field to different values, so the merge stops here and
				// the fields after this one are not merged. If both sides reached the same value
				// the assignment below changes nothing.
				if (found && !Object.Equals(this.Id, MyWorkingBor.Id))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "Id", this.Id, MyWorkingBor.Id);
				}
				// Goes through the property setter, so the change is tracked like a user edit and
				// fires the pre and post property notifications.
				this.Id = MyWorkingBor.Id;
			}

			found = base.GetOriginalFieldValue("SDHdrId", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.SDHdrId;					
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.SDHdrId))
			{
				if (found && !Object.Equals(this.SDHdrId, MyWorkingBor.SDHdrId))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "SDHdrId", this.SDHdrId, MyWorkingBor.SDHdrId);
				}
				this.SDHdrId = MyWorkingBor.SDHdrId;
			}

			found = base.GetOriginalFieldValue("Posted", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.Posted;					
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.Posted))
			{
				if (found && !Object.Equals(this.Posted, MyWorkingBor.Posted))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "Posted", this.Posted, MyWorkingBor.Posted);
				}
				this.Posted = MyWorkingBor.Posted;
			}

			found = base.GetOriginalFieldValue("Posted1", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.Posted1;					
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.Posted1))
			{
				if (found && !Object.Equals(this.Posted1, MyWorkingBor.Posted1))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "Posted1", this.Posted1, MyWorkingBor.Posted1);
				}
				this.Posted1 = MyWorkingBor.Posted1;
			}

			found = base.GetOriginalFieldValue("Amount", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.Amount;					
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.Amount))
			{
				if (found && !Object.Equals(this.Amount, MyWorkingBor.Amount))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "Amount", this.Amount, MyWorkingBor.Amount);
				}
				this.Amount = MyWorkingBor.Amount;
			}

			found = base.GetOriginalFieldValue("FITID", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.FITID;					
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.FITID))
			{
				if (found && !Object.Equals(this.FITID, MyWorkingBor.FITID))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "FITID", this.FITID, MyWorkingBor.FITID);
				}
				this.FITID = MyWorkingBor.FITID;
			}

			found = base.GetOriginalFieldValue("TrnType", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.TrnType;					
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.TrnType))
			{
				if (found && !Object.Equals(this.TrnType, MyWorkingBor.TrnType))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "TrnType", this.TrnType, MyWorkingBor.TrnType);
				}
				this.TrnType = MyWorkingBor.TrnType;
			}

			found = base.GetOriginalFieldValue("ChkRefNum", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.ChkRefNum;					
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.ChkRefNum))
			{
				if (found && !Object.Equals(this.ChkRefNum, MyWorkingBor.ChkRefNum))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "ChkRefNum", this.ChkRefNum, MyWorkingBor.ChkRefNum);
				}
				this.ChkRefNum = MyWorkingBor.ChkRefNum;
			}

			found = base.GetOriginalFieldValue("Desc", out reloadedFieldValue);
			if (!found) reloadedFieldValue = this.Desc;					
			if (!Object.Equals(reloadedFieldValue, MyWorkingBor.Desc))
			{
				if (found && !Object.Equals(this.Desc, MyWorkingBor.Desc))
				{
					throw new MergePropertyException("StatementDownloadDetailLine", "Desc", this.Desc, MyWorkingBor.Desc);
				}
				this.Desc = MyWorkingBor.Desc;
			}


			// Runs only after every field merged without a conflict, so special merging always
			// sees the fully merged field values.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);			
		}
		
		protected override Entity NewBasedOnCurrent() 
		{		
			StatementDownloadDetailLine newEntity = new StatementDownloadDetailLine();
	
			// Reload from Database but NOT the lookup tables ...
			newEntity.LoadByKey(this.DHO.Key);
			
			return newEntity;
		}
				
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		public static int DeleteAll()
		{
			int result = 0;
			try 
			{
				result = StatementDownloadDetailLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);			
			}
			catch(DatabaseException dbe)
			{
				// Inside a transaction the error is rethrown so the caller can roll back; outside
				// one it goes to the shared handler and the default result of 0 is returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
			}
			return result;
		}
		
		public static long CountAll()
		{
			long result = 0;
			try 
			{
				result = StatementDownloadDetailLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				// As in DeleteAll, outside a transaction a database error is handled and 0 is
				// returned, so a failed count looks the same as an empty table.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
			}
			return result;
		}
		
		public static bool DoesAnyExist()
		{
			bool result = false;
			try 
			{
				result = StatementDownloadDetailLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);			
			}
			catch(DatabaseException dbe)
			{
				// Outside a transaction a failed check reports false, the same as when no rows
				// exist.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
			}
			return result;
		}

		public static void Delete(int id)
		{	
			try
			{
				 StatementDownloadDetailLineDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
			}
		}

		public bool Load(int id)
		{
			// TryLoad reports a missing row as false instead of throwing; the change notification
			// is raised only when a row was actually loaded.
			bool success = this.TryLoad(new KeyInfo<int>(id));
			if (success)
			{
				this.PostPropertySet("", null);
			}
			return success;
		}

		/// <summary>
		/// Unlike Load(int), this uses the base Load with no try step, so the row is expected to
		/// exist and the notification is always raised.
		/// </summary>
		public void LoadExists(int id)
		{
			base.Load(new KeyInfo<int>(id));
			this.PostPropertySet("", null);
		}

		public static bool DoesExist(int id)
		{				
			bool exists = false;
			try
			{
				exists = Entity.DoesEntityExist(new KeyInfo<int>(id), StatementDownloadDetailLineDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					// Outside a transaction a database error reports the row as missing.
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
			}
			return exists;
		}

		public static void Delete(EntityFilter filter)
		{	
			try
			{
				StatementDownloadDetailLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbe);
			}
		}

		#endregion

		
		#region Event Handling

		/// <summary>
		/// This is the static saved event which is fired when the table is saved to the db through the ORM layer.  
		/// </summary>
		public static event SavedEventHandler StatementDownloadDetailLineSaved
		{
			add
			{
				AddStaticSavedEventHandler(value, typeof(StatementDownloadDetailLine));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(StatementDownloadDetailLine));
			}
		} 

		/// <summary>
		/// This is the static saved event which is fired when the table is removed from the db through the ORM layer.  
		/// </summary>
		public static event DeletedEventHandler StatementDownloadDetailLineDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(StatementDownloadDetailLine));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(StatementDownloadDetailLine));
			}
		} 

		#endregion Event Handling
	}
}
