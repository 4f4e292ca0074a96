using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// DataHolder Object for ProjectUDF
    /// </summary>
    [Serializable]
    public class ProjectUDFDHO : NonAcctUDFDHO
    {
        #region Constructors


        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectUDFDHO()
            : base()
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectUDFDHO(int id)
            : base()
        {
            ID = id;
        }
        #endregion

        #region EntityDHO Members
		
		/// <summary>
        /// Returns a KeyInfo object for this dho.
        /// </summary>
        public override KeyInfoBase Key
        {
            // A new key is built from the current ID on every read, so it follows changes to ID.
            get { return new KeyInfo<int>(ID); }
        }
		    
		/// <summary>
        /// Clone this DHO, returning an object that can be cast to an IDHO interface.
        /// </summary>
        public override object Clone()
        {
            // Copying is left entirely to the base Clone. The result is cast back so callers get a
            // ProjectUDFDHO.
            ProjectUDFDHO clonedDHO = (ProjectUDFDHO)base.Clone();

			return clonedDHO;
		}

        /// <summary>
        /// Creates a new revision object for this DHO.
        /// </summary>
        /// <returns></returns>
        public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
        {
            // The revision type is AuditStampRevision, so change tracking for this holder uses an
            // audit stamp.
            return new AuditStampRevision();
        }
        #endregion
    } //end class


} //end namespace
