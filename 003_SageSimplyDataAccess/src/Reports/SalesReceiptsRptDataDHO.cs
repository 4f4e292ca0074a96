/*
 * Holds one summary row of the sales receipts report: a type code, a card name, a transaction
 * count and an amount, filled by SalesReceiptsRptDataDLO. Equality compares these four values.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
   [Serializable()]
   public class SalesReceiptsRptDataDHO : TransientDHO
   {
      private int m_lType = 0;
      public int lType
      {
         get { return m_lType; }
         set	{ m_lType = value; }
      }

      private string m_sCCName;
      public string sCCName
      {
         get { return m_sCCName; }
         set	{ m_sCCName = value; }
      }

      private int m_lNumTran = 0;
      public int lNumTran
      {
         get { return m_lNumTran; }
         set	{ m_lNumTran = value; }
      }

      private double m_dAmt = 0;
      public double dAmt
      {
         get { return m_dAmt; }
         set	{ m_dAmt = value; }
      }

      /// <summary>
      /// The types must match exactly, so a derived instance never equals a base one. Strings
      /// compare by value, so two null names are equal, and amounts use exact double equality.
      /// </summary>
      public override bool Equals(object o)
      {
         if ( o == null )
            return false;

         if ( object.ReferenceEquals( this, o ) )
            return true;

         if ( GetType() != o.GetType() )
            return false;

         SalesReceiptsRptDataDHO dho = (SalesReceiptsRptDataDHO)o;

         if ( m_lType != dho.m_lType ||
            m_sCCName != dho.m_sCCName ||
            m_lNumTran != dho.m_lNumTran ||
            m_dAmt != dho.m_dAmt )
            return false;

         return true;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode ();
      }
   }
}
