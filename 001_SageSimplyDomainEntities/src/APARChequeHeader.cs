/*
 * Wraps an APARChequeHeaderDHO to add one change-tracked flag, IsInvAdjusted, on top of
 * ChequeHeader. It also reconciles that flag with a copy of the same entity read from disk. The
 * property reads and writes straight through MyDHO, so the DHO must be set before it is used.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	public abstract class APARChequeHeader : ChequeHeader
	{
		// Constructor (for Adds)
		public APARChequeHeader() : base()
		{
			MergeRule = TableMergeRule.Abort;
		}
		
		// Constructor (for Adds or Retrievals)
		public APARChequeHeader(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Abort;
		}

		// Constructor (for Retrievals)
		public APARChequeHeader(ITracksChanges parent, string parentPropertyName, APARChequeHeaderDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.Abort;
		}
		
		// Internal accessor for the DHO, cast to the actual class instead of EntityDHO
		protected Sage.Simply.DataAccess.APARChequeHeaderDHO MyDHO{get{return (Sage.Simply.DataAccess.APARChequeHeaderDHO)DHO;}}

		#region Properties

		public virtual bool IsInvAdjusted
		{
			get {return MyDHO.IsInvAdjusted;}
			// The setter does nothing when the value is unchanged, so no notifications fire.
			// PostPropertySet sits in finally, so it runs even if the DHO assignment throws.
			set {if (IsInvAdjusted != value)
				{
					PrePropertySet("IsInvAdjusted", IsInvAdjusted, value);
					try {MyDHO.IsInvAdjusted = value;}
					finally {PostPropertySet("IsInvAdjusted", value);}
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
			APARChequeHeader fromDiskEntity = fromDisk as APARChequeHeader;
			// Any other type, or null, aborts the merge before a field is read.
			if (fromDiskEntity == null)
				throw new MergePropertyException("APARChequeHeader", "none", this, null);
			
			loadedFromDb = GetOriginalFieldValue("IsInvAdjusted", out originalValue);
			if (!loadedFromDb)
				originalValue = IsInvAdjusted;
			
			// Example: original false and disk true; if current is still false the merge throws,
			// and if current is already true it is kept. With no original value the current value
			// is the baseline, so a differing disk value is copied in.
			if (!Object.Equals(originalValue, fromDiskEntity.IsInvAdjusted))
			{
				if (loadedFromDb && !Object.Equals(IsInvAdjusted, fromDiskEntity.IsInvAdjusted))
					throw new MergePropertyException("APARChequeHeader", "IsInvAdjusted", IsInvAdjusted, fromDiskEntity.IsInvAdjusted);
				else IsInvAdjusted = fromDiskEntity.IsInvAdjusted;
			}
			
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		#endregion
	}
}
