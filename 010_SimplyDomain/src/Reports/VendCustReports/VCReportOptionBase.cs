/*
 * Provides two abstract layers of options for vendor and customer reports. VCReportOptionBase
 * holds the multi-select vendor/customer category and a show-foreign check box whose index
 * subclasses supply. VCReportOptionWithDepts adds a department category, an as-at date with its
 * list of choices and a group-by-departments check box. Default-template setup runs the base
 * first, then resets each layer's own settings, and check box values are kept in ReportOptions by
 * index.
 */
#region Using Directives
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.Common;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
#endregion

namespace Simply.Domain.Reports.VendCustReports
{    
    /// <summary>
    /// Base report options for vendor and customer reports.
    /// </summary>
    public abstract class VCReportOptionBase : OptionsModelSummaryDetail
    {
        /// <summary>
        /// Not created here; it must be assigned through VCMultiSelect before InitAsDefaultTemplate
        /// or VendCustList is used, since both dereference it.
        /// </summary>
        private APARLedgerSelectCategory m_mulitSelectVC;

        public APARLedgerSelectCategory VCMultiSelect
        {
            get { return m_mulitSelectVC; }
            set { m_mulitSelectVC = value; }
        }
        protected abstract int ShowForeignCheckBoxIndx
        {
            get;
        }
        public bool ShowForeign
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(ShowForeignCheckBoxIndx);
            }
            set
            {
                // Columns are re-evaluated after every write, even when the value is unchanged.
                ReportOptions.SetCheckBoxOption(ShowForeignCheckBoxIndx, value);
                base.ShowHideColumns();
            }
        }
        public IBasicList VendCustList
        {
            get
            {
                return m_mulitSelectVC.SelectedItemIdList;
            }
        }
        
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            
            // Setting false here also triggers ShowHideColumns through the setter.
            this.ShowForeign = false;
            this.VCMultiSelect.Initialize();
        }
    }

    public abstract class VCReportOptionWithDepts : VCReportOptionBase
    {
        #region Social Data
        private DepartmentsCategory m_selectDepts;
        private ReportAsAtDate m_asAtDate;
        private CommonLanguageDate m_commonLangauge;
        #endregion

        public VCReportOptionWithDepts()
            : base()
        {
            m_selectDepts = new DepartmentsCategory(this);
            m_asAtDate = new ReportAsAtDate(this);

            // This virtual call runs before any derived constructor body, so an override may rely
            // only on field initializers, not on state that the derived constructor sets.
            this.FillAsAtDatesList(m_asAtDate.AsAtDatesList);

            // Built after the dates list is filled, over the same as-at date object that
            // ReportDate exposes.
            m_commonLangauge = new CommonLanguageDate(m_asAtDate);
            ReportDate.DateType = SimplyLanguage.Instance.GetString("Vencenag", "VENCENASAT");
        }

        protected abstract int GroupByDeptsCheckBoxID
        {
            get;
        }
        protected abstract void FillAsAtDatesList(BasicList<DateTime?> dates);

        public ReportAsAtDate ReportDate
        {
            get
            {
                return m_asAtDate;
            }
        }

        public override CommonLanguageDate CommonLanguage
        {
            get
            {
                return m_commonLangauge;
            }
        }

        public DepartmentsCategory SelectDepts
        {
            get
            {
                return m_selectDepts;
            }
        }
        public bool GroupByDepartments
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(this.GroupByDeptsCheckBoxID);
            }
            set
            {
                // An unchanged value returns early, so no pre or post notifications fire.
                if (this.GroupByDepartments != value)
                {
                    try
                    {
                        PrePropertySet("GroupByDepartments", this.GroupByDepartments, value);
                        ReportOptions.SetCheckBoxOption(this.GroupByDeptsCheckBoxID, value);
                        // Turning grouping on resets the department selection to its defaults;
                        // turning it off keeps the current selection.
                        if (value)
                        {
                            SelectDepts.SetDefaultDeptOptions();
                        }
                    }
                    finally
                    {
                        // Placed in finally so the post notification fires even when storing the
                        // value or resetting departments throws.
                        PostPropertySet("GroupByDepartments", value);
                    }
                }
            }
        }        
        public IBasicList DepartmentList
        {
            get
            {
                return SelectDepts.SelectedItemIdList;
            }
        }
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            
            // Fires change notifications only when grouping was on, because the setter skips an
            // unchanged value.
            this.GroupByDepartments = false;            

            // The as-at date is reset to the session date.
            m_asAtDate.AsAtDate = CompShared.Instance.SessionDate;
            
            SelectDepts.SetDefaultDeptOptions();
        }
        public override bool Read(int reportOptionsID)
        {
            bool isSuccess = base.Read(reportOptionsID);
            
            return isSuccess;
        }

        public override object Clone()
        {
            // Adds nothing to base cloning; the as-cast returns null if base.Clone yields another
            // type.
            VCReportOptionWithDepts options = base.Clone() as VCReportOptionWithDepts;            
            
            return options;
        }
        /// <summary>
        /// Only the exact type and the base state are compared; the department, date and language
        /// fields held here are not.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            
            if (this.GetType() != o.GetType())
                return false;

            VCReportOptionWithDepts cls = (VCReportOptionWithDepts)o;
            if (!base.Equals(cls))
            {
                return false;
            }

            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
