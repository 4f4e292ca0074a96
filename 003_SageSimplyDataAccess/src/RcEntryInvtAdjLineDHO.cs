/*
 * Holds one line of a recurring inventory adjustment: the adjustment id and line number that form
 * its key, plus item, quantity, account, amount, unit and department values exposed as plain
 * read/write properties. Its child project lines are created lazily on first access to
 * AdjProjectLines, through a data source that is handed this line. Equals compares the base state,
 * then every field including the project-line list, while GetHashCode and Clone defer to the base
 * and only add handling for that list.
 */
using System;
using System.Data.SqlClient;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// This is a Data Handler Object (DHO) for a recurring inventory adjustment line.
    /// </summary>
    [Serializable]
    public class RcEntryInvtAdjLineDHO
        : RcEntryBaseDHO
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public RcEntryInvtAdjLineDHO()
        {
        }

        /// <summary>
        /// Sets only the two key fields; every other field keeps its default, and Unit starts as an
        /// empty string.
        /// </summary>
        public RcEntryInvtAdjLineDHO(int rCAdjId, short lineNum)
        {
            m_rCAdjId = rCAdjId;
            m_lineNum = lineNum;
        }

        #endregion // Constructors

        #region Properties
        public int RCAdjId
        {
            get { return m_rCAdjId; }
            set { m_rCAdjId = value; }
        }

        public short LineNum
        {
            get { return m_lineNum; }
            set { m_lineNum = value; }
        }

        public int InventId
        {
            get { return m_inventId; }
            set { m_inventId = value; }
        }

        public double Quantity
        {
            get { return m_quantity; }
            set { m_quantity = value; }
        }

        public int AcctId
        {
            get { return m_acctId; }
            set { m_acctId = value; }
        }

        public double Amt
        {
            get { return m_amt; }
            set { m_amt = value; }
        }

        public bool AcctInteg
        {
            get { return m_acctInteg; }
            set { m_acctInteg = value; }
        }

        public bool CalcAmt
        {
            get { return m_calcAmt; }
            set { m_calcAmt = value; }
        }

        public bool UnitDef
        {
            get { return m_unitDef; }
            set { m_unitDef = value; }
        }

        public short UnitType
        {
            get { return m_unitType; }
            set { m_unitType = value; }
        }

        public double UnitRel
        {
            get { return m_unitRel; }
            set { m_unitRel = value; }
        }

        public string Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        public int AcctDptId
        {
            get { return m_acctDptId; }
            set { m_acctDptId = value; }
        }


        /// <summary>
        /// Returns true if the Has-Many relationship has been loaded.
        /// </summary>
        public bool HasAdjProjectLinesBeenLoaded
        {
            // Reading AdjProjectLines creates the list, so this becomes true after that first read
            // even if nothing has been fetched into it.
            get { return (null != m_adjProjectLines); }
        }

        public EntityDHOList AdjProjectLines
        {
            get
            {
                // The list is built once and then reused; its data source receives this line,
                // which it can use to find the project lines that belong to it.
                if (m_adjProjectLines == null)
                    m_adjProjectLines = new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.RcEntryInvtAdjProjectDHODataSource(this));
                return m_adjProjectLines;
            }
        }


        /// <summary>
        /// Gets the primary key.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // A new key object is built on each read, so changing RCAdjId or LineNum changes
                // the key at once.
                return new KeyInfo<RCAdjLKey>(new RCAdjLKey(this.RCAdjId, this.LineNum));
            }
        }

        #endregion // Properties

        #region Methods

        #region  Equals
        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="o">The Object to compare with the current Object.</param>
        /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
        public override bool Equals(object o)
        {
            // Any rejection by the base comparison ends here, before the cast below.
            if (!base.Equals(o))
                return false;

            // The cast reads the other line's private fields directly, including a project-line
            // list that was never loaded.
            RcEntryInvtAdjLineDHO obj = (RcEntryInvtAdjLineDHO)o;

            if (!Object.Equals(m_rCAdjId, obj.m_rCAdjId))
                return false;
            if (!Object.Equals(m_lineNum, obj.m_lineNum))
                return false;
            if (!Object.Equals(m_inventId, obj.m_inventId))
                return false;
            // The doubles are boxed and compared with Double.Equals, which needs an exact match,
            // so 0.1 + 0.2 and 0.3 count as different.
            if (!Object.Equals(m_quantity, obj.m_quantity))
                return false;
            if (!Object.Equals(m_acctId, obj.m_acctId))
                return false;
            if (!Object.Equals(m_amt, obj.m_amt))
                return false;
            if (!Object.Equals(m_acctInteg, obj.m_acctInteg))
                return false;
            if (!Object.Equals(m_calcAmt, obj.m_calcAmt))
                return false;
            if (!Object.Equals(m_unitDef, obj.m_unitDef))
                return false;
            if (!Object.Equals(m_unitType, obj.m_unitType))
                return false;
            if (!Object.Equals(m_unitRel, obj.m_unitRel))
                return false;
            if (!Object.Equals(m_unit, obj.m_unit))
                return false;
            if (!Object.Equals(m_acctDptId, obj.m_acctDptId))
                return false;

            // A line whose project list was read is unequal to an otherwise identical line whose
            // list is still null, because Object.Equals returns false when exactly one side is
            // null.
            if (!Object.Equals(m_adjProjectLines, obj.m_adjProjectLines))
                return false;

            return true;
        }
        #endregion // Equals

        #region GetHashCode
        /// <summary>
        /// Returns the HashCode for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Only the base hash is used, so two lines that differ only in the fields compared
            // above still share a hash code.
            return base.GetHashCode();
        }
        #endregion // GetHashCode

        #region Clone
        public override object Clone()
        {
            RcEntryInvtAdjLineDHO result = (RcEntryInvtAdjLineDHO)base.Clone();
            // Only a loaded list is cloned, which gives the copy a list object of its own; when
            // the list is null there is nothing to copy.
            if(null != m_adjProjectLines)
                result.m_adjProjectLines = (EntityDHOList)m_adjProjectLines.Clone();
            return result;
        }
        #endregion // Clone


        #endregion

        #region Attributes

        private int m_rCAdjId;
        private short m_lineNum;
        private int m_inventId;
        private double m_quantity;
        private int m_acctId;
        private double m_amt;
        private bool m_acctInteg;
        private bool m_calcAmt;
        private bool m_unitDef;
        private short m_unitType;
        private double m_unitRel;
        /// <summary>
        /// Starting at string.Empty means Unit reads as an empty string rather than null until
        /// something is assigned.
        /// </summary>
        private string m_unit = string.Empty;
        private int m_acctDptId;

        /// <summary>
        /// Null means the project lines have not been requested yet; see
        /// HasAdjProjectLinesBeenLoaded.
        /// </summary>
        private EntityDHOList m_adjProjectLines;
        #endregion // Attributes
    }
}
