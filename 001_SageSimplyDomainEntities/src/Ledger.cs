/*
 * Base for ledger records that keeps ID, Inactive and Name in a LedgerDHO behind change-tracked
 * properties. Each subclass supplies a list manager through ListRecManager. After an edit,
 * UpdateLedgerAndList saves the record and, in shared mode, refreshes status when the manager sees
 * a difference from the old copy. It then rewrites the manager's list entry found by this record's
 * ID. Merge reconciles the three fields against a copy read from disk before handing over to the
 * special merging hook.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Custom;

namespace Sage.Simply.Domain.Entities
{
	public abstract class Ledger : SimplyEntity
	{
		#region Virtual Abstract Methods

		protected abstract ListRecMgr ListRecManager
		{
			get;
		}

		public bool IsNewRecord()
		{
			// Zero or any negative ID counts as a new record.
			return ID <= 0;
		}

		public virtual void UpdateLedgerAndList(Ledger oldRec)
		{
			UpdateLedgerAndStatus(oldRec);
			// The entry is found by this record's current ID through GetListRecIndex, which by
			// default is the manager's linear search and yields -1 when the ID is absent.
			ListRecManager.UpdateLstRec(this, GetListRecIndex());			
		}

		public void UpdateLedgerAndStatus(Ledger other)
		{
			// Save runs before the status check, so status is only refreshed once the record has
			// been written.
			Save();
			UpdateLedgerStatus(other);
		}

		public void UpdateLedgerStatus(Ledger other)
		{
			// Outside shared mode status is never updated here. In shared mode the manager builds
			// a list record from each ledger and asks whether status needs updating.
			if (SimplySystem.Instance.SharedMode && ListRecManager.NeedUpdateStatus(this, other))
			{
				UpdateStatus();
			}
		}

		public void PlayLedgerErrorMessage(SimplyMessageId messageId, string message, string record)
		{
			// Uses help ID 0 when the caller has none.
			PlayLedgerErrorMessage(messageId, message, record, 0);
		}

		public void PlayLedgerErrorMessage(SimplyMessageId messageId, string message, string record, int helpID)
		{
			// message is a format string: {0} receives EntityName and {1} the record text, e.g.
			// "{0} {1} is locked" with record "A100" puts the entity name before A100.
			string error = String.Format(message, EntityName, record);

			SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(messageId, error, helpID));
		}

		protected virtual int GetListRecIndex()
		{
			return ListRecManager.GetNdxById(ID);
		}


		#endregion
		
		// Constructor (for Adds)
		public Ledger() : base()
		{
			MergeRule = TableMergeRule.Abort;
		}

		// Constructor (for Adds or Retrievals)
		public Ledger(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Abort;
		}

		// Constructor (for Retrievals)
		public Ledger(ITracksChanges parent, string parentPropertyName, LedgerDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.Abort;
		}
		
		// Internal accessor for the DHO, cast to the actual class instead of EntityDHO
		protected Sage.Simply.DataAccess.LedgerDHO MyDHO{get{return (Sage.Simply.DataAccess.LedgerDHO)DHO;}}

		#region Properties

		public virtual int ID
		{
			get {return MyDHO.ID;}
			// Changing ID changes which list entry GetListRecIndex later finds.
			set {if (ID != value)
				{
					PrePropertySet("ID", ID, value);
					try {MyDHO.ID = value;}
					finally {PostPropertySet("ID", value);}
				}
			}
		}

		public virtual bool Inactive
		{
			get {return MyDHO.Inactive;}
			set {if (Inactive != value)
				{
					PrePropertySet("Inactive", Inactive, value);
					try {MyDHO.Inactive = value;}
					finally {PostPropertySet("Inactive", value);}
				}
			}
		}

		public virtual string Name
		{
			get {return MyDHO.Name;}
			set {if (Name != value)
				{
					PrePropertySet("Name", Name, value);
					try {MyDHO.Name = value;}
					finally {PostPropertySet("Name", value);}
				}
			}
		}

		#endregion

		#region Methods

		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
		}

		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			bool loadedFromDb;
			object originalValue;
			Ledger fromDiskEntity = fromDisk as Ledger;
			if (fromDiskEntity == null)
				throw new MergePropertyException("Ledger", "none", this, null);
			
			// Fields merge in the order ID, Inactive, Name. A conflict throws at once and leaves
			// any earlier field already taken from disk.
			loadedFromDb = GetOriginalFieldValue("ID", out originalValue);
			if (!loadedFromDb)
				originalValue = ID;
			
			if (!Object.Equals(originalValue, fromDiskEntity.ID))
			{
				// A field with an original value throws whenever its current value differs from
				// disk: with original 5 and disk 7, current 5 throws and current 7 passes. A field
				// with no original value simply copies the disk value.
				if (loadedFromDb && !Object.Equals(ID, fromDiskEntity.ID))
					throw new MergePropertyException("Ledger", "ID", ID, fromDiskEntity.ID);
				else ID = fromDiskEntity.ID;
			}
			
			loadedFromDb = GetOriginalFieldValue("Inactive", out originalValue);
			if (!loadedFromDb)
				originalValue = Inactive;
			
			if (!Object.Equals(originalValue, fromDiskEntity.Inactive))
			{
				if (loadedFromDb && !Object.Equals(Inactive, fromDiskEntity.Inactive))
					throw new MergePropertyException("Ledger", "Inactive", Inactive, fromDiskEntity.Inactive);
				else Inactive = fromDiskEntity.Inactive;
			}
			
			loadedFromDb = GetOriginalFieldValue("Name", out originalValue);
			if (!loadedFromDb)
				originalValue = Name;
			
			if (!Object.Equals(originalValue, fromDiskEntity.Name))
			{
				if (loadedFromDb && !Object.Equals(Name, fromDiskEntity.Name))
					throw new MergePropertyException("Ledger", "Name", Name, fromDiskEntity.Name);
				else Name = fromDiskEntity.Name;
			}
			
			// Reached only when all three fields merge without a conflict.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		#endregion
	}
}
