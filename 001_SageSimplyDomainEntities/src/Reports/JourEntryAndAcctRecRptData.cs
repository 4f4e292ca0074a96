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
    /// Summary description for JourEntryAndAcctRecRptData.
    /// </summary>
    public class JourEntryAndAcctRecRptData : TransientEntity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JourEntryAndAcctRecRptData() 
        {
            // The parameterless form builds its own empty holder so every property below has a
            // backing row; without it MyTransientDHO would be null and each accessor would throw.
            JourEntryAndAcctRecRptDataDHO dho = new JourEntryAndAcctRecRptDataDHO();
            TransientDHO = dho;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dho"></param>
        public JourEntryAndAcctRecRptData(JourEntryAndAcctRecRptDataDHO dho) : base(dho) 
        {    
        }

        /// <summary>
        /// ID property
        /// </summary>
        public int ID
        {
            // Each property reads and writes the holder directly, so a change here is seen by
            // anyone else sharing the same holder object.
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }

        /// <summary>
        /// JourDate property
        /// </summary>
        public DateTime? JourDate
        {
            get { return MyTransientDHO.dtJourDate; }
            set { MyTransientDHO.dtJourDate = value; }
        }

        /// <summary>
        /// Module property
        /// </summary>
        public Int16 Module
        {
            get { return MyTransientDHO.nModule; }
            set { MyTransientDHO.nModule = value; }
        }

        /// <summary>
        /// Type property
        /// </summary>
        public Int16 Type
        {
            get { return MyTransientDHO.nType; }
            set { MyTransientDHO.nType = value; }
        }

        /// <summary>
        /// Source property
        /// </summary>
        public string Source
        {
            get { return MyTransientDHO.sSource; }
            set { MyTransientDHO.sSource = value; }
        }

        /// <summary>
        /// TranComment property
        /// </summary>
        public string TranComment
        {
            get { return MyTransientDHO.sComment; }
            set { MyTransientDHO.sComment = value; }
        }

        /// <summary>
        /// Currency property
        /// </summary>
        public CurrencyInfo Currency
        {
            // A new CurrencyInfo is built from the stored id on every read, so changing the
            // returned object does not change this row; assign Currency again to store a different
            // id.
            get { return new CurrencyInfo(this.MyTransientDHO.lCurrncyId); }
            // Only the currency id is kept; a null value throws here.
            set { this.MyTransientDHO.lCurrncyId = value.ID; }
        }

        /// <summary>
        /// ExchRate property
        /// </summary>
        public double ExchRate
        {
            get { return MyTransientDHO.dExchRate; }
            set { MyTransientDHO.dExchRate = value; }
        }

        /// <summary>
        /// RecId property
        /// </summary>
        public int RecId
        {
            get { return MyTransientDHO.lRecId; }
            set { MyTransientDHO.lRecId = value; }
        }

        /// <summary>
        /// PymtClass property
        /// </summary>
        public Int16 PymtClass
        {
            get { return MyTransientDHO.nPymtClass; }
            set { MyTransientDHO.nPymtClass = value; }
        }

        /// <summary>
        /// Comment2 property
        /// </summary>
        public string Comment2
        {
            get { return MyTransientDHO.sComment2; }
            set { MyTransientDHO.sComment2 = value; }
        }

        /// <summary>
        /// Cmt2Date property
        /// </summary>
        public DateTime? Cmt2Date
        {
            get { return MyTransientDHO.dtCmt2Date; }
            set { MyTransientDHO.dtCmt2Date = value; }
        }

        /// <summary>
        /// Exported property
        /// </summary>
        public Boolean Exported
        {
            get { return MyTransientDHO.bExported; }
            set { MyTransientDHO.bExported = value; }
        }

        /// <summary>
        /// JourEnt_lCompId property
        /// </summary>
        public int JourEnt_lCompId
        {
            get { return MyTransientDHO.tJourEnt_lCompId; }
            set { MyTransientDHO.tJourEnt_lCompId = value; }
        }

        /// <summary>
        /// AcctEntry property
        /// </summary>
        public Boolean AcctEntry
        {
            get { return MyTransientDHO.bAcctEntry; }
            set { MyTransientDHO.bAcctEntry = value; }
        }

        /// <summary>
        /// AEImport property
        /// </summary>
        public Boolean AEImport
        {
            get { return MyTransientDHO.bAEImport; }
            set { MyTransientDHO.bAEImport = value; }
        }

        /// <summary>
        /// JEntId property
        /// </summary>
        public int JEntId
        {
            get { return MyTransientDHO.lJEntId; }
            set { MyTransientDHO.lJEntId = value; }
        }

        /// <summary>
        /// LineNum property
        /// </summary>
        public Int16 LineNum
        {
            get { return MyTransientDHO.nLineNum; }
            set { MyTransientDHO.nLineNum = value; }
        }

        /// <summary>
        /// AccountNumber property
        /// </summary>
        public IAcctNum AccountNumber
        {
            // The account number is rebuilt from two stored ids, account and department, on every
            // read, through the version factory.
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(MyTransientDHO.lAcctId, MyTransientDHO.lAcctDptId); }
            set
            {
                // The account id and the department id are always written together so the pair
                // stays consistent with what the getter rebuilds.
                MyTransientDHO.lAcctId = value.AcctNumAsID;
                MyTransientDHO.lAcctDptId = AcctNum.GetDepartmentID( value);
            }
        }

        /// <summary>
        /// Amount property
        /// </summary>
        public Money Amount
        {
            // Amount carries no currency, while AmountFor below is tied to Currency.
            get { return new Money(MyTransientDHO.dAmount); }
            set { MyTransientDHO.dAmount = value.Amount; }
        }

        /// <summary>
        /// AmountFor property
        /// </summary>
        public Money AmountFor
        {
            // The foreign amount takes its currency from the stored currency id, so it always
            // matches Currency.
            get { return new Money( this.MyTransientDHO.dAmountFor , this.Currency ); }
            set
            {
                // Setting AmountFor also overwrites the row's currency id, so Currency changes as
                // a side effect.
                this.MyTransientDHO.dAmountFor = value.Amount;
                this.Currency = value.Currency;
            }
        }

        /// <summary>
        /// LineComment property
        /// </summary>
        public string LineComment
        {
            get { return MyTransientDHO.szComment; }
            set { MyTransientDHO.szComment = value; }
        }

        /// <summary>
        /// CompanyID property
        /// </summary>
        public int CompanyID
        {
            // CompanyID reads the company id of the account line, while JourEnt_lCompId reads the
            // one on the entry itself; the two are kept apart.
            get { return MyTransientDHO.tJEntAct_lCompId; }
            set { MyTransientDHO.tJEntAct_lCompId = value; }
        }

        /// <summary>
        /// Handy utility which returns the TransientDHO as type JourEntryAndAcctRecRptDataDHO.
        /// </summary>
        public JourEntryAndAcctRecRptDataDHO MyTransientDHO
        {
            // The "as" cast gives null, not an exception, when the holder is of another type, so a
            // wrong holder only fails later when a property is used.
            get { return this.TransientDHO as JourEntryAndAcctRecRptDataDHO; }
        }
    }


    /// <summary>
    /// Summary description for JourEntryAndAcctRecRptDataList.
    /// </summary>
    public class JourEntryAndAcctRecRptDataList : TransientEntityList<JourEntryAndAcctRecRptData>
    {
        /// <summary>
        /// Selects the journal entry recs by date which match the account id and
        /// account department id.
        /// </summary>
        /// <param name="jourEntTBName">Name of the Journ entry table use to select.</param>
        /// <param name="jourEntAcctTBName">Name of the Journ entry account table to use to select.</param>
        /// <param name="acct">The <see cref="IAcctNum"/> that is applied to the select.</param>
        /// <param name="start">The start date of the range to select.</param>
        /// <param name="end">The end date of the range to select.</param>
        /// <param name="orderByDate">if set to <c>true</c> select will order by date.</param>
        /// <param name="incCorrections">if set to <c>true</c> includes corrections.</param>
        /// <param name="reversalJourType">Type of the reversal jour.</param>
        /// <param name="reversedJourType">Type of the reversed jour.</param>
        /// <param name="adjustJourType">Type of the adjust jour.</param>
        public void SelectJourEntRecAndJourEntAcctByDate(string jourEntTBName,string jourEntAcctTBName, IAcctNum acct,
            DateTime? start, DateTime? end,bool orderByDate, bool incCorrections, int reversalJourType, int reversedJourType, int adjustJourType)
        {
            // The table names are passed through so the same query can run against different
            // journal and journal-account tables; the result replaces the list contents through
            // TransformDHOList.
            TransformDHOList(new JourEntryAndAcctRecRptDataDLO().SelectJourEntRecAndJourEntAcctByDate(ConnectionManager.Instance.GlobalOperation,
                jourEntTBName, jourEntAcctTBName, acct, start , end, orderByDate, incCorrections,
                reversalJourType, reversedJourType, adjustJourType));
        }        
        
        /// <summary>
        /// Select 
        /// </summary>
        /// <param name="jourEntTBName">Name of the Journ entry table use to select.</param>
        /// <param name="jourEntAcctTBName">Name of the Journ entry account table to use to select.</param>
        /// <param name="acct">The <see cref="IAcctNum"/> that is applied to the select.</param>
        /// <param name="start">The start date of the range to select.</param>
        /// <param name="end">The end date of the range to select.</param>
        /// <param name="orderByDate">if set to <c>true</c> [order by date].</param>
        /// <param name="incCorrections">if set to <c>true</c> [inc corrections].</param>
        /// <param name="reversalJourType">Type of the reversal jour.</param>
        /// <param name="reversedJourType">Type of the reversed jour.</param>
        /// <param name="adjustJourType">Type of the adjust jour.</param>
        public void SelectConsdJourEntRecAndJourEntAcctByDate(string jourEntTBName,string jourEntAcctTBName, IAcctNum acct,
            DateTime? start, DateTime? end,bool orderByDate, bool incCorrections, int reversalJourType,
            int reversedJourType, int adjustJourType)
        {
            // Same query shape as the plain select, but through the consolidated DLO method on the
            // global connection.
            TransformDHOList(new JourEntryAndAcctRecRptDataDLO().SelectConsdJourEntRecAndJourEntAcctByDate(ConnectionManager.Instance.GlobalOperation,
                jourEntTBName, jourEntAcctTBName, acct, start, end, orderByDate, incCorrections,
                reversalJourType, reversedJourType, adjustJourType));
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The clone is built as this concrete list type so callers get a
            // JourEntryAndAcctRecRptDataList back, not the base list.
            JourEntryAndAcctRecRptDataList clone = new JourEntryAndAcctRecRptDataList();
            CopyTo(clone);
            return clone;
        }

        /// <summary>
        /// Transform a dho into entity
        /// </summary>
        /// <param name="dho"></param>
        /// <returns></returns>
        protected override JourEntryAndAcctRecRptData TransformDHO(TransientDHO dho)
        {
            // A direct cast is used here, so a holder of another type throws InvalidCastException
            // at once.
            JourEntryAndAcctRecRptDataDHO dhoJourEntryAndAcctRecRptData = (JourEntryAndAcctRecRptDataDHO)dho;
            return new JourEntryAndAcctRecRptData(dhoJourEntryAndAcctRecRptData);
        }
    }

}
