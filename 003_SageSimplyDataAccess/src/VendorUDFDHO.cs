/*
 * Holds one vendor's user-defined fields, with their values and the ID coming from the
 * NonAcctUDFDHO base. It is keyed by a plain integer ID, the same key type VendorUDFDLO accepts in
 * its key lookups. Cloning is left to the base, and new revisions are audit-stamp revisions.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
   [Serializable]
   public class VendorUDFDHO : NonAcctUDFDHO
   {
      public VendorUDFDHO()
      {
      }

      public VendorUDFDHO(int id)
      {
      }

      #region DHO Overrides

      public override KeyInfoBase Key
      {
         // Built fresh on each read from the current ID, giving an int key that
         // VendorUDFDLO.LookupKeyColumnNames maps to lVenId.
         get { return new KeyInfo<int>(ID); }
      }

      public override object Clone()
      {
         VendorUDFDHO cloned = (VendorUDFDHO)base.Clone();
         return cloned;
      }

      public override Revision CreateNewRevision()
      {
         return new AuditStampRevision();
      }
#endregion
   }
}
