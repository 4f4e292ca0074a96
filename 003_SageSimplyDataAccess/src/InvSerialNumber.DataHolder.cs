using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Describes the fields of the InvSerialNumber Database object.
    /// </summary>
    /// <devdoc>
    /// This class is used to hold data for an instance of the InvSerialNumber table.
    /// This class does not understand the concept of relationships, but when
    /// used with the InvSerialNumberDLO, relationships in the data are translated into
    /// object relationships.
    /// </devdoc>
    [Serializable]
    public class InvSerialNumberDHO : SimplyDHO
    {
		#region Fields of InvSerialNumber

		private int m_id = 0;

		private int m_invLotId = 0;

		private string m_serialNum = string.Empty;

		private short m_status = 0;

		private short m_iTJour = 0;

		private string m_source = string.Empty;

		private bool m_trfLoc = false;

		#endregion Fields

        /// <summary>
        /// Constructor
        /// </summary>
        public InvSerialNumberDHO() : base ()
        {
        }

        /// <summary>
        /// Constructor taking the keys - this constructor is what the framework invokes
        /// when performing a query - given a query, a dho will be constructed for each
        /// row matching the filter parameters given in the query.
        /// </summary>
        public InvSerialNumberDHO(int id) : base ()
        {
        }


        #region DHO Properties

        /// <summary>
        /// Gets or sets the Id property.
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
        /// Gets or sets the InvLotId property.
        /// </summary>
        public int InvLotId
        {
            [DebuggerStepThrough]
            get
            {
                return m_invLotId;
            }
            [DebuggerStepThrough]
            set
            {
                m_invLotId = value;
            }
        }

        /// <summary>
        /// Gets or sets the SerialNum property.
        /// </summary>
        public string SerialNum
        {
            [DebuggerStepThrough]
            get
            {
                return m_serialNum;
            }
            [DebuggerStepThrough]
            set
            {
                m_serialNum = value;
            }
        }

        /// <summary>
        /// Gets or sets the Status property.
        /// </summary>
        public short Status
        {
            [DebuggerStepThrough]
            get
            {
                return m_status;
            }
            [DebuggerStepThrough]
            set
            {
                m_status = value;
            }
        }

        /// <summary>
        /// Gets or sets the ITJour property.
        /// </summary>
        public short ITJour
        {
            [DebuggerStepThrough]
            get
            {
                return m_iTJour;
            }
            [DebuggerStepThrough]
            set
            {
                m_iTJour = value;
            }
        }

        /// <summary>
        /// Gets or sets the Source property.
        /// </summary>
        public string Source
        {
            [DebuggerStepThrough]
            get
            {
                return m_source;
            }
            [DebuggerStepThrough]
            set
            {
                m_source = value;
            }
        }

        /// <summary>
        /// Gets or sets the TrfLoc property.
        /// </summary>
        public bool TrfLoc
        {
            [DebuggerStepThrough]
            get
            {
                return m_trfLoc;
            }
            [DebuggerStepThrough]
            set
            {
                m_trfLoc = value;
            }
        }

        #endregion DHO Properties

        #region Base Class Overrides

        /// <summary>
        /// The Key property is overriden to look up the key of the record.  The key
        /// is defined by the fields defined in the Table specs and not be the DHO.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // Identity is the Id alone; the other fields do not take part in the key.
                int key = Id;

                return new KeyInfo<int>(key);
            }
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current instance.
        /// </summary>
        /// <param name="o">Object to compare.</param>
        public override bool Equals(object o)
        {
            // The base comparison runs first and must reject other types, since the cast below
            // would otherwise throw.
            if (!base.Equals(o))
                return false;

            InvSerialNumberDHO dho = (InvSerialNumberDHO)o;

            // Every field must match; strings compare by value and an empty string does not equal
            // null.
            if (!object.Equals(m_id, dho.m_id) ||
                    !object.Equals(m_invLotId, dho.m_invLotId) ||
                    !object.Equals(m_serialNum, dho.m_serialNum) ||
                    !object.Equals(m_status, dho.m_status) ||
                    !object.Equals(m_iTJour, dho.m_iTJour) ||
                    !object.Equals(m_source, dho.m_source) ||
                    !object.Equals(m_trfLoc, dho.m_trfLoc)
                )
                return false;

            // All comparisons matched.
            return true;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // Uses only the base hash, so holders that differ only in their own fields share a
            // hash; this stays consistent with Equals, which is at least as strict as the base.
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns a clone of this entity instance.
        /// </summary>
        /// <returns>
        /// Clone of this instance.
        /// </returns>
        public override object Clone()
        {
            // Only the base clone runs; the fields here are value types or strings, so a
            // member-wise copy needs no extra work.
            InvSerialNumberDHO returnValue = (InvSerialNumberDHO)base.Clone();

            return returnValue;
        }

        /// <summary>
        /// This method is called by the DLO classes to create and return
        /// a new AuditStampRevision instance of the proper type. Inherited classes
        /// must override this method if they want to use a different Revision class.
        /// </summary>
        /// <returns>A new revision</returns>
        public override Revision CreateNewRevision()
        {
            // Each revision is an audit stamp, the same kind of revision the price table checks on
            // update.
            return new AuditStampRevision();
        }

        #endregion Base Class Overrides
    }
}
