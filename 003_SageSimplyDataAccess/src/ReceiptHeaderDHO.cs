/*
 * Defines a serializable receipt header record on the cheque header base. The record's identity is
 * its ChequeID, clones come back typed as receipt headers, and new revisions are audit-stamp
 * revisions.
 */
namespace Sage.Simply.DataAccess
{
    using System;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    [Serializable]
    public class ReceiptHeaderDHO: APARChequeHeaderDHO
    {
        #region constructors
        public ReceiptHeaderDHO()
            : base()
        {
        }

        public ReceiptHeaderDHO(int chqId)
            : base()
        {
            this.ChequeID = chqId;
        }

        #endregion

        #region Public Overrides

        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            get
            {
                // Built fresh from the current ChequeID on each read, so changing ChequeID later
                // also changes the key.
                return new KeyInfo<int>(this.ChequeID);
            }
        }

        public override object Clone()
        {
            var item = (ReceiptHeaderDHO)base.Clone();
            return item;
        }

        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

        #endregion

    }
}
