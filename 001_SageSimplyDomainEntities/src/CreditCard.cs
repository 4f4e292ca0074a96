/*
 * Adds hand-written parts to the credit card entity: a name-length constant equal to the
 * 13-character limit on Name, and three account-number properties for the asset, payable and
 * expense accounts. Each property is stored on the DHO as an account ID plus a department ID. Its
 * getter builds an IAcctNum from that pair, and its setter writes both IDs between PrePropertySet
 * and PostPropertySet.
 */
namespace Sage.Simply.Domain.Entities
{
    #region Using Declarations

    using System;

    using Sage.Simply.Common;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataTypes;
    using global::Simply.Domain.Utility;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;

    #endregion /* Using Declarations */

	/// <summary>
	/// Code for entity <see cref="CreditCard"/> that will not be
    /// overwritten at code gen time.
	/// </summary>
	/// <date>12/23/2006 2:30:54 PM</date>
	public partial class CreditCard
    {
        // Business logic...
        public const int LENGTH_NAME = 13;

        #region IAcctNum properties

        // ---------------------------
        public IAcctNum AcctNumAsset
        {
            // Each read builds a fresh IAcctNum from the stored pair, so callers must compare
            // results with Equals rather than by reference.
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(MyDHO.ActAssId, MyDHO.DptAssId); }
            set 
            {
                // Assigning an equal account raises no change notifications and leaves the DHO
                // untouched.
                if (!AcctNumAsset.Equals(value))
                {
                    PrePropertySet("AcctNumAsset",
                                   AcctNumAsset,
                                   value); // Only needed if we changed
                    // The account ID and the department ID are written separately, and the
                    // department is derived from the value through AcctNum.GetDepartmentID.
                    MyDHO.ActAssId = value.AcctNumAsID;
                    MyDHO.DptAssId = AcctNum.GetDepartmentID(value);
                    // With no try/finally here, PostPropertySet runs only once both IDs have been
                    // written.
                    PostPropertySet("AcctNumAsset", value);
                }
            }
        }

        public IAcctNum AcctNumPayable
        {
            // Same pattern as the asset account, but over the payable ID pair.
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(MyDHO.ActPayId, MyDHO.DptPayId); }
            set
            {
                if (!AcctNumPayable.Equals(value))
                {
                    PrePropertySet("AcctNumPayable",
                                   AcctNumPayable,
                                   value); // Only needed if we changed
                    MyDHO.ActPayId = value.AcctNumAsID;
                    MyDHO.DptPayId = AcctNum.GetDepartmentID(value); ;
                    PostPropertySet("AcctNumPayable", value);
                }
            }
        }

        public IAcctNum AcctNumExpense
        {
            // Same pattern as the asset account, but over the expense ID pair.
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(MyDHO.ActExpId, MyDHO.DptExpId); }
            set 
            {
                if (!AcctNumExpense.Equals(value))
                {
                    PrePropertySet("AcctNumExpense",
                                   AcctNumExpense,
                                   value); // Only needed if we changed
                    MyDHO.ActExpId = value.AcctNumAsID;
                    MyDHO.DptExpId = AcctNum.GetDepartmentID(value);
                    PostPropertySet("AcctNumExpense", value);
                }
            }
        }
        // ---------------------------

        #endregion IAcctNum properties
    }
}
