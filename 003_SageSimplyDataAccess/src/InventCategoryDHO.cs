namespace Sage.Simply.DataAccess
{
    using System;
    using System.Diagnostics;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// This class is designed to hold information for the tInventCategory database table.
    /// </summary>
    [Serializable]
    public class InventCategoryDHO : SimplyDHO
    {
        #region Data Members
        /// <summary> Holds the value of the Id property. </summary>
        private int m_id;
        /// <summary>
        /// Names start empty rather than null, so a new record compares and saves with empty names.
        /// </summary>
        private string m_catName = String.Empty;
        private string m_catNameF = String.Empty;

        #endregion


        #region Constructor and Destructor

        /// <summary>
        /// Construct an instance of InventCategoryDHO without setting any field values.
        /// For the DLO to use as a return value from a query
        /// </summary>
        public InventCategoryDHO()
        { }

        /// <summary>
        /// Constructs an instance of InventCategoryDHO.
        /// </summary>
        public InventCategoryDHO(int id)
        {
            m_id = id;
        }
        
        #endregion

        #region Properties and Methods


        /// <summary>
        /// Gets or sets the value of the Id field.
        /// </summary>
        public int Id
        {
            [DebuggerStepThrough]
            get
            {
                return m_id;
            }
            [DebuggerStepThrough]
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the CategoryName field.
        /// </summary>
        public string CategoryName
        {
            [DebuggerStepThrough]
            get
            {
                return m_catName;
            }
            [DebuggerStepThrough]
            set
            {
                m_catName = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the CategoryNameF field.
        /// </summary>
        public string CategoryNameF
        {
            [DebuggerStepThrough]
            get
            {
                return m_catNameF;
            }
            [DebuggerStepThrough]
            set
            {
                m_catNameF = value;
            }
        }

        /// <summary>
        /// Gets a KeyInfoBase object for this class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // The key is only the Id, so two records with the same Id but different names
                // share a key.
                return new KeyInfo<int>(Id);
            }
        }
        #endregion

        #region overrides

        /// <summary>
        /// Returns true if the given object is an InventCategoryDHO and contains the same data as this one.
        /// </summary>
        /// <param name="o">
        /// InventCategoryDHO to test against.
        /// </param>
        public override bool Equals(System.Object o)
        {
            // The base check is relied on to reject nulls and objects of another type before the
            // cast below.
            if (!base.Equals(o))
            {
                return false;
            }
            InventCategoryDHO dho = (InventCategoryDHO)o;
            // Object.Equals treats two null names as equal and one null as different.
            if (!m_id.Equals(dho.m_id)
            || !Object.Equals(m_catName, dho.m_catName)
            || !Object.Equals(m_catNameF, dho.m_catNameF))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets a hash code for the object.
        /// </summary>
        /// <returns>
        /// Hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses only the base, so objects that compare equal here still hash the same;
            // changing the name fields does not change the hash.
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a clone of the current DHO.
        /// </summary>
        ///
        /// <returns>
        /// A new EntityDHO that contains the same data as this one.
        /// </returns>
        public override object Clone()
        {
            // The base clone copies the fields; strings are immutable, so no deep copy of the
            // names is needed.
            InventCategoryDHO retVal = (InventCategoryDHO)base.Clone();
            return retVal;
        }

        /// <summary>
        /// Create a revision for this DHO.  The only values here that should be set
        /// are results of database triggers or sequences.  At this point the Secureid should be created.
        /// </summary>
        ///
        /// <returns>
        /// The new Revision Object that was created.
        /// </returns>
        public override Revision CreateNewRevision()
        {
            // Each new revision is a fresh audit stamp; no values are carried over from the
            // current one.
            return new AuditStampRevision();
        }
        #endregion
    }
}
