/*
 * Holds one tCompTab row in memory for CompTabDLO, which fills it from readers and writes its
 * fields and audit stamp back as command parameters. CompId, JourID and GroupId form the key,
 * while Order and Selected are plain data. Equals first defers to the base and then compares all
 * five fields; hashing and cloning come from the base class, and revisions are made as
 * AuditStampRevision.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    
    [Serializable]
    public class CompTabDHO : SimplyDHO
    {
        #region Private variables.

        private int m_compId;
        private int m_jourID;
        private int m_groupId;
        /// <summary>
        /// Written to lOrder and not part of the key, so rows that differ only in Order still
        /// report the same Key.
        /// </summary>
        private int m_order;
        /// <summary>
        /// CompTabDLO stores this in the byte column bSelected and reads it back with
        /// GetBooleanByte, defaulting to false.
        /// </summary>
        private bool m_selected;
        #endregion

        #region Contructors

        public CompTabDHO() : base()
        {
        }

        public CompTabDHO(int compId, int jourID, int groupId) : base()
        {
        }

        #endregion

        #region Public properties

        public int CompId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_compId; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_compId = value; }
        }

        public int JourID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_jourID; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_jourID = value; }
        }

        public int GroupId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_groupId; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_groupId = value; }
        }

        public int Order
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_order; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_order = value; }
        }

        public bool Selected
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_selected; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_selected = value; }
        }

        #endregion

        #region Properties from EntityDHO

        /// <summary>
        /// <see cref="EntityDHO.Key"/> 
        /// </summary>
        /// <returns><see cref="EntityDHO.Key"/></returns>
        public override KeyInfoBase Key
        {
            get
            {
                // Arguments go in the order CompId, JourID, GroupId, the same order
                // CompTabDLO.GetKeyFromReader reads columns 0 to 2; a new key is built on every
                // read, so it follows the current property values.
                var keyInfo = new KeyInfo<CompTabKey>(new CompTabKey(CompId, JourID, GroupId));
                return keyInfo;
            }
        }

        #endregion

        #region Methods from object

        /// <summary>
        /// <see cref="object.Equals(System.Object)"/>
        /// </summary>
        /// <param name="o"></param>
        /// <returns>Returns true if equal, false otherwise</returns>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }

            // If base.Equals accepted an object of another type, this cast would throw
            // InvalidCastException instead of returning false.
            CompTabDHO dho = (CompTabDHO)o;
            // Object.Equals boxes each value pair and compares by value, so it acts like == here.
            if (!(Object.Equals(m_compId, dho.m_compId) && 
                Object.Equals(m_jourID, dho.m_jourID) && 
                Object.Equals(m_groupId, dho.m_groupId) && 
                Object.Equals(m_order, dho.m_order) && 
                Object.Equals(m_selected, dho.m_selected)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// <see cref="Object.GetHashCode()"/>
        /// </summary>
        /// <returns>The loose identity hash key for the object instance.</returns>
        public override int GetHashCode()
        {
            // None of this class's fields are mixed in; the hash is whatever the base computes.
            return base.GetHashCode();
        }

        #endregion

        #region Methods from ICloneable

        /// <summary>
        /// Performs a deep copy
        /// </summary>
        /// <returns>A new object that is a copy of the current instance</returns>
        public override object Clone()
        {
            // No field is copied in this override, so copying the five values rests on base.Clone,
            // which must return a CompTabDHO for the cast to succeed.
            CompTabDHO copyDHO = (CompTabDHO)base.Clone();
            return copyDHO;
        }
        #endregion

        #region Methods from EntityDHO

        /// <summary>
        /// This method is used for making new revisions.
        /// </summary>
        /// <returns>A new object that can be used for making new revisions</returns>
        public override Revision CreateNewRevision()
        {
            // Fits CompTabDLO, whose HasAuditStamp is true and which reads, writes and checks the
            // four audit-stamp columns.
            return new AuditStampRevision();
        }

        #endregion
    }
}
