namespace Sage.Simply.Common.DataAccess
{
    /// <summary>
    /// DBTableObject is the base class of all the local objects for accessing databse table data.
    /// Any object inherits it stands for the corresponding database table entry.
    /// </summary>
    public abstract class DBTableObjectWithStamp : DBTableObject, IConflictCheck
    {
        #region Methods
        /// <summary>
        /// The conflict check assumes this is never null. Equals is used on it and Clone is used to
        /// copy it.
        /// </summary>
        public abstract AuditStamp_OLD AuditStamp { get; set; }
		
		
		/// <summary>
		/// Checks if audit stamps equal.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool AuditStampMatch(DBTableObjectWithStamp other)
		{
			// A null stamp on this object throws.
			return this.AuditStamp.Equals(other.AuditStamp);
		}

        /// <summary>
        /// Copy the audit stamp from this object to another.
        /// </summary>
        /// <param name="other"></param>
        public void CopyAuditStampTo(DBTableObjectWithStamp other)
        {
            // A clone is assigned so the two objects never share one stamp instance.
            other.AuditStamp = this.AuditStamp.Clone() as AuditStamp_OLD;
        }

        /// <summary>
        /// Determine if there is any conflict between two DBTableObjectWithStamps according to the following method.
        /// </summary>
        /// <param name="orig"></param>
        /// <param name="upToDate"></param>
        /// <param name="dirty"></param>
        /// <param name="sharedMode"></param>
        /// <returns></returns>
        /// <remarks>
        /// After a user refreshes the data from a conflict, handle it as follows: If the user refreshes more than once. 
        /// For example, if the user sees a conflict and decides to refresh and come back to it later. The next time the user returns, 
        /// the user might still see a conflict. The button should always refreshes data, not the UpToDate variable. 
        /// The OrigIsUpToDate variable only gets changed if the user presses save and the Orig conflicts with the UpToDate.
        /// </remarks>
        public IConflictCheck HasNoConflict(IConflictCheck orig, IConflictCheck upToDate, ref bool dirty, bool sharedMode)
        {
            // dirty is only set in shared mode. In single-user mode it stays false.
            dirty = false;
            if (sharedMode)
            {
                // The stamps differ when another user saved the record after orig was read.
                dirty = !((DBTableObjectWithStamp)orig).AuditStampMatch((DBTableObjectWithStamp)upToDate);
            }
            // Copy of this object carrying the up-to-date audit stamp.
            DBTableObjectWithStamp returnObject = (DBTableObjectWithStamp)((System.ICloneable)this).Clone();
            ((DBTableObjectWithStamp)upToDate).CopyAuditStampTo(returnObject);

            // In single-user mode, or if the Orig is up-to-date, accept the user's changes.
            if (false == sharedMode || false == dirty)
            {
                // The returned copy keeps this object's values but carries the up-to-date stamp,
                // so the next save checks against the latest version.
                return returnObject;
            }

            // Properties are read through orig's type, so this object, orig and upToDate must
            // share that type.
            System.Type myType = orig.GetType();
            // Iterate over all the properties in this object.
            foreach (System.Reflection.PropertyInfo pi in myType.GetProperties())
            {
                // If it is a audit stamp property.
                if ("dtASDate" == pi.Name || "tmASTime" == pi.Name || "sASUserId" == pi.Name || "sASOrgId" == pi.Name)
                {
                    // Audit stamp properties are skipped because they always differ after someone
                    // else saves.
                    continue;
                }
                // Iterate over all the attributes associated with this property.

                foreach (System.Attribute attr in pi.GetCustomAttributes(false))
                {
                    // If this property stands for a database column.
                    if (attr is DBColumn)
                    {
                        // If original and up-to-date copies are different.
                        if (!object.Equals(pi.GetValue(orig, null), pi.GetValue(upToDate, null)))
                        {
                            // If Orig and this object match... (i.e. they were the same when the user started
                            // editing and the user hasn't changed the value yet)
							if (object.Equals(pi.GetValue(orig, null), pi.GetValue(this, null)))
							{
								// Accept the column value from the up-to-date object.
								pi.SetValue(returnObject, pi.GetValue(upToDate, null), null);
							}
							else 
							{
								// We found a conflict on a field, so return NULL
								return null;
							}
                        }
                    }
                }
            }
            // Every changed column was either untouched by this user or unchanged by the other, so
            // the merged copy is returned. A null return means a real conflict. Null property
            // values compare equal to each other.
            return returnObject;
        }

        #endregion

    } // DBTableObjectWithStamp
}
