/*
 * Holds one row of a per-company report: a company ID with its amount and foreign amount, filled
 * by CompYtsDataRptDataDLO. Equals matches on the exact type and all three fields.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
	public class CompYtsDataRptDataDHO : TransientDHO
	{
		// Private members
		private int m_lCompId;
		private double m_dYts;
        private double m_dForYts;

		// Properties
		public int lCompId
		{
			get { return m_lCompId; }
			set { m_lCompId = value; }
		}

		public double dYts
		{
			get { return m_dYts; }
			set { m_dYts = value; }
		}

        public double dForYts
        {
            get { return m_dForYts; }
            set { m_dForYts = value; }
        }

		// Methods
		public override bool Equals(object o)
		{
			if (o == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, o))
			{
				return true;
			}

			if (this.GetType() != o.GetType())
			{
				return false;
			}

			CompYtsDataRptDataDHO that = (CompYtsDataRptDataDHO)o;

			// The doubles are compared exactly, so values that differ only by rounding, or any
			// NaN, make two separate objects unequal.
			if (this.m_lCompId != that.m_lCompId ||
				this.m_dYts != that.m_dYts ||
				this.m_dForYts != that.m_dForYts )
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
