using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// All Simply DHOs are derived from this one.  Do not derive from this class directly,
    /// use <see cref="MasterDHO"/> and <see cref="DetailDHO"/> as appropriate.
    /// </summary>
    [Serializable]
    public abstract class SimplyDHO : EntityDHO
    {
        /// <summary>
        /// The AuditStampRevision, assumes this DHO has one and that property is equivalent to the Revision property.
        /// </summary>
        public AuditStampRevision AuditStamp
        {
            // The as cast returns null when the revision is some other type, including the
            // NullRevision made by the default CreateNewRevision.
            get { return Revision as AuditStampRevision; }
        }

        #region EntityDHO/DataHolderObject Overrides
        /// <summary>
        /// Creates a new <i>Null</i> revision.  Most derived classes should override
        /// this to create a valid revision.  The Simply majority have an AuditStampRevision
        /// and should override this to return an AuditStampRevision.  
        /// </summary>
        /// <returns></returns>
        public override Revision CreateNewRevision()
        {
            // Subclasses without their own revision get the shared NullRevision.Value, and
            // AuditStamp then returns null.
            return NullRevision.Value;
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Returns a deep copy of itself.  Asserts that the DHO's revision is also
        /// a deep copy.<br />
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            SimplyDHO clone = (SimplyDHO) base.Clone();
            
            // Without this the clone and the original would share one revision object, and a
            // change to one would show in the other.
            if (Revision != null)
                clone.Revision = (Revision) Revision.Clone();

            
            return clone;
        }
        #endregion
        #region Equals

        /// <summary>
        /// This implementation simply checks that the object is off the same type
        /// and has the same Revision.  Derived classes should override this to check
        /// their own data and then call the base to check the revision.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // An exact type match is required, so a base and a derived instance never compare
            // equal.
            if (GetType() != obj.GetType()) 
                return false;

            SimplyDHO other = obj as SimplyDHO;
            // Two records without a revision count as equal here; the data fields are compared
            // only in subclass overrides.
            if (Revision == null && other.Revision == null)
                return true;
            
            if (Revision == null || !Revision.Equals(other.Revision))
                return false;
                        
            return true;
        }
        #endregion
        #region GetHashCode

        /// <summary>
        /// Returns the hashcode for this DHO.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
