using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess {

  /// <summary>
  /// This is a data holder class used to store data for the business logic layer.
  /// </summary>
	[Serializable]
  public class ProjBalanceFwdDHO : ProjBalanceFwdBaseDHO
  {

		/// <summary>
		/// Initializes a new instance of this type.
		/// </summary>
		public ProjBalanceFwdDHO() : base()
		{
		}


		/// <summary>
		/// Initializes a new instance of this type.
		/// </summary>
		public ProjBalanceFwdDHO(int acctId, int deptId, int prjId) : base()
		{
			AcctId = acctId;
			DeptId = deptId;
			PrjId = prjId;
		}

		#region Properties


		/// <summary>
		/// Gets the object's primary key info.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// The key is built anew from the current values on every read, so it reflects any
				// later change to AcctId, DeptId or PrjId.
				return new KeyInfo<PjBFwdKey>(new PjBFwdKey(AcctId, 
					DeptId, 
					PrjId));
			}
		}

		#endregion

		#region Methods

        /// <summary>
        /// Clones this DHO and returns it as an Object type.
        /// </summary>
        public override object Clone()
        {
            // Nothing is added to the base clone, so this override only returns the result as the
            // derived type.
            ProjBalanceFwdDHO clonedDHO = (ProjBalanceFwdDHO)base.Clone();

            return clonedDHO;
        }


		/// <summary>
		/// Returns an audit stamp revision appropriate to match the audit stamp.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			// The revision is an audit stamp, which fits the concurrency check that compares audit
			// stamps.
			return new AuditStampRevision();
		}
                
		#endregion

    }
}
