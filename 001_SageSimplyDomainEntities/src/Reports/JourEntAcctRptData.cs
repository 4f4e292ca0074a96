using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// One account line of a journal entry for reports; every property reads or writes the holder
    /// directly, so changes land on the loaded data.
    /// </summary>
    public class JourEntAcctRptData : TransientEntity
    {
        #region Instantiation
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Sage.Simply.Domain.Entities.Reports.JourEntAcctRptData"/> class.
        /// </summary>
        public JourEntAcctRptData()
        {
            JourEntAcctRptDataDHO dho = new JourEntAcctRptDataDHO();
            this.TransientDHO = dho;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Sage.Simply.Domain.Entities.Reports.JourEntAcctRptData"/> class.
        /// </summary>
        /// <param name="dho">The dho.</param>
        public JourEntAcctRptData(JourEntAcctRptDataDHO dho)
            : base(dho)
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the j ent id.
        /// </summary>
        /// <value>The j ent id.</value>
        public int JEntId
        {
            get { return this.MyTransientDHO.lJEntId; }
            set { this.MyTransientDHO.lJEntId = value; }
        }

        /// <summary>
        /// Gets or sets the line num.
        /// </summary>
        /// <value>The line num.</value>
        public short LineNum
        {
            // Line number within the entry identified by JEntId; the pair identifies one account
            // line.
            get { return this.MyTransientDHO.nLineNum; }
            set { this.MyTransientDHO.nLineNum = value; }
        }

        /// <summary>
        /// Gets or sets the acct id.
        /// </summary>
        /// <value>The acct id.</value>
        public int AcctId
        {
            get { return this.MyTransientDHO.lAcctId; }
            set { this.MyTransientDHO.lAcctId = value; }
        }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount.</value>
        public double Amount
        {
            // Amount holds the home-currency value and AmountFor the foreign value; both are kept
            // as double, so the report rounds them.
            get { return this.MyTransientDHO.dAmount; }
            set { this.MyTransientDHO.dAmount = value; }
        }

        /// <summary>
        /// Gets or sets the amount for.
        /// </summary>
        /// <value>The amount for.</value>
        public double AmountFor
        {
            get { return this.MyTransientDHO.dAmountFor; }
            set { this.MyTransientDHO.dAmountFor = value; }
        }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>The comment.</value>
        public string Comment
        {
            get { return this.MyTransientDHO.szComment; }
            set { this.MyTransientDHO.szComment = value; }
        }

        /// <summary>
        /// Gets or sets the acct dpt id.
        /// </summary>
        /// <value>The acct dpt id.</value>
        public int AcctDptId
        {
            get { return this.MyTransientDHO.lAcctDptId; }
            set { this.MyTransientDHO.lAcctDptId = value; }
        }

        /// <summary>
        /// Gets or sets the comp id.
        /// </summary>
        /// <value>The comp id.</value>
        public int CompId
        {
            get { return this.MyTransientDHO.lCompId; }
            set { this.MyTransientDHO.lCompId = value; }
        }

        /// <summary>
        /// Gets my transient DHO.
        /// </summary>
        /// <value>My transient DHO.</value>
        public JourEntAcctRptDataDHO MyTransientDHO
        {
            // Returns null when the holder is of another type, and every property then throws
            // NullReferenceException.
            get { return this.TransientDHO as JourEntAcctRptDataDHO; }
        }
        #endregion
    }
    public class JourEntAcctRptDataList : TransientEntityList<JourEntAcctRptData>
    {
        #region Select

        /// <summary>
        /// Loads the account lines of one journal entry for the given year index and company;
        /// isConsd is handed to the data layer to choose the consolidated query.
        /// </summary>
        public void SelectJourEntAcctByJourNumCompId(int yearIndex, int jourNum, int compId, bool isConsd)
        {
            JourEntAcctRptDataDLO dlo = new JourEntAcctRptDataDLO();
            var list = dlo.SelectJourEntAcctByJourNumCompId(ConnectionManager.Instance.GlobalOperation, yearIndex,
                jourNum, compId, isConsd);
            // Replaces the raw holders with entities in the order the query returns them.
            TransformDHOList(list);
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            JourEntAcctRptDataList list = new JourEntAcctRptDataList();
            this.CopyTo(list);
            return list;
        }

        /// <summary>
        /// Transforms the DHO.
        /// </summary>
        /// <param name="dho">The dho.</param>
        /// <returns></returns>
        protected override JourEntAcctRptData TransformDHO(TransientDHO dho)
        {
            // The cast throws InvalidCastException if the data layer returns another holder type.
            JourEntAcctRptDataDHO tdho = (JourEntAcctRptDataDHO)dho;
            return new JourEntAcctRptData(tdho);
        }

        #endregion
    }
}
