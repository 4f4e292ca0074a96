/*
 * Payroll summary record identified by a single integer employee id, with cloning delegated to the
 * base and new revisions fixed to audit stamps so the framework can copy and audit it.
 */
using System;
using System.Data.SqlClient;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    [Serializable()]
    public class PayrollSumDHO : PayrollSumBaseDHO
    {
        public PayrollSumDHO() { }

        public PayrollSumDHO(int empId) : base() { EmpId = empId; }

        public override KeyInfoBase Key
        {
            // Built fresh from EmpId on each read, so setting EmpId later changes the key.
            get { return new KeyInfo<int>(EmpId); }
        }

        public override object Clone()
        {
            PayrollSumDHO payrollSum = (PayrollSumDHO)base.Clone();
            return payrollSum;
        }

        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
    }
}
