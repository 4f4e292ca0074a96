/*
 * Holds one row of project actual amounts: a project id, an account id, an account department id
 * and a double amount. ProjectAccountActualAmountsDLO creates and fills it, and Equals compares it
 * by value.
 */
namespace Sage.Simply.DataAccess
{
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    public class ProjectAccountActualAmountsDHO : TransientDHO
    {
        private double m_dActualAmount;
        private int m_lAcctDptId;
        private int m_lAcctId;
        private int m_lPrjId;

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }
            if (ReferenceEquals(this, o))
            {
                return true;
            }
            // An exact runtime type match is required, so a subclass instance never equals an
            // instance of this class, even when every field is the same.
            if (base.GetType() != o.GetType())
            {
                return false;
            }
            ProjectAccountActualAmountsDHO other = (ProjectAccountActualAmountsDHO) o;
            // All four fields must match. The amount is compared with plain ==, so 100.0 and
            // 100.00000001 count as different rows.
            if (((this.m_lPrjId == other.m_lPrjId) && (this.m_lAcctId == other.m_lAcctId)) && ((this.m_lAcctDptId == other.m_lAcctDptId) && (this.m_dActualAmount == other.m_dActualAmount)))
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public double dActualAmount
        {
            get
            {
                return this.m_dActualAmount;
            }
            set
            {
                this.m_dActualAmount = value;
            }
        }

        public int lAcctDptId
        {
            get
            {
                return this.m_lAcctDptId;
            }
            set
            {
                this.m_lAcctDptId = value;
            }
        }

        public int lAcctId
        {
            get
            {
                return this.m_lAcctId;
            }
            set
            {
                this.m_lAcctId = value;
            }
        }

        public int lPrjId
        {
            get
            {
                return this.m_lPrjId;
            }
            set
            {
                this.m_lPrjId = value;
            }
        }
    }
}
