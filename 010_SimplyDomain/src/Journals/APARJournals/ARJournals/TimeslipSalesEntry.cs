/*
 * Plain mutable record that pairs a time slip line's identifiers and audit stamp with its time,
 * its amount and its invoiced amount, along with the employee and date. It has no logic of its
 * own, and every field starts at its default until the caller assigns it.
 */
using System;

using Sage.Simply.DataAccess;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    public class TimeslipSalesEntry
    {
        // properties
        private int m_TSRecId;
        /// <summary>
        /// TSRecID, TSLineID and TSLineNumber together identify the time slip line that the entry
        /// refers to.
        /// </summary>
        private int m_TSLineId;
        private short m_TSLineNum;
        private AuditStamp m_auditStamp;
        /// <summary>
        /// Time is held as a whole number, while Amount and AmountInv are doubles rather than
        /// Money, so they carry no currency.
        /// </summary>
        private int m_time;
        private double m_amount;
        private double m_amtInv;
        private int m_empId;
        private DateTime? m_date;

        // accessors
        public int TSRecID { get { return m_TSRecId; } set { m_TSRecId = value; } }
        public int TSLineID { get { return m_TSLineId; } set { m_TSLineId = value; } }
        public short TSLineNumber { get { return m_TSLineNum; } set { m_TSLineNum = value; } }
        public AuditStamp AuditStamp { get { return m_auditStamp; } set { m_auditStamp = value; } }
        public int Time { get { return m_time; } set { m_time = value; } }
        public double Amount { get { return m_amount; } set { m_amount = value; } }
        public double AmountInv { get { return m_amtInv; } set { m_amtInv = value; } }
        public int EmployeeID { get { return m_empId; } set { m_empId = value; } }
        public DateTime? Date { get { return m_date; } set { m_date = value; } }

        // constructors
        public TimeslipSalesEntry()
        {
        }
    }
}
