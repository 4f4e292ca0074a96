using System;
using System.Diagnostics;
using System.Reflection;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// The base of all ListRec's 
	/// </summary>
	[DebuggerDisplay("ID:{ID}")]
	public abstract class ListRec : TransientEntity, IListItem
	{
		#region Standard Fields

		[StatusField(false)]
		public abstract int ID
		{
			get;
			set;
		}

		[StatusField(false)]
		public abstract String Name
		{
			get;
			set;
		}

		[StatusField(true)]
		public abstract Boolean Inactive
		{
			get;
			set;
		}

		#endregion Standard Fields

		#region Framework implementation

		public abstract void SetFromLedgRec(object ledgerRec);

		///<summary>
		/// default constructor
		///</summary>
		public ListRec()
		{
		}

		///<summary>
		/// constructor w seed dho
		///</summary>
		public ListRec(TransientDHO dho) : base(dho)
		{
		}

		#endregion Framework implementation

		#region Properties
		
		[StatusField(false)]
		public virtual String DisplayString
		{
			get
			{
				return Name;
			}
		}
		
		#endregion Properties

		#region Utilities

		/// <summary>
		/// Compares every public property of the other record's runtime type. It returns true on
		/// the first difference among fields marked for status checking.
		/// </summary>
		public Boolean NeedUpdateStatus(ListRec other)
		{
            Type ChildType = other.GetType();
            // Get all the public properties of the specified Type
            foreach (PropertyInfo prop in ChildType.GetProperties())
            {
                // Do not look at the base properties (MyTransientDHOxxx)
                if ((prop.Name != "MyTransientDHO") && (prop.Name != "TransientDHO"))
                {
                    // Properties without a StatusField attribute are checked by default.
                    Boolean bCheckIt = true;
                    foreach (Attribute att in prop.GetCustomAttributes(false))
                    {
                        if (att is StatusField)
                        {
                            bCheckIt = ((StatusField)att).CheckForStatus;
                        }
                    }
                    if (bCheckIt)
                    {
                        object thisField = prop.GetValue(this, null);
                        object thatField = prop.GetValue(other, null);
                        // Both null counts as equal; null on only one side counts as a change.
                        if ((thisField == null) && (thatField != null))
                        {
                            return true;
                        }
                        if (thisField != null)
                        {
                            // Uses Equals, so properties of reference type without value equality
                            // compare by identity.
                            if (!thisField.Equals(thatField))
                            {
                                return true;
                            }
                        }
                    }
                }
 
        }

        return false;
		}

		/// <summary>
		/// Allows old to feed data in to new
		/// </summary>
		/// <param name="oldRec"></param>
		public virtual void CopyFromOldListRec(ListRec oldRec)
		{
			// nothing to do
		}

		public virtual void ZeroLstRecord()
		{
			// nothing to do
		}

		///<summary>
		/// performs a deep clone on the ListRec
		///</summary>
		public virtual void CopyFrom(ListRec from)
		{
			// The data holder is cloned so that edits to this record do not reach the source.
			this.TransientDHO = from.TransientDHO.Clone() as TransientDHO; // do a deep copy
			// Subclass hook for any extra state, copied after the data holder.
			CopyFromOldListRec(from); // ..whereas this next is a shallow copy
		}

		#endregion Utilities
	}
}
