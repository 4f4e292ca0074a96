/*
 * Holds the fields shared by journal entry account lines, with every value stored in a
 * JEntAcctLineDHO. Each setter returns early on an equal value and wraps the DHO write between
 * PrePropertySet and PostPropertySet. Merge reconciles this line with a copy read from disk one
 * field at a time. For each field it either takes the disk value or throws a
 * MergePropertyException when both sides changed. Currency rules come from the JournalEntry two
 * levels up the parent chain. Subclasses supply the project-line list and the factory that
 * AddNewProjectLine uses.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    public abstract class JEntAcctLine : JEntLine
	{
        #region Constructors

        public JEntAcctLine()
		{
			MergeRule = TableMergeRule.Normal;
		}

		public JEntAcctLine(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Normal;
		}

		public JEntAcctLine(ITracksChanges parent, string parentPropertyName, JEntAcctLineDHO dho)
			: base(parent, parentPropertyName)
		{
			// The given DHO is attached here; the other two constructors leave the DHO to the base
			// class.
			SetDHO(dho);
			MergeRule = TableMergeRule.Normal;
		}
		#endregion

		#region Private / Protected

		/// <summary>
		/// Casts the base DHO on every access; a DHO of another type throws InvalidCastException.
		/// </summary>
		protected JEntAcctLineDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (JEntAcctLineDHO)DHO; }
		}

	    /// <summary>
	    /// Subclasses return the list that AddNewProjectLine appends to, and CreateJEntProjLine
	    /// supplies the matching project line type.
	    /// </summary>
	    public abstract Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList ProjectLines { get; }

	    protected abstract JEntProjLine CreateJEntProjLine();

		#endregion

		#region Public
		
		public virtual int JEntId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.JEntId; }
			set
			{
				// An equal value returns early, so neither PrePropertySet nor PostPropertySet
				// runs.
				if (JEntId != value)
				{
					PrePropertySet("JEntId", JEntId, value);
					// The finally block makes PostPropertySet run even when the DHO write throws,
					// keeping each Pre/Post pair matched; the other setters follow the same
					// pattern.
					try
					{
						MyDHO.JEntId = value;
					}
					finally
					{
						PostPropertySet("JEntId", value);
					}
				}
			}
		}

		public virtual short LineNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.LineNum; }
			set
			{
				if (LineNum != value)
				{
					PrePropertySet("LineNum", LineNum, value);
					try
					{
						MyDHO.LineNum = value;
					}
					finally
					{
						PostPropertySet("LineNum", value);
					}
				}
			}
		}

		public virtual string Comment
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Comment; }
			set
			{
				if (Comment != value)
				{
					PrePropertySet("Comment", Comment, value);
					try
					{
						MyDHO.Comment = value;
					}
					finally
					{
						PostPropertySet("Comment", value);
					}
				}
			}
		}
		
		public virtual int CompId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.CompId; }
			set
			{
				if (CompId != value)
				{
					PrePropertySet("CompId", CompId, value);
					try
					{
						MyDHO.CompId = value;
					}
					finally
					{
						PostPropertySet("CompId", value);
					}
				}
			}
		}

        public override void RejectChanges()
        {
			base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
			base.ResetAsAddedInternal();
		}

		#endregion	//Public

        /// <summary>
        /// For each field the baseline is the saved original value if one exists, else the current
        /// value. Example: original 5, current 7, disk 9 means both sides changed, and the method
        /// throws. Original 5, current 7, disk 5 keeps 7. No original, current 7, disk 9 takes 9.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			JEntAcctLine fromDiskCasted = fromDisk as JEntAcctLine;
			// A null or non-JEntAcctLine argument fails here, reported with the property name
			// "none".
			if (fromDiskCasted == null)
			{
				throw new MergePropertyException(this.GetType().Name, "none", this, null);
			}

			bool valHasBeenSaved;
			object valToCheckAgainst;

			valHasBeenSaved = this.GetOriginalFieldValue("JEntId", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = JEntId;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.JEntId))
			{
				if (valHasBeenSaved && ! object.Equals(JEntId, fromDiskCasted.JEntId))
				{
					throw new MergePropertyException(this.GetType().Name, "JEntId", JEntId, fromDiskCasted.JEntId);
				}
				else
				{
					// Reached when the local value still matches its baseline or already equals
					// the disk value; the assignment goes through the tracked setter.
					JEntId = fromDiskCasted.JEntId;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("LineNum", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = LineNum;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.LineNum))
			{
				if (valHasBeenSaved && ! object.Equals(LineNum, fromDiskCasted.LineNum))
				{
					throw new MergePropertyException(this.GetType().Name, "LineNum", LineNum, fromDiskCasted.LineNum);
				}
				else
				{
					LineNum = fromDiskCasted.LineNum;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("Comment", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = Comment;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.Comment))
			{
				if (valHasBeenSaved && ! object.Equals(Comment, fromDiskCasted.Comment))
				{
					throw new MergePropertyException(this.GetType().Name, "Comment", Comment, fromDiskCasted.Comment);
				}
				else
				{
					Comment = fromDiskCasted.Comment;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("CompId", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = CompId;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.CompId))
			{
				if (valHasBeenSaved && ! object.Equals(CompId, fromDiskCasted.CompId))
				{
					throw new MergePropertyException(this.GetType().Name, "CompId", CompId, fromDiskCasted.CompId);
				}
				else
				{
					CompId = fromDiskCasted.CompId;
				}
			}
			
			// Runs only after all four fields are reconciled, so an exception above skips it.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

        public IAcctNum AccountNumber
        {
            get
            {
                // Builds a new account number object on every read from the stored account and
                // department IDs.
                return VersionFactoryDomainData.Instance.CreateAccountNum(MyDHO.AcctId, MyDHO.AcctDptId);
            }

            set
            {
                // Writes the DHO directly, without the PrePropertySet/PostPropertySet pair the
                // other setters use; a null value throws NullReferenceException here.
                MyDHO.AcctId = value.AcctNumAsID;
                MyDHO.AcctDptId = AcctNum.GetDepartmentID(value);
            }
        }

        public override Money ForeignAmount
        {
            get
            {
                // The currency comes from JourEntry, so if the line has no JournalEntry
                // grandparent this getter throws NullReferenceException.
                return new Money(MyDHO.ForeignAmount, JourEntry.Currency);
            }

            set
            {
                // Only the amount is stored; the currency of the assigned Money is dropped.
                MyDHO.ForeignAmount = value.Amount;
            }
        }

        public JournalEntry JourEntry
        {
            get
            {
                // Returns the object two steps up the parent chain, or null if either step is
                // missing; the cast throws InvalidCastException if that object is not a
                // JournalEntry.
                if (Parent != null && Parent.Parent != null)
                {
                    return (JournalEntry)Parent.Parent;
                }

                return null;
            }
        }

        public override bool IsHome
        {
            get
            {
                // Like ForeignAmount, this needs a non-null JourEntry.
                return JourEntry.Currency.IsHome;
            }
        }

        public JEntProjLine AddNewProjectLine()
        {
            // The subclass factory decides the concrete project line type, and the new line is
            // added to ProjectLines before the caller receives it.
            JEntProjLine newProjLine = CreateJEntProjLine();
            ProjectLines.Add(newProjLine);
            return newProjLine;
        }
    }
}
