/*
 * Models a serializable payment header on the cheque header base, keyed by ChequeID, with a typed
 * clone and audit-stamp revisions.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess {
[Serializable]
public class PaymentHeaderDHO : APARChequeHeaderDHO {
public PaymentHeaderDHO() : base() {
}
public PaymentHeaderDHO( int chqId ) : base() {
    ChequeID = chqId;
}
public override KeyInfoBase Key { 
get {
    // A fresh key is built from ChequeID on each read, so it follows any later change to the ID.
    return new KeyInfo<int>( ChequeID);
}
}
    public override object Clone() {
        PaymentHeaderDHO newClone = (PaymentHeaderDHO)(base.Clone());
        return newClone;
    }

    public override Revision CreateNewRevision() {
        return new AuditStampRevision();
    }
}
}
