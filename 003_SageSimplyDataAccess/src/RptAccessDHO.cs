/*
 * Holds one access entry of an id, a report id and a short access value on top of SimplyDHO, with
 * properties that store values unchecked. Equals adds the three fields to base.Equals. Key,
 * GetHashCode and Clone ignore them.
 */
using System;
using System.Diagnostics;

using Simply.ConnectionManagerService;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Contains attributes and methods that identify <see cref="RptAccess"/><br/>
    /// <b><u>FOR BACKWARD COMPATIBILITY ONLY</u></b>
    /// </summary>
    [Serializable]
    public abstract class RptAccessDHO : SimplyDHO
    {
         #region Attributes

        private int m_id;
        private int m_reportId;
        /// <summary>
        /// Backs Access; any short is accepted because no enum or range check applies, and Equals
        /// compares it by value.
        /// </summary>
        private short m_access;

        #endregion // Attributes

        #region Constructor

        public RptAccessDHO()
        {
        }

        #endregion // Constructor

        #region Properties

        public int ID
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

        public int ReportId
        {
            [DebuggerStepThrough]
            get
            {
                return m_reportId;
            }

            [DebuggerStepThrough]
            set
            {
                m_reportId = value;
            }
        }

        public short Access
        {
            [DebuggerStepThrough]
            get
            {
                return m_access;
            }

            [DebuggerStepThrough]
            set
            {
                m_access = value;
            }
        }

        #endregion // Properties

        #region Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        public override KeyInfoBase Key
        {
            get
            {
                // A new KeyInfo<uint> of 0 is built on every read, so neither ID nor ReportId
                // reaches the key.
                return new KeyInfo<uint>(0);
            }
        }

        #endregion // Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        #region Overriden System.Object methods

        public override bool Equals(object o)
        {
            if (!base.Equals(o))
                return false;

            // Reached only after base.Equals returned true; a non-null object of another type
            // would make this cast throw InvalidCastException.
            RptAccessDHO that = (RptAccessDHO)o;
            if (!object.Equals(this.m_id, that.m_id))
                return false;
            if (!object.Equals(this.m_reportId, that.m_reportId))
                return false;
            if (!object.Equals(this.m_access, that.m_access))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // None of the three fields feeds the hash, so changing ID, ReportId or Access leaves
            // it unchanged.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // Nothing is copied here; the cast throws InvalidCastException if base.Clone returns
            // another type.
            RptAccessDHO clone = (RptAccessDHO)(base.Clone());
            return clone;
        }

        #endregion // Overriden System.Object methods
    }
}
