namespace Sage.Simply.DataAccess
{
    using System;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    /// <summary>
    /// Represents an instance of a GJMisc record on the database.
    /// </summary>
    [Serializable]
    public abstract class GenJourMiscBaseDHO : SimplyDHO
    {
        /// <summary>
        /// Stored only; the shown equality compares it with JEntID and CompId.
        /// </summary>
        private bool m_alocToAll;
        private int m_jEntID;
        private int m_compId;

        #region [ Constructors ]

        /// <summary>
        /// This initializes all the table columns to null values.
        /// </summary>
        public GenJourMiscBaseDHO():
            base()
        {
        }

        #endregion [ Constructors ]

        #region [ Data Properties ]



        /// <summary>
        /// The current value of the AllocToAll column.
        /// </summary>
        public bool AllocToAll
        {
            [DebuggerStepThrough]
            get { return this.m_alocToAll; }
            [DebuggerStepThrough]
            set { this.m_alocToAll = value; }
        }



        /// <summary>
        /// The current value of the JEntID column.
        /// </summary>
        public int JEntID
        {
            [DebuggerStepThrough]
            get { return this.m_jEntID; }
            [DebuggerStepThrough]
            set { this.m_jEntID = value; }
        }



        /// <summary>
        /// The current value of the CompId column.
        /// </summary>
        public int CompId
        {
            [DebuggerStepThrough]
            get { return this.m_compId; }
            [DebuggerStepThrough]
            set { this.m_compId = value; }
        }


        #endregion [ Data Properties ]

        #region [ Object Property Overrides ]

        /// <summary>
        /// Returns the unique key for this object which is an integer that
        /// represents the record id.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // A new key holding 0 is built on each read, so it carries neither JEntID nor
                // CompId.
                return new KeyInfo<uint>(0);
            }
        }


        #endregion [ Object Property Overrides ]

        #region [ Common Overrides ]

        /// <summary>
        /// Equality is done on the key.
        /// </summary>
        /// <param name="o">an object to test for equality</param>
        /// <returns>true if equal on Key, false otherwise</returns>
        public override bool Equals(object o)
        {
            // if the base is false (types or null) or they are the same reference
            // return the value of base
            if (!base.Equals(o))
            {
                return false;
            }

            // The cast relies on base.Equals having returned false for null or a different type.
            GenJourMiscBaseDHO j = (GenJourMiscBaseDHO)o;

                            
            // All three fields must match. Object.Equals boxes each value, so this compares
            // values, not references.
            if (!Object.Equals(this.m_alocToAll, j.m_alocToAll) ||
                !Object.Equals(this.m_jEntID, j.m_jEntID) ||
                !Object.Equals(this.m_compId, j.m_compId))
            {
                return false;
            }
            
            return true;
        }

        
        /// <summary>
        /// Standard hash code method for the all data object.
        /// </summary>
        /// <returns>The hashvalue of this object</returns>
        public override int GetHashCode()
        {
            // The hash comes from the base alone and ignores the three fields compared in Equals.
            return base.GetHashCode();
        }

        /// <summary>
        /// Used to create a copy of this object.
        /// </summary>
        /// <returns>A copy of this object as a base object</returns>
        public override object Clone()
        {
            // Only the base copy is cast. Nothing here touches the three fields beyond what
            // base.Clone does.
            GenJourMiscBaseDHO copy = (GenJourMiscBaseDHO)base.Clone();
            return copy;
        }
        #endregion [ Common Overrides ]
    }
}
