/*
 * Holds one report group row in memory: an Int32 ID, a user id and a name, each behind a plain
 * property with no validation. ReportGroupDLO fills these properties from query results and reads
 * them back into command parameters. Key wraps ID so the data layer can identify the row. Equality
 * adds the three fields to the base check, and cloning is left wholly to the base.
 */
using System;
using System.Diagnostics;

namespace Sage.Simply.DataAccess
{
    [Serializable()]
    public class ReportGroupDHO : SimplyDHO
    {
        #region Member Variables
        /// <summary>
        /// A new instance starts with zeros and an empty, not null, name, so its Key is
        /// KeyInfo&lt;int&gt;(0) until an ID is assigned.
        /// </summary>
        private Int32 m_id = default(Int32);
        private Int32 m_userId = default(Int32);
        private string m_name = string.Empty;
        #endregion Member Variables

        #region Construction
        public ReportGroupDHO ()
        {}

        /// <summary>
        /// The id argument is stored as ID; it may still be set or assigned by the DLO later.
        /// </summary>
        public ReportGroupDHO (Int32 id)
        {
            m_id = id;
        }

        #endregion Construction

        #region Public Properties

        public Int32 ID
        {
          [DebuggerStepThrough()]
          get { return m_id; }
          [DebuggerStepThrough()]
          set { m_id = value;}
        }

        public Int32 UserId
        {
          [DebuggerStepThrough()]
          get { return m_userId; }
          [DebuggerStepThrough()]
          set { m_userId = value;}
        }

        public string Name
        {
          [DebuggerStepThrough()]
          get { return m_name; }
          [DebuggerStepThrough()]
          set { m_name = value;}
        }

        #endregion Public Properties

        #region EntityDHO Members

        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key {
            // A new KeyInfo<int> is built on every read, so the key always follows the current ID.
            get { return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(ID); }
        }

        #endregion EntityDHO Members

        #region Comparison and Cloning

        public override bool Equals(object o)
        {
            // The cast below assumes base.Equals returns true only for another ReportGroupDHO; for
            // any other type it would throw InvalidCastException.
            if (!base.Equals(o)) { return false; }
            ReportGroupDHO other = (ReportGroupDHO)o;

            if (!object.Equals(this.m_id, other.m_id)) { return false; }

            if (!object.Equals(this.m_userId, other.m_userId)) { return false; }

            // Names compare ordinally and case-sensitively, so "Sales" and "sales" differ, and
            // null differs from an empty string.
            if (!object.Equals(this.m_name, other.m_name)) { return false; }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            ReportGroupDHO newDHO = (ReportGroupDHO)base.Clone();

            return newDHO;
        }
        #endregion Comparison and Cloning
    }
}
