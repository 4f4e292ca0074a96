using System;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Summary description for POLineDHO.
	/// </summary>
	[Serializable()]
	public class POLineDHO : OrderQuoteLineDHO
	{
        /// <summary>
        /// Default constructor of POLineDHO.
        /// </summary>
        public POLineDHO()
        {
        }

        /// <summary>
        /// POLineDHO constuctor that takes in the primary key information.
        /// </summary>
        public POLineDHO(int orderId, short lineNum)
        {
        }

        #region Variable Properties
        /// <summary>
        /// Property to get or set Tax Amount
        /// </summary>
        public double TaxAmt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_taxAmt; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_taxAmt = value; }
        }

        /// <summary>
        /// Property to get or set Duty Percentage
        /// </summary>
        public double DutyPer
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_dutyPer; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_dutyPer = value; }
        }

        /// <summary>
        /// Property to get or set Duty Amount
        /// </summary>
        public double DutyAmt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_dutyAmt; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_dutyAmt = value; }
        }
        #endregion

        /// <summary>
        /// Method to determine if two POLineDHOs are equivalent.
        /// </summary>
        /// <param name="o">The POLineDHO to compare this POLineDHO to.</param>
        /// <returns>True if both POLineDHOs are equal.</returns>
        public override bool Equals(object o)
        {
            if (base.Equals(o) == false)
                return (false);

            // The cast cannot fail here because base.Equals has already returned true, which is
            // taken to mean o is a matching line object.
            POLineDHO otherPOLineDHO = (POLineDHO)o;

            // object.Equals boxes both doubles and compares them exactly, so two NaN amounts count
            // as equal and values differing by rounding do not.
            if (!object.Equals(this.m_taxAmt, otherPOLineDHO.m_taxAmt))
                return (false);

            if (!object.Equals(this.m_dutyPer, otherPOLineDHO.m_dutyPer))
                return (false);

            if (!object.Equals(this.m_dutyAmt, otherPOLineDHO.m_dutyAmt))
                return (false);

            return (true);
        }

        /// <summary>
        /// Method ueses to return the hashcode used for inserting this
        /// object into a hashtable.
        /// </summary>
        /// <returns>An Int32 containing the hashcode</returns>
        public override int GetHashCode()
        {
            // The hash comes only from the base fields, so lines differing only in tax or duty
            // share a hash; that still agrees with Equals, which requires the base to match first.
            return (base.GetHashCode());
        }

        /// <summary>
        /// Provides a deep copy clone for POLineDHO.
        /// </summary>
        public override Object Clone()
        {
            // The base clone is enough, since the three amounts are plain doubles and get copied
            // along with the rest of the object.
            POLineDHO o = (POLineDHO)base.Clone();

            return (o);
        }

        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            get
            {
                // A new key is built on every read from OrderId and LineNum, so changing either
                // value changes the key this line reports.
                return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.POLineKey>(new KeyInfoWrapper.POLineKey(OrderId, LineNum));
            }
        }

        #region private variables
        /// <summary>
        /// All three amounts start at zero, so a new line compares equal on them until one is set.
        /// </summary>
        private double m_taxAmt = 0;
        private double m_dutyPer = 0;
        private double m_dutyAmt = 0;
        #endregion
    }
}
