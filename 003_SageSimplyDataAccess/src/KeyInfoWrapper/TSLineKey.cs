using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    ///   Key for the Data Access API with TimeSlip information.
    /// </summary>
    public class TSLineKey : ICustomKey
    {
        /// <summary>
        /// Readonly, so the key is fixed once built.
        /// </summary>
        readonly int m_tSRecId;
        readonly int m_tSLineId;

        /// <summary>
        /// Constructor to initialize the object with
        /// </summary>
        public TSLineKey()
        {
        }

        /// <summary>
        /// Constructor to initialize the object with 
        /// </summary>
        /// <param name="timeSlipRecordID">Time Slip Record ID to initialize the object with</param>
        /// <param name="timeSlipLineID">Time Slip Line ID to initialize the object with.</param>
        public TSLineKey(int timeSlipRecordID, int timeSlipLineID)
        {
            // The timeSlipRecordID argument is stored as the first part and the line id as the
            // second.
            m_tSRecId = timeSlipRecordID;
            m_tSLineId = timeSlipLineID;

        }
        /// <summary>
        /// Returns the value of Time Slip Record ID of the key.
        /// </summary>
        public int TimeSlipRecordID
        {
            [DebuggerStepThrough]
            get
            {
                return m_tSRecId;
            }
        }
        /// <summary>
        /// Returns the value of Time Slip Line ID of the key.
        /// </summary>
        public int TimeSlipLineID
        {
            [DebuggerStepThrough]
            get
            {
                return m_tSLineId;
            }
        }

        /// <summary>
        /// An order-blind sum of two int values: record 10 with line 1 and record 1 with line 10
        /// both hash to 11.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_tSRecId.GetHashCode() + m_tSLineId.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached once obj is a non-null TSLineKey of the same run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            TSLineKey key = (TSLineKey)obj;
            // Both the record id and the line id must match.
            if ((!m_tSRecId.Equals(key.m_tSRecId)) || (!m_tSLineId.Equals(key.m_tSLineId)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Text for logs and debugging.
            return String.Format("TimeSlipRecordID: <{0}> TimeSlipLineID: <{1}> ", m_tSRecId.ToString(), m_tSLineId.ToString());
        }

        public static bool operator ==(TSLineKey key1, TSLineKey key2)
        {
            // The cast to object avoids recursing into this operator.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(TSLineKey key1, TSLineKey key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        /// <summary>
        /// Must equal the number of parameters below.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 2; }
        }

        public System.Data.IDbDataParameter[] CreateDbParametersForKey()
        {
            // Bound by position: record id first, then line id, both as Int32.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { 
                                                                (DbManager.Instance.CreateParameter(string.Empty, TimeSlipRecordID, DbType.Int32)) 
                                                                , (DbManager.Instance.CreateParameter(string.Empty, TimeSlipLineID, DbType.Int32))};
            return idbDataArray;
        }

        #endregion
    }
}
