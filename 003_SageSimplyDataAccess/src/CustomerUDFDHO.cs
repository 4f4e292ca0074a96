using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	#region DHO Class

	/// <summary>
	/// <para>Encapsulates a Customer Record UDF
	/// from the tCusUDF table in the Simply.
	/// </para>
	/// </summary>
	[Serializable]
    public class CustomerUDFDHO : NonAcctUDFDHO
    {
        /// <summary>
        /// Constructor which builds a <see cref="CustomerUDFDHO"/>
		/// from the default values in the Simply.
        /// </summary>
		public CustomerUDFDHO() : base()
		{}

        /// <summary>
        /// Constructor which builds a <see cref="CustomerUDFDHO"/>
        /// from the default values, with the given id.
        /// </summary>
        /// <param name="id">
        /// Identifies the customer whose UDF this is.
        /// </param>
		public CustomerUDFDHO(int id) : base()
		{
            ID = id;
        }

        #region Properties

        /// <summary>
        /// Gets a key for accessing this type of object.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // The key holds only the ID, matching the single primary key column lCusId and the
                // KeyInfo<int> that the DLO reads back from a row.
                return new KeyInfo<int>(ID);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an exact duplicate of this DHO, with the same keys.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // No extra fields are copied here because the only key is the ID, which the base clone
            // already handles.
            CustomerUDFDHO result = (CustomerUDFDHO) base.Clone();

            //parent will copy atleast underlying table's key fields
            //Other Key fields, if any, must be copied from here.

            return result;
        }

        /// <summary>
        /// Creates a new <see cref="AuditStampRevision"/> object.
        /// </summary>
        /// <returns>
        /// A new <see cref="AuditStampRevision"/> object.
        /// </returns>
        public override Revision CreateNewRevision()
        {
            // An audit stamp revision goes with the four stamp columns the DLO lists as revision
            // columns and checks in its update WHERE clause.
            return new AuditStampRevision();
        }
    
        #endregion


    }

	#endregion //End DHO Class

}
