using System;
using System.Collections.Generic;
using System.ComponentModel;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.UREGL
{
    /// <summary>
    /// Options of the unrealized exchange gain/loss report: the foreign balances are revalued at
    /// the rate of an as-at date of a fiscal year. Editions add the rate handling.
    /// </summary>
    public abstract class UREGLReportOptionsModel : ReportOptionsModel
    {
        private FiscalAsAtDate m_asAtDate;

        protected UREGLReportOptionsModel()
            : base()
        {
            m_asAtDate = new FiscalAsAtDate(this);
            m_asAtDate.AsAtDateUIChanged += AsAtDate_AsAtDateUIChanged;
            ValidatingEvent += new CancelEventHandler(UREGLReportOptionsModel_ValidatingEvent);
        }

        /// <summary>The date the balances are revalued at.</summary>
        public FiscalAsAtDate AsAtDate
        {
            get { return m_asAtDate; }
        }

        /// <summary>True when the company tracks departments, so balances can be shown by department.</summary>
        public virtual bool CanShowDepartments
        {
            get { return CompOther.Instance.UseDepartments; }
        }

        /// <summary>The rate entered for each currency, by currency id (a new dictionary on each read).</summary>
        public Dictionary<int, double> ExchangeRates
        {
            get
            {
                Dictionary<int, double> rateDict = new Dictionary<int, double>(this.ExchRates.Count);

                foreach (ReportOptionsExchRate opt in this.ExchRates)
                {
                    rateDict.Add(opt.CurrId, opt.ExchRate);
                }

                return rateDict;
            }
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_UREGL"); }
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            SetLandScapeAsDefault();
            m_asAtDate.InitAsDefaultTemplate();
        }

        protected override int CreateReportTypeID()
        {
            return ReportTypeIDs.UREGLReport;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new UREGLReportInfo(this);
        }

        /// <summary>True when the rates let the report run; editions with a rate to enter check it.</summary>
        protected virtual bool ValidateExchangeRates()
        {
            return true;
        }

        /// <summary>Called when the as-at date typed in the dialog changes.</summary>
        protected virtual void AsAtDate_AsAtDateUIChanged(object sender, ReportDateUIChangedEventArgs e)
        {
        }

        private void UREGLReportOptionsModel_ValidatingEvent(object sender, CancelEventArgs e)
        {
            if (!ValidateExchangeRates())
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>Pro edition: the same options as the single-currency edition.</summary>
    public class UREGLReportOptionsModelPro : UREGLReportOptionsModelBasic
    {
    }

    /// <summary>The unrealized exchange gain/loss report: its title, columns and builder.</summary>
    public class UREGLReportInfo : ReportInfo
    {
        public UREGLReportInfo(ReportOptionsModel option) : base(option) { }

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_UREGL"); }
        }

        public override string ReportTitle
        {
            get { return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_UREGL"); }
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList reportColumnsCollection = new BasicList<ReportColumns>();
            reportColumnsCollection.Add(new UREGLReportColumns());
            return reportColumnsCollection;
        }

        public override int CreateReportID()
        {
            return ReportTypeIDs.UREGLReport;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new UREGLReportBuilder();
        }
    }
}
