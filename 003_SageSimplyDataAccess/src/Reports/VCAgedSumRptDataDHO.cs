/*
 * Holds one summary report row: three IDs, a name, a total, a current amount and three aged
 * amounts, filled by position in VCAgedSumRptDataDLO. Equals treats two rows as equal only when
 * all nine values match exactly.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
  public class VCAgedSumRptDataDHO : TransientDHO
  {
    #region Private Members

    
    private int m_lDeptId;
    private int m_lCurrId;
    private int m_lVCId;
    /// <summary>
    /// Starts as an empty string, so sName reads non-null until a caller assigns null.
    /// </summary>
    private string m_sName = string.Empty;
    private double m_TotalAmt;
    private double m_CurrentAmt;
    private double m_Age1Amt;
    private double m_Age2Amt;
    private double m_Age3Amt;

    #endregion
    #region Public Properties

    public int lDeptId
    {
      get { return this.m_lDeptId; }
      set { m_lDeptId = value; }
    }

    public int lCurrId
    {
      get { return this.m_lCurrId; }
      set { m_lCurrId = value; }
    }

    public int lVCId
    {
      get { return this.m_lVCId; }
      set { m_lVCId = value; }
    }

    public string sName
    {
      get { return this.m_sName; }
      set { m_sName = value; }

    }

    public double TotalAmt
    {
      get { return this.m_TotalAmt; }
      set { this.m_TotalAmt = value; }

    }

    public double CurrentAmt
    {
      get { return this.m_CurrentAmt; }
      set { this.m_CurrentAmt = value; }
    }

    public double Age1Amt
    {
      get { return this.m_Age1Amt; }
      set { this.m_Age1Amt = value; }
    }

    public double Age2Amt
    {
      get { return this.m_Age2Amt; }
      set { this.m_Age2Amt = value; }
    }

    public double Age3Amt
    {
      get { return this.m_Age3Amt; }
      set { this.m_Age3Amt = value; }
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Value equality over all nine fields. The exact type check means a subclass instance never
    /// equals a plain instance, even when every value is identical.
    /// </summary>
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

      VCAgedSumRptDataDHO oTransientDHO = (VCAgedSumRptDataDHO)o;

      // Doubles are compared exactly, so 0.1 and 0.1000001 count as different, and a NaN in any
      // amount makes two distinct objects unequal even when they hold the same values. Strings are
      // compared by value, so separate instances with the same text match.
      if (
         ((this.m_lDeptId != oTransientDHO.m_lDeptId) ||
         (this.m_lCurrId != oTransientDHO.m_lCurrId) ||
         (this.m_lVCId != oTransientDHO.m_lVCId) ||
         (this.m_sName != oTransientDHO.m_sName) ||
         (this.m_TotalAmt != oTransientDHO.m_TotalAmt) ||
         (this.m_CurrentAmt != oTransientDHO.m_CurrentAmt) ||
         (this.m_Age1Amt != oTransientDHO.m_Age1Amt) ||
         (this.m_Age2Amt != oTransientDHO.m_Age2Amt) ||
         (this.m_Age3Amt != oTransientDHO.m_Age3Amt))

         )
      {
        return false;
      }

      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    #endregion
  }
}
