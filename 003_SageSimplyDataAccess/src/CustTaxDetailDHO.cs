/*
 * Serializable data object that holds the exemption flag and tax id for one customer and tax
 * authority. Key is rebuilt from CustId and TaxAuth on each read. Equals layers the four fields
 * over the base comparison, while GetHashCode and Clone defer wholly to the base.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
   /// <summary>
   /// One customer's exemption setting and tax id for one tax authority; the key is the customer
   /// id and tax authority pair.
   /// </summary>
   [Serializable]
   public class CustTaxDetailDHO : SimplyDHO
   {
      #region Member Variables

      private int m_custId;
      private int m_taxAuth;
      private bool m_exempt;
      /// <summary>
      /// Starts as an empty string rather than null, so a new object reports an empty tax id until
      /// one is set.
      /// </summary>
      private string m_taxId = string.Empty;

      #endregion  //Member Variables

      #region  Constructors & Destructor

      /// <summary>
      /// Leaves both key parts at 0 until CustId and TaxAuth are set, so Key reads as (0, 0)
      /// meanwhile.
      /// </summary>
      public CustTaxDetailDHO()
      {
      }

      /// <summary>
      /// Sets the key: customer id and tax authority.
      /// </summary>
      public CustTaxDetailDHO(int custId, int taxAuth)
      {
         m_custId = custId;
         m_taxAuth = taxAuth;
      }

      #endregion  //Constructors & Destructor

      #region Properties

      public int CustId
      {
         [System.Diagnostics.DebuggerStepThrough()]
         get { return m_custId; }

         [System.Diagnostics.DebuggerStepThrough()]
         set { m_custId = value; }
      }

      public int TaxAuth
      {
         [System.Diagnostics.DebuggerStepThrough()]
         get { return m_taxAuth; }

         [System.Diagnostics.DebuggerStepThrough()]
         set { m_taxAuth = value; }
      }

      public bool Exempt
      {
         [System.Diagnostics.DebuggerStepThrough()]
         get { return m_exempt; }

         [System.Diagnostics.DebuggerStepThrough()]
         set { m_exempt = value; }
      }

      public string TaxId
      {
         [System.Diagnostics.DebuggerStepThrough()]
         get { return m_taxId; }

         [System.Diagnostics.DebuggerStepThrough()]
         set { m_taxId = value; }
      }

      #endregion  //Properties

      #region DHO Overrides

      public override KeyInfoBase Key
      {
         // A new key is built from the current CustId and TaxAuth each time, so changing either
         // after the object sits in a keyed collection changes the key it reports.
         get { return new KeyInfo<KeyInfoWrapper.CusTxDtKey>(new KeyInfoWrapper.CusTxDtKey(this.CustId, this.TaxAuth)); }
      }

      /// <summary>
      /// Equal only when the base comparison passes and customer, authority, exemption flag and
      /// tax id all match.
      /// </summary>
      public override bool Equals(object o)
      {
         if(!base.Equals(o))
         {
            return false;
         }
         // Reached only after base.Equals passed; the cast expects o to be a CustTaxDetailDHO.
         CustTaxDetailDHO dho = (CustTaxDetailDHO)o;
         // The tax id is compared by value and case-sensitively, so "A1" and "a1" make the objects
         // unequal.
         if(!object.Equals(this.m_custId, dho.m_custId) ||
            !object.Equals(this.m_taxAuth, dho.m_taxAuth) ||
            !object.Equals(this.m_exempt, dho.m_exempt) ||
            !object.Equals(this.m_taxId, dho.m_taxId))
         {
            return false;
         }

         return true;
      }

      public override int GetHashCode()
      {
         // The hash comes from the base alone, so none of the four fields here change it.
         return base.GetHashCode();
      }

      public override object Clone()
      {
         CustTaxDetailDHO cloned = (CustTaxDetailDHO)base.Clone();
         return cloned;
      }

      public override Revision CreateNewRevision()
      {
         // Each call returns a new AuditStampRevision.
         return new AuditStampRevision();
      }
      #endregion  //DHO Overrides
   }
}
