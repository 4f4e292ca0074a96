using System;
using System.Data.SqlTypes;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
namespace Sage.Simply.DataAccess
{

	/// <summary>
	/// Data handling object for an exchange rate of a currency on a date.
	/// </summary>
	[Serializable()]
    public class ExchangeRateDHO : SimplyDHO
	{
		private int m_currncyId;
		private System.Nullable<DateTime> m_date;
		private double m_exchRate;


		public ExchangeRateDHO():base()
		{

		}

        /// <summary>
        /// Overloaded constructor initializes key fields
        /// </summary>
         public ExchangeRateDHO(
            
        int currncyId, System.Nullable<DateTime>  date)
        {
            m_currncyId = currncyId;
            m_date = date;
            }

		 /// <summary>
		/// Gets or sets the CurrncyId property.
		/// </summary>
		/// <value>
        /// This property contains <see cref="int"/> data.
		/// </value>

        public int CurrncyId
        {
            [DebuggerStepThrough]
            get
            {
                return m_currncyId;
            }
            [DebuggerStepThrough]
            set
            {
            	m_currncyId = value;
            }
        }
		/// <summary>
		/// Gets or sets the Date property.
		/// </summary>
		/// <value>
        /// This property contains <see cref="System.Nullable{DateTime}"/> data.
		/// </value>

        public System.Nullable<DateTime>  Date
        {
            [DebuggerStepThrough]
            get
            {
                return m_date;
            }
            [DebuggerStepThrough]
            set
            {
            	m_date = value;
            }
        }
		/// <summary>
		/// Gets or sets the ExchRate property.
		/// </summary>
		/// <value>
        /// This property contains <see cref="double"/> data.
		/// </value>

        public double ExchRate
        {
            [DebuggerStepThrough]
            get
            {
                return m_exchRate;
            }
            [DebuggerStepThrough]
            set
            {
            	m_exchRate = value;
            }
        }

		public override KeyInfoBase Key
		 {
			// A new key object is built on each get from the current CurrncyId and Date, so
			// changing either changes the key.
			get {return new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CurrExRKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CurrExRKey(this.CurrncyId, this.Date));}
		 }

       /// <summary>
       /// Compares two objects
       /// </summary>
       /// <param name="o">Object being compared against this object</param>
       /// <returns>true if both objects are equal</returns>
        public override bool Equals(object o)
        {
            // The base comparison must hold first. The cast below assumes that base.Equals rejects
            // objects of another type; otherwise it throws InvalidCastException.
            if (!base.Equals(o))
            {
                return false;
            }
            ExchangeRateDHO tmpDHO;
            tmpDHO = (ExchangeRateDHO)o;

            if (!object.Equals(this.m_currncyId, tmpDHO.m_currncyId))
            {
            	return false;
            }
            if (!object.Equals(this.m_date, tmpDHO.m_date))
            {
            	return false;
            }
            // ExchRate is compared as an exact double, so rates that differ only by rounding count
            // as different.
            if (!object.Equals(this.m_exchRate, tmpDHO.m_exchRate))
            {
            	return false;
            }

			return true;
        }
		/// generates a hashCode
		public override int GetHashCode()
		{
			// The hash comes only from the base class, so it stays the same when CurrncyId, Date
			// or ExchRate change. Objects that are equal here also pass base.Equals, which keeps
			// hashing consistent with Equals.
			return base.GetHashCode();
		}

        /// <summary>
        /// Creates a copy of a DHO
        /// </summary>
        /// <returns>A copy of a DHO</returns>
        public override object Clone()
        {
            // The base clone is returned as it is, with nothing extra copied at this level.
            ExchangeRateDHO tmpDHO = (ExchangeRateDHO)base.Clone();
            
            return tmpDHO;
        }

		public override Revision CreateNewRevision()
		{
			// Each new revision of an exchange rate is an audit stamp.
			return new AuditStampRevision();
		}
	}
}
