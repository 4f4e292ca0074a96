using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Department balances for one account, holding this year and last year side by side in home
    /// and foreign currency.
    /// </summary>
    public class DepartmentRelationData : TransientEntity
    {
        public DepartmentRelationData() : base()
        {
            DepartmentRelationDataDHO data = new DepartmentRelationDataDHO();	                        
            TransientDHO = data; 
        }

        /// <summary>
        /// Rows built from loaded data share that data store, so changes through these properties
        /// go into it.
        /// </summary>
        public DepartmentRelationData(DepartmentRelationDataDHO dho) : base(dho)
        {
        }

        /// <summary>Gets or sets the unique ID for the account this department data refers to</summary>
        public int AcctID
        {
            get { return MyTransientDHO.lAcctIntId; }
            set { MyTransientDHO.lAcctIntId = value; }
        }

        /// <summary>Gets or sets the unique ID for the department to which this data refers</summary>
        public int DeptID
        {
            get { return MyTransientDHO.lDeptIntId; }
            set { MyTransientDHO.lDeptIntId = value; }
        }

        /// <summary>Gets or sets the start balance for the department this year</summary>
        public double StartBalance
        {
            get { return MyTransientDHO.dYts; }
            set { MyTransientDHO.dYts = value; }
        }

        /// <summary>Gets or sets the current balance for the department this year</summary>
        public double CurrentBalance
        {
            get { return MyTransientDHO.dYtc; }
            set { MyTransientDHO.dYtc = value; }
        }

        /// <summary>Gets or sets the start balance for the department this year in the foreign currency</summary>
        public double ForeignStartBalance
        {
            get { return MyTransientDHO.dForYts; }
            set { MyTransientDHO.dForYts = value; }
        }

        /// <summary>Gets or sets the current balance for the department this year in the foreign currency</summary>
        public double ForeignCurrentBalance
        {
            get { return MyTransientDHO.dForYtc; }
            set { MyTransientDHO.dForYtc = value; }
        }

        /// <summary>Gets or sets whether the department is used for the current year</summary>
        public bool IsUsed
        {
            get { return MyTransientDHO.bUsedTY; }
            set { MyTransientDHO.bUsedTY = value; }
        }

        /// <summary>Gets or sets the start balance for the department last year</summary>
        public double StartBalanceLY
        {
            get { return MyTransientDHO.dYtsLY; }
            set { MyTransientDHO.dYtsLY = value; }
        }

        /// <summary>Gets or sets the current balance for the department last year</summary>
        public double CurrentBalanceLY
        {
            get { return MyTransientDHO.dYtcLY; }
            set { MyTransientDHO.dYtcLY = value; }
        }

        /// <summary>Gets or sets the start balance for the department last year in the foreign currency</summary>
        public double ForeignStartBalanceLY
        {
            get { return MyTransientDHO.dForYtsLY; }
            set { MyTransientDHO.dForYtsLY = value; }
        }

        /// <summary>Gets or sets the current balance for the department last year in the foreign currency</summary>
        public double ForeignCurrentBalanceLY
        {
            get { return MyTransientDHO.dForYtcLY; }
            set { MyTransientDHO.dForYtcLY = value; }
        }

        /// <summary>Gets or sets whether the department is used for last year</summary>
        public bool IsUsedLY
        {
            get { return MyTransientDHO.bUsedLY; }
            set { MyTransientDHO.bUsedLY = value; }
        }

        /// <summary>
        /// Gets the DHO.
        /// </summary>
        public new DepartmentRelationDataDHO MyTransientDHO
        {
            get { return TransientDHO as DepartmentRelationDataDHO; }
        }
    }
}
