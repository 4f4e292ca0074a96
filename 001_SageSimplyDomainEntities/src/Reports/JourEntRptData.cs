using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Header record of a journal entry for reports; the account lines are loaded separately
    /// through JourEntAcctRptDataList by journal number and company.
    /// </summary>
    public class JourEntRptData : TransientEntity
    {
        #region Instantiation
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Sage.Simply.Domain.Entities.Reports.JourEntRptData"/> class.
        /// </summary>
        public JourEntRptData()
        {
            JourEntRptDataDHO dho = new JourEntRptDataDHO();
            this.TransientDHO = dho;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Sage.Simply.Domain.Entities.Reports.JourEntRptData"/> class.
        /// </summary>
        /// <param name="dho">The dho.</param>
        public JourEntRptData(JourEntRptDataDHO dho)
            : base(dho)
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public int ID
        {
            get { return this.MyTransientDHO.lId; }
            set { this.MyTransientDHO.lId = value; }
        }

        /// <summary>
        /// Gets or sets the AS User id.
        /// </summary>
        /// <value>The AS User id.</value>
        public string ASUserId
        {
            get { return this.MyTransientDHO.sASUserId; }
            set { this.MyTransientDHO.sASUserId = value; }
        }

        /// <summary>
        /// Gets or sets the jour date.
        /// </summary>
        /// <value>The jour date.</value>
        public DateTime? JourDate
        {
            get { return this.MyTransientDHO.dtJourDate; }
            set { this.MyTransientDHO.dtJourDate = value; }
        }

        /// <summary>
        /// Gets or sets the module.
        /// </summary>
        /// <value>The module.</value>
        public short Module
        {
            get { return this.MyTransientDHO.nModule; }
            set { this.MyTransientDHO.nModule = value; }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public short Type
        {
            get { return this.MyTransientDHO.nType; }
            set { this.MyTransientDHO.nType = value; }
        }

        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        /// <value>The source.</value>
        public string Source
        {
            get { return this.MyTransientDHO.sSource; }
            set { this.MyTransientDHO.sSource = value; }
        }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>The comment.</value>
        public string Comment
        {
            get { return this.MyTransientDHO.sComment; }
            set { this.MyTransientDHO.sComment = value; }
        }

        /// <summary>
        /// Gets or sets the currncy id.
        /// </summary>
        /// <value>The currncy id.</value>
        public int CurrncyId
        {
            get { return this.MyTransientDHO.lCurrncyId; }
            set { this.MyTransientDHO.lCurrncyId = value; }
        }

        /// <summary>
        /// Gets or sets the exch rate.
        /// </summary>
        /// <value>The exch rate.</value>
        public double ExchRate
        {
            // Stored as double with no check here; a zero rate reaches the report unchanged.
            get { return this.MyTransientDHO.dExchRate; }
            set { this.MyTransientDHO.dExchRate = value; }
        }

        /// <summary>
        /// Gets or sets the rec id.
        /// </summary>
        /// <value>The rec id.</value>
        public int RecId
        {
            get { return this.MyTransientDHO.lRecId; }
            set { this.MyTransientDHO.lRecId = value; }
        }

        /// <summary>
        /// Gets or sets the pymt class.
        /// </summary>
        /// <value>The pymt class.</value>
        public short PymtClass
        {
            get { return this.MyTransientDHO.nPymtClass; }
            set { this.MyTransientDHO.nPymtClass = value; }
        }

        /// <summary>
        /// Gets or sets the comment2.
        /// </summary>
        /// <value>The comment2.</value>
        public string Comment2
        {
            get { return this.MyTransientDHO.sComment2; }
            set { this.MyTransientDHO.sComment2 = value; }
        }

        /// <summary>
        /// Gets or sets the cmt2 date.
        /// </summary>
        /// <value>The cmt2 date.</value>
        public DateTime? Cmt2Date
        {
            get { return this.MyTransientDHO.dtCmt2Date; }
            set { this.MyTransientDHO.dtCmt2Date = value; }
        }

        /// <summary>
        /// Gets or sets the exported.
        /// </summary>
        /// <value>The exported.</value>
        public bool Exported
        {
            get { return this.MyTransientDHO.bExported; }
            set { this.MyTransientDHO.bExported = value; }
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
        /// Gets or sets the account entry.
        /// </summary>
        /// <value>The account entry.</value>
        public bool AcctEntry
        {
            get { return this.MyTransientDHO.bAcctEntry; }
            set { this.MyTransientDHO.bAcctEntry = value; }
        }

        public bool AEImport
        {
            get { return this.MyTransientDHO.bAEImport; }
            set { this.MyTransientDHO.bAEImport = value; }
        }

        /// <summary>
        /// Gets my transient DHO.
        /// </summary>
        /// <value>My transient DHO.</value>
        public JourEntRptDataDHO MyTransientDHO
        {
            // Uses "as": a holder of another type makes this null and every property throw
            // NullReferenceException.
            get { return this.TransientDHO as JourEntRptDataDHO; }
        }
        #endregion
    }
    public class JourEntRptDataList : TransientEntityList<JourEntRptData>
    {
        #region Select

        /// <summary>
        /// Date-range selection within the year given by yearIndex; sorting and filtering go
        /// straight to the data layer.
        /// </summary>
        public void SelectJourEntByDate(int yearIndex, int moduleId, DateTime? startDate, DateTime? endDate,
            bool includeAllJE, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            JourEntRptDataDLO dlo = new JourEntRptDataDLO();
            var list = dlo.SelectJourEntByDate(ConnectionManager.Instance.GlobalOperation, yearIndex,
                moduleId, startDate, endDate, includeAllJE, sortCriteria, filterCriteria);
            TransformDHOList(list);
        }

        /// <summary>
        /// Same arguments as SelectJourEntByDate but calls the data layer's separate after-year-end
        /// query.
        /// </summary>
        public void SelectJourEntByDateAftYrEnd(int yearIndex, int moduleId, DateTime? startDate, DateTime? endDate,
            bool includeAllJE, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            JourEntRptDataDLO dlo = new JourEntRptDataDLO();
            var list = dlo.SelectJourEntByDateAftYrEnd(ConnectionManager.Instance.GlobalOperation, yearIndex,
                moduleId, startDate, endDate, includeAllJE, sortCriteria, filterCriteria);
            TransformDHOList(list);
        }

        /// <summary>
        /// Selects by a journal number range instead of dates; the data layer decides whether both
        /// ends are inclusive.
        /// </summary>
        public void SelectJourEntByJourNum(int yearIndex, int moduleId, int startJNum, int endJNum,
            bool includeAllJE, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            JourEntRptDataDLO dlo = new JourEntRptDataDLO();
            var list = dlo.SelectJourEntByJourNum(ConnectionManager.Instance.GlobalOperation, yearIndex,
                moduleId, startJNum, endJNum, includeAllJE, sortCriteria, filterCriteria);
            TransformDHOList(list);
        }

        // consolidation
        public void SelectJourEntByDateConsd(int yearIndex, int moduleId, DateTime? startDate, DateTime? endDate,
            bool includeAllJE, int compId, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            JourEntRptDataDLO dlo = new JourEntRptDataDLO();
            var list = dlo.SelectJourEntByDateConsd(ConnectionManager.Instance.GlobalOperation, yearIndex,
                moduleId, startDate, endDate, includeAllJE, compId, sortCriteria, filterCriteria);
            TransformDHOList(list);
        }

        /// <summary>
        /// Consolidated counterpart of the after-year-end date query.
        /// </summary>
        public void SelectJourEntByDateConsdAftYrEnd(int yearIndex, int moduleId, DateTime? startDate, DateTime? endDate,
            bool includeAllJE, int compId, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            JourEntRptDataDLO dlo = new JourEntRptDataDLO();
            var list = dlo.SelectJourEntByDateConsdAftYrEnd(ConnectionManager.Instance.GlobalOperation, yearIndex,
                moduleId, startDate, endDate, includeAllJE, compId, sortCriteria, filterCriteria);
            TransformDHOList(list);
        }

        /// <summary>
        /// Consolidated counterpart of the journal number range query.
        /// </summary>
        public void SelectJourEntByJourNumConsd(int yearIndex, int moduleId, int startJNum, int endJNum,
            bool includeAllJE, int compId, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            JourEntRptDataDLO dlo = new JourEntRptDataDLO();
            var list = dlo.SelectJourEntByJourNumConsd(ConnectionManager.Instance.GlobalOperation, yearIndex,
                moduleId, startJNum, endJNum, includeAllJE, compId, sortCriteria, filterCriteria);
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
            JourEntRptDataList list = new JourEntRptDataList();
            this.CopyTo(list);
            return list;
        }

        /// <summary>
        /// Transforms the DHO.
        /// </summary>
        /// <param name="dho">The dho.</param>
        /// <returns></returns>
        protected override JourEntRptData TransformDHO(TransientDHO dho)
        {
            // Throws InvalidCastException if the data layer returns another holder type.
            JourEntRptDataDHO tdho = (JourEntRptDataDHO)dho;
            return new JourEntRptData(tdho);
        }

        #endregion
    }
}
