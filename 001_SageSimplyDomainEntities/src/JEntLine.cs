using System;

using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using global::Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Common properties and methods for Journal Entry Lines
	/// </summary>
	public abstract class JEntLine : SimplyEntity
	{
		#region Constructors

		public JEntLine()
		{
			// Every constructor sets the default merge rule, whichever overload is used.
			MergeRule = TableMergeRule.Default;
		}

		public JEntLine(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Default;
		}

		public JEntLine(ITracksChanges parent, string parentPropertyName, JEntLineDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is attached before the merge rule is set.
			SetDHO(dho);
			MergeRule = TableMergeRule.Default;
		}

		#endregion

		#region Protected Properties

		/// <summary>
		/// Exposes the DataObject as its proper type
		/// </summary>
		protected JEntLineDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (JEntLineDHO)this.DHO;
			}
		}
		#endregion

		#region Primary Keys

		#endregion

		#region Properties

		#region HomeAmount

		/// <summary>
		/// Gets or sets the HomeAmount.
		/// </summary>
		/// <value>
		/// A <see cref="Money"/> representing the HomeAmount.
		/// </value>
		public virtual Money HomeAmount
		{
			get
			{
				return new Money(MyDHO.HomeAmount);
			}

			set
			{
				// Setting an equal amount is a no-op, so no change is tracked and no notifications
				// are raised.
				if (this.HomeAmount != value)
				{
					PrePropertySet("HomeAmount", this.HomeAmount, value.Amount);
					// PostPropertySet runs in finally, so the Pre/Post pairing holds even when the
					// DHO write throws.
					try
					{
						MyDHO.HomeAmount = value.Amount;
					}
					finally
					{
						PostPropertySet("HomeAmount", value.Amount);
					}
				}
			}
		}

		#endregion

		#region ForeignAmount

		/// <summary>
		/// Gets or sets the ForeignAmount.
		/// </summary>
		/// <value>
		/// A <see cref="Money"/> representing the ForeignAmount.
		/// </value>
		public abstract Money ForeignAmount { get; set; }

		#endregion

		/// <summary>
		/// Return true if this record should be treated in the home currency or false
		/// if this record should be treated in the foreign currency.
		/// </summary>
		public abstract bool IsHome
		{
			get;
		}

		#endregion

		#region Methods

		#region RejectChanges

		/// <summary>
		/// Called to inform this object that the caller wishes to
		/// reject the changes made
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		#endregion

		#region Creators
		#endregion
		#region DataSource Transitions

		private void DetachFromWrappers()
		{
		}

		protected override void AttachToDataSource(EntityDHO dho)
		{
			DetachFromWrappers();
			base.AttachToDataSource(dho);
		}
		protected override void DetachFromDataSource()
		{
			DetachFromWrappers();
			base.DetachFromDataSource();
		}
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
		}

		#endregion
		#region Merging, Copying, Cloning and Comparing

		/// <summary>
		/// Merges the values in the specified version, assuming it represents the version of
		/// this object found in the data source. If anything is different, both contain changes
		/// </summary>
		/// <param name="fromDisk">The Disk Version</param>
		/// <param name="throwIfMergeRequired">True if this method should throw an exception when
		/// merging is necessary</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Only other JEntLine instances can be merged; anything else, including null, throws.
			JEntLine disk = fromDisk as JEntLine;
			if (disk == null)
			{
				throw new MergePropertyException(this.GetType().Name, "none", this, null);
			}

			//HomeAmount
			Object origValue;
			bool bHasOrig = this.GetOriginalFieldValue("HomeAmount", out origValue);
			// With no original value recorded, the current value is taken as the original, so a
			// differing disk value is simply accepted.
			if (!bHasOrig) { origValue = this.HomeAmount; }
			if (!object.Equals(origValue, disk.HomeAmount))
			{
				// A conflict is raised only when this side changed the value and the disk holds
				// yet another value.
				if (bHasOrig && !object.Equals(this.HomeAmount, disk.HomeAmount))
				{
					throw new MergePropertyException(this.GetType().Name, "HomeAmount",
						HomeAmount, disk.HomeAmount);
				}
				HomeAmount = disk.HomeAmount;
			}

			// Gives derived classes a hook to merge their own fields, such as ForeignAmount.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		#endregion

		/// <summary>
		/// Get the amount that this object represents, whether home or foreign
		/// </summary>
		/// <returns>The amount from this record as a Money object</returns>
		/// <remarks>Since this is a Get method, it must not have any side effects</remarks>
		public Money GetAmount()
		{
			// IsHome decides which amount counts; the other amount is ignored here.
			if (this.IsHome)
			{
				return this.HomeAmount;
			}
			else
			{
				return this.ForeignAmount;
			}
		}

		/// <summary>
		/// Reverse the signs on the amounts to "make this record wrong" for a voiding transaction
		/// </summary>
		/// <remarks>Since this is a Set method, it has side effects, which is appropriate for it's action</remarks>
		public void ReverseAmount()
		{
			// Both amounts are negated whatever IsHome says, so a home-currency line also has its
			// foreign amount flipped; for example 100 becomes -100.
			HomeAmount *= -1.0;
			ForeignAmount *= -1.0;
		}
		#endregion
	}
}
