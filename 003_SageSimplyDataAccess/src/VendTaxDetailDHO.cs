/*
 * Holds one vendor's tax setting for one tax authority: the vendor id, the tax authority number
 * and whether the vendor is exempt. Its key combines vendor id and tax authority into a
 * VenTxDtKey, so one vendor can have a separate row per authority. Equals adds the three fields to
 * whatever base equality checks, while the hash code and cloning come from the base alone. New
 * revisions are audit-stamp revisions.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
   [Serializable]
   public class VendTaxDetailDHO : SimplyDHO
   {
      #region Member Variables

      private int m_venId;
      private int m_taxAuth;
      private bool m_exempt;

      #endregion  //Member Variables

      #region  Constructors & Destructor

      public VendTaxDetailDHO()
      {
      }

      public VendTaxDetailDHO(int venId, int taxAuth)
      {
      }

      #endregion  //Constructors & Destructor

      #region Properties

      public int VenId
      {
         [System.Diagnostics.DebuggerStepThrough()]
         get { return m_venId; }

         [System.Diagnostics.DebuggerStepThrough()]
         set { m_venId = value; }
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

      #endregion  //Properties

      #region DHO Overrides

      public override KeyInfoBase Key
      {
         // A new key object is built on every read, so it always reflects the current VenId and
         // TaxAuth values.
         get { return new KeyInfo<KeyInfoWrapper.VenTxDtKey>(new KeyInfoWrapper.VenTxDtKey(this.VenId, this.TaxAuth)); }
      }

      /// <summary>
      /// The cast after the base check relies on base.Equals having already rejected objects it
      /// does not treat as comparable; only then are vendor id, tax authority and the exempt flag
      /// compared.
      /// </summary>
      public override bool Equals(object o)
      {
         if(!base.Equals(o))
         {
            return false;
         }
         VendTaxDetailDHO dho = (VendTaxDetailDHO)o;
         if(!object.Equals(this.m_venId, dho.m_venId) ||
            !object.Equals(this.m_taxAuth, dho.m_taxAuth) ||
            !object.Equals(this.m_exempt, dho.m_exempt))
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// The hash comes only from the base, so the three fields compared in Equals do not affect
      /// it.
      /// </summary>
      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      public override object Clone()
      {
         VendTaxDetailDHO cloned = (VendTaxDetailDHO)base.Clone();
         return cloned;
      }

      public override Revision CreateNewRevision()
      {
         return new AuditStampRevision();
      }
      #endregion  //DHO Overrides
   }
}
