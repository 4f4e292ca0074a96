/*
 * Abstract LedgerUDF entity holding five boolean flags, PopInfo1 to PopInfo5, kept in a
 * NonAcctUDFDHO data holder reached through MyDHO. Each setter ignores unchanged values and wraps
 * the holder write in PrePropertySet and PostPropertySet. Merge reconciles the flags with a copy
 * read from disk, one flag at a time. It takes disk changes, keeps local edits that disk left
 * alone, and throws MergePropertyException on a conflicting edit. GetPopInfoByNdx and
 * SetPopInfoByNdx address the same five flags by a zero-based index and go through the same
 * properties, so indexed access is tracked like named access.
 */
using System;
using System.Data.Common;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	public abstract class NonAcctUDF : LedgerUDF
	{
		#region Constructors

		public NonAcctUDF()
			: base()
		{
            // Every constructor sets TableMergeRule.None after base construction.
            MergeRule = TableMergeRule.None;
		}
		
		public NonAcctUDF(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
            MergeRule = TableMergeRule.None;
		}
		
		public NonAcctUDF(ITracksChanges parent, string parentPropertyName, NonAcctUDFDHO dho) 
			: base(parent, parentPropertyName)
		{
			// The supplied holder is attached first, so MyDHO casts it on every later property
			// access.
			this.SetDHO(dho);
            MergeRule = TableMergeRule.None;
		}
		
		#endregion // Constructors
		
		#region Related Tables
		
		
		
		#endregion // Related Tables
		
		#region Internal Properties
		
        /// <summary>
        /// Casts the base DHO to NonAcctUDFDHO. A holder of another type makes the first flag
        /// access throw InvalidCastException.
        /// </summary>
        protected NonAcctUDFDHO MyDHO
		{
			get
			{
				return (NonAcctUDFDHO)DHO;
			}
		}
		#endregion // Internal Properties
		
		#region Methods
		
		#endregion // Methods
		
		#region Publicly Accessible Properties
		
		public virtual bool PopInfo1
		{
			get
			{
				return MyDHO.PopInfo1;
			}
			set
			{
				// Writing the value a flag already has is skipped entirely, so no change is
				// recorded and no notification fires.
				if(PopInfo1 != value)
				{
					PrePropertySet("PopInfo1", PopInfo1, value);
					try
					{
						MyDHO.PopInfo1 = value;
					}
					finally
					{
						// This call is in finally, so the PrePropertySet/PostPropertySet pair
						// completes even if the holder write throws.
						PostPropertySet("PopInfo1", value);
					}
				}
			}
		}
		
		public virtual bool PopInfo2
		{
			get
			{
				return MyDHO.PopInfo2;
			}
			set
			{
				if(PopInfo2 != value)
				{
					PrePropertySet("PopInfo2", PopInfo2, value);
					try
					{
						MyDHO.PopInfo2 = value;
					}
					finally
					{
						PostPropertySet("PopInfo2", value);
					}
				}
			}
		}
		
		public virtual bool PopInfo3
		{
			get
			{
				return MyDHO.PopInfo3;
			}
			set
			{
				if(PopInfo3 != value)
				{
					PrePropertySet("PopInfo3", PopInfo3, value);
					try
					{
						MyDHO.PopInfo3 = value;
					}
					finally
					{
						PostPropertySet("PopInfo3", value);
					}
				}
			}
		}
		
		public virtual bool PopInfo4
		{
			get
			{
				return MyDHO.PopInfo4;
			}
			set
			{
				if(PopInfo4 != value)
				{
					PrePropertySet("PopInfo4", PopInfo4, value);
					try
					{
						MyDHO.PopInfo4 = value;
					}
					finally
					{
						PostPropertySet("PopInfo4", value);
					}
				}
			}
		}
		
		public virtual bool PopInfo5
		{
			get
			{
				return MyDHO.PopInfo5;
			}
			set
			{
				if(PopInfo5 != value)
				{
					PrePropertySet("PopInfo5", PopInfo5, value);
					try
					{
						MyDHO.PopInfo5 = value;
					}
					finally
					{
						PostPropertySet("PopInfo5", value);
					}
				}
			}
		}
		#endregion // Publicly Accessible Properties
		
		#region Public Methods
		
		
		#region Reverting

		public override void RejectChanges()
		{
			// Adds nothing to the base behaviour.
			base.RejectChanges();
		}

		#endregion // Reverting
		
		#region ResetAsAdded
		
		protected override void ResetAsAddedInternal()
		{
			// Adds nothing to the base behaviour; the flags keep their values.
			base.ResetAsAddedInternal();
		}

		#endregion // ResetAsAdded
		
		#region Merging

        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // fromDisk must be a NonAcctUDF. Null or another type throws MergePropertyException
            // with property "none" before any flag is merged.
            NonAcctUDF fromDiskNonAcctUDF = fromDisk as NonAcctUDF;

            if (fromDiskNonAcctUDF == null)
            {
                throw new MergePropertyException("NonAcctUDF", "none", this, null);
            }

			// PopInfo1
			bool propHasChanged = false;
			object originalToCompare = null;
			// A true result means the flag was edited locally, and originalToCompare then holds
			// its original value as the baseline. Otherwise the current value serves as the
			// baseline.
			propHasChanged = GetOriginalFieldValue("PopInfo1", ref originalToCompare);
			
			if(!propHasChanged)
			{
				originalToCompare = this.PopInfo1;
			}
			
			// Trace: PopInfo1 loaded false, left untouched locally, true on disk. The baseline
			// false differs from disk and there is no local edit, so the flag becomes true.
			if(!object.Equals(originalToCompare, fromDiskNonAcctUDF.PopInfo1))
			{
				// Throws only for a real conflict. For example, PopInfo2 loaded true, set to false
				// locally, and still... is impossible for booleans, because a changed flag
				// differing from disk means disk equals the original. So with two-valued flags
				// this branch fires only if the original recorded value differs from both sides.
				if(propHasChanged && !object.Equals(this.PopInfo1, fromDiskNonAcctUDF.PopInfo1))
				{
					throw new MergePropertyException("NonAcctUDF", "PopInfo1", this.PopInfo1, fromDiskNonAcctUDF.PopInfo1);
				}

				// Goes through the setter, so taking the disk value is recorded as a change.
				this.PopInfo1 = fromDiskNonAcctUDF.PopInfo1;
			}

			// PopInfo2
			propHasChanged = false;
			originalToCompare = null;
			propHasChanged = GetOriginalFieldValue("PopInfo2", ref originalToCompare);
			
			if(!propHasChanged)
			{
				originalToCompare = this.PopInfo2;
			}
			
			if(!object.Equals(originalToCompare, fromDiskNonAcctUDF.PopInfo2))
			{
				if(propHasChanged && !object.Equals(this.PopInfo2, fromDiskNonAcctUDF.PopInfo2))
				{
					throw new MergePropertyException("NonAcctUDF", "PopInfo2", this.PopInfo2, fromDiskNonAcctUDF.PopInfo2);
				}

				this.PopInfo2 = fromDiskNonAcctUDF.PopInfo2;
			}

			// PopInfo3
			propHasChanged = false;
			originalToCompare = null;
			propHasChanged = GetOriginalFieldValue("PopInfo3", ref originalToCompare);
			
			if(!propHasChanged)
			{
				originalToCompare = this.PopInfo3;
			}
			
			if(!object.Equals(originalToCompare, fromDiskNonAcctUDF.PopInfo3))
			{
				if(propHasChanged && !object.Equals(this.PopInfo3, fromDiskNonAcctUDF.PopInfo3))
				{
					throw new MergePropertyException("NonAcctUDF", "PopInfo3", this.PopInfo3, fromDiskNonAcctUDF.PopInfo3);
				}

				this.PopInfo3 = fromDiskNonAcctUDF.PopInfo3;
			}

			// PopInfo4
			propHasChanged = false;
			originalToCompare = null;
			propHasChanged = GetOriginalFieldValue("PopInfo4", ref originalToCompare);
			
			if(!propHasChanged)
			{
				originalToCompare = this.PopInfo4;
			}
			
			if(!object.Equals(originalToCompare, fromDiskNonAcctUDF.PopInfo4))
			{
				if(propHasChanged && !object.Equals(this.PopInfo4, fromDiskNonAcctUDF.PopInfo4))
				{
					throw new MergePropertyException("NonAcctUDF", "PopInfo4", this.PopInfo4, fromDiskNonAcctUDF.PopInfo4);
				}

				this.PopInfo4 = fromDiskNonAcctUDF.PopInfo4;
			}

			// PopInfo5
			propHasChanged = false;
			originalToCompare = null;
			propHasChanged = GetOriginalFieldValue("PopInfo5", ref originalToCompare);
			
			if(!propHasChanged)
			{
				originalToCompare = this.PopInfo5;
			}
			
			if(!object.Equals(originalToCompare, fromDiskNonAcctUDF.PopInfo5))
			{
				if(propHasChanged && !object.Equals(this.PopInfo5, fromDiskNonAcctUDF.PopInfo5))
				{
					throw new MergePropertyException("NonAcctUDF", "PopInfo5", this.PopInfo5, fromDiskNonAcctUDF.PopInfo5);
				}

				this.PopInfo5 = fromDiskNonAcctUDF.PopInfo5;
			}

			// Runs after all five flags are merged. throwIfMergeRequired reaches only this call.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

        #endregion //Merging

        /// <summary>
        /// Retrieve from the PopInfo property by 0 based index.
        /// </summary>
        /// <param name="index">The Index of the PopInfo fields (0-4)</param>
        /// <returns>The contents of the referenced PopInfo field</returns>
        public bool GetPopInfoByNdx(int index)
        {
            // Index 0 maps to PopInfo1 and index 4 to PopInfo5. For example, GetPopInfoByNdx(2)
            // returns PopInfo3.
            switch (index)
            {
                case 0:
                    return PopInfo1;
                case 1:
                    return PopInfo2;
                case 2:
                    return PopInfo3;
                case 3:
                    return PopInfo4;
                case 4:
                    return PopInfo5;
                default:
                    // Any index outside 0 to 4, such as -1 or 5, throws
                    // ArgumentOutOfRangeException with no parameter name or message.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Set the value of a PopInfo field based on an index (0-4).
        /// </summary>
        /// <param name="index">The index of the field (0-4)</param>
        /// <param name="popInfo">The contents of the field</param>
        public void SetPopInfoByNdx(int index, bool popInfo)
        {
            // Uses the same index mapping as GetPopInfoByNdx and assigns through the property
            // setters. Setting a flag to its current value changes nothing and raises no
            // notification.
            switch (index)
            {
                case 0:
                    PopInfo1 = popInfo;
                    break;
                case 1:
                    PopInfo2 = popInfo;
                    break;
                case 2:
                    PopInfo3 = popInfo;
                    break;
                case 3:
                    PopInfo4 = popInfo;
                    break;
                case 4:
                    PopInfo5 = popInfo;
                    break;
                default:
                    // An out-of-range index throws before any flag is touched.
                    throw new ArgumentOutOfRangeException();
            }
        }

		#endregion // Public Methods
	}
}
