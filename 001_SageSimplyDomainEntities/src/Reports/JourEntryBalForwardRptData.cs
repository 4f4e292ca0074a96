using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
	
namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Summary description for JourEntryBalForwardRptData.
    /// </summary>
    public class JourEntryBalForwardRptData : TransientEntity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JourEntryBalForwardRptData() 
        {
            // Builds its own empty holder so Amt and AmtFor have a backing row to read and write.
            JourEntryBalForwardRptDataDHO dho = new JourEntryBalForwardRptDataDHO();
            TransientDHO = dho;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dho"></param>
        public JourEntryBalForwardRptData(JourEntryBalForwardRptDataDHO dho) : base(dho) 
        {    
        }
        
        /// <summary>
        /// Amt property
        /// </summary>
        public Double Amt
        {
            // Balance-forward totals are plain doubles, not Money, so no currency is attached to
            // either sum.
            get { return MyTransientDHO.dAmt; }
            set { MyTransientDHO.dAmt = value; }
        }

        /// <summary>
        /// AmtFor property
        /// </summary>
        public Double AmtFor
        {
            get { return MyTransientDHO.dAmtFor; }
            set { MyTransientDHO.dAmtFor = value; }
        }

        /// <summary>
        /// Handy utility which returns the TransientDHO as type JourEntryBalForwardRptDataDHO.
        /// </summary>
        public JourEntryBalForwardRptDataDHO MyTransientDHO
        {
            // Gives null, not an exception, on a holder of another type.
            get { return this.TransientDHO as JourEntryBalForwardRptDataDHO; }
        }
    }


    /// <summary>
    /// Summary description for JourEntryBalForwardRptDataList.
    /// </summary>
    public class JourEntryBalForwardRptDataList : TransientEntityList<JourEntryBalForwardRptData>
    {
        /// <summary>
        /// Selects journal information based on the Journ entries table name and 
        /// journ entry accounts table name.
        /// </summary>
        /// <param name="jourEntTBName">Name of the Journ entries table.</param>
        /// <param name="jourEntAcctTBName">Name of the Journ entry accounts table.</param>
        /// <param name="acctNum">the <see cref="IAcctNum"/> to search for.</param>
        /// <param name="start">The start date range.</param>
        /// <param name="end">The end date range.</param>
        public void SumJourEntryAmountsByIdDate(string jourEntTBName, string jourEntAcctTBName, 
            IAcctNum acctNum, DateTime? start, DateTime? end)
        {
            // Sums the entry amounts for one account over the date range, using the given table
            // names, and fills this list with the result rows.
            TransformDHOList(new JourEntryBalForwardRptDataDLO().SumJourEntryAmountsByIdDate(ConnectionManager.Instance.GlobalOperation,
                jourEntTBName, jourEntAcctTBName, acctNum, start, end));
        }

        /// <summary>
        /// Selects journal information based on the Journ entries table name and 
        /// journ entry accounts table name given an account and department id.
        /// </summary>
        /// <param name="jourEntTBName">Name of the Journ entry table.</param>
        /// <param name="jourEntAcctTBName">Name of the Journ entry account table.</param>
        /// <param name="acct">The account.</param>
        /// <param name="deptId">The dept id.</param>
        /// <param name="start">The start date range.</param>
        /// <param name="end">The end date range.</param>
        public void SumAcctDeptJourEntryAmountsByIdDate(string jourEntTBName,string jourEntAcctTBName, IAcctNum acct, 
            Int32 deptId, DateTime? start, DateTime? end)
        {
            // Like the account sum, but the department id is passed on its own next to the
            // account.
            TransformDHOList(new JourEntryBalForwardRptDataDLO().SumAcctDeptJourEntryAmountsByIdDate(
                ConnectionManager.Instance.GlobalOperation,jourEntTBName, jourEntAcctTBName, acct, 
                deptId, start, end));
        }

        /// <summary>
        /// Selects journal information based on the Journ entries table name and 
        /// journ entry accounts table name for consolidated companies.
        /// </summary>
        /// <param name="jourEntTBName">Name of the Journ entry table.</param>
        /// <param name="jourEntAcctTBName">Name of the Journ entry account table.</param>
        /// <param name="acct">The account.</param>
        /// <param name="start">The start date range.</param>
        /// <param name="end">The end date range.</param>
        public void SumConsdCompJourEntryAmountsByIdDate(string jourEntTBName, string jourEntAcctTBName, IAcctNum acct,
            DateTime? start, DateTime? end)
        {
            // Sums the amounts for the consolidated companies through the global connection.
            TransformDHOList(new JourEntryBalForwardRptDataDLO().SumConsdCompJourEntryAmountsByIdDate(
                ConnectionManager.Instance.GlobalOperation, jourEntTBName, jourEntAcctTBName, acct,
                start, end));
        }
        
        /// <summary>
        /// Selects journal information based on the Journ entries table name and 
        /// journ entry accounts table name for subsidiary companies.
        /// </summary>
        /// <param name="jourEntTBName">Name of the Journ entry table.</param>
        /// <param name="jourEntAcctTBName">Name of the Journ entry account table.</param>
        /// <param name="acct">The account.</param>
        /// <param name="compId">The company id.</param>
        /// <param name="start">The start date range.</param>
        /// <param name="end">The end date range.</param>
        public void SumSubsidCompJourEntryAmountsByIdDate(string jourEntTBName,string jourEntAcctTBName, IAcctNum acct, 
            Int32 compId, DateTime? start, DateTime? end)
        {
            // Limits the sum to the one company given by compId.
            TransformDHOList(new JourEntryBalForwardRptDataDLO().SumSubsidCompJourEntryAmountsByIdDate(
                ConnectionManager.Instance.GlobalOperation,jourEntTBName, jourEntAcctTBName, acct, compId,
                start, end));
        }

        /// <summary>
        /// Clone a JourEntryBalForwardRptDataList
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The clone is built as the concrete list type before the rows are copied in.
            JourEntryBalForwardRptDataList clone = new JourEntryBalForwardRptDataList();
            CopyTo(clone);
            return clone;
        }

        /// <summary>
        /// Transform a dho into entity
        /// </summary>
        /// <param name="dho"></param>
        /// <returns></returns>
        protected override JourEntryBalForwardRptData TransformDHO(TransientDHO dho)
        {
            // A direct cast is used, so a holder of another type throws InvalidCastException at
            // once.
            JourEntryBalForwardRptDataDHO dhoJourEntryBalForwardRptData = (JourEntryBalForwardRptDataDHO)dho;
            return new JourEntryBalForwardRptData(dhoJourEntryBalForwardRptData);
        }
    }

}
