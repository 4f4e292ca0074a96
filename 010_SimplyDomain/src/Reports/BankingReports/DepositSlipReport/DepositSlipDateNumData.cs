/*
 * Holds the date-or-number selection for deposit slip reports. The constructor fills the date
 * bounds and pick lists from company settings and the session date. It fills the number pick lists
 * from the lowest and highest deposit slip sources. ByDate is stored in OptionData as radio value
 * 1 (by date) or 2 (by number), and changing it resets both ranges to their defaults. StartStr and
 * FinishStr live in OptionData text fields and are wrapped in PrePropertySet and PostPropertySet
 * calls, and date validation is skipped in number mode.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.DepositSlipReport
{
    public class DepositSlipDateNumData : ReportDateRange, IStartEndStrOptions, ICloneable
    {     
        /// <summary>
        /// Lowest and highest deposit slip numbers, filled from the data service. They serve as
        /// pick-list entries and as the default StartStr and FinishStr.
        /// </summary>
        private string _mMinDSNum = "";
        private string _mMaxDSNum = "";
        private ListItemCollection m_startNumberList = new ListItemCollection();
        private ListItemCollection m_finishNumberList = new ListItemCollection();


        #region Properities

        /// <summary>
        /// Only the bounds and lists are filled here. StartDate, EndDate, StartStr and FinishStr
        /// are set by the ByDate setter or InitAsDefaultTemplate.
        /// </summary>
        public DepositSlipDateNumData(ReportOptionsModel option)
            : base(option)
        {
            InitDates();
            InitDSNumbers();
        }

        public bool ByDate
        {
            // Any value other than 1, including 2, reads as selection by number.
            get { return OptionData.RadioBtn2 == 1; }
            set
            {
                // Assigning the current mode does nothing, so it neither sends notifications nor
                // resets the ranges.
                if (ByDate != value)
                {
                    PrePropertySet("ByDate", ByDate, value);
                    try
                    {
                        OptionData.RadioBtn2 = (short) (value ? 1 : 2);
                        // Both ranges reset whichever mode is chosen. Switching to number mode
                        // sets StartStr to MinDSNum and FinishStr to MaxDSNum, and the dates to
                        // MinDate through the session date. Those setters send their own
                        // notifications inside this one.
                        SetDefaultDSNumbers();
                        SetDefaultDates();
                        ResetDatePickerString();
                    }
                    finally
                    {
                        // Runs in finally, so the post notification is sent even if one of the
                        // resets throws.
                        PostPropertySet("ByDate", value);
                    }
                }
            }
        }

        public string StartStr
        {
            get { return OptionData.Text1; }
            set
            {
                if (StartStr != value)
                {
                    PrePropertySet("StartStr", StartStr, value);
                    try
                    {
                        OptionData.Text1 = value;
                    }
                    finally
                    {
                        PostPropertySet("StartStr", value);
                    }
                }
            }
        }

        public string FinishStr
        {
            get { return OptionData.Text2; }
            set
            {
                if (FinishStr != value)
                {
                    PrePropertySet("FinishStr", FinishStr, value);
                    try
                    {
                        OptionData.Text2 = value;
                    }
                    finally
                    {
                        PostPropertySet("FinishStr", value);
                    }
                }
            }
        }

        protected string MinDSNum
        {
            get { return _mMinDSNum; }
            set { _mMinDSNum = value; }
        }

        protected string MaxDSNum
        {
            get { return _mMaxDSNum; }
            set { _mMaxDSNum = value; }
        }

        #endregion

        #region Method

        private void InitDefaultStartFinishDSNum()
        {
            MinDSNum = DepositSlipDataService.GetMinDSSource();
            MaxDSNum = DepositSlipDataService.GetMaxDSSource();
        }

        private void InitDSNumbers()
        {
            InitDefaultStartFinishDSNum();
            // ListCollection may be null before any line is added, so it is cleared only when
            // present. The min and max entries are then added to it.
            if (m_startNumberList.ListCollection != null)
            {
                m_startNumberList.ListCollection.Clear();
            }
            // Both lists get the same two entries, each tagged with the PAY source type.
            m_startNumberList.AddOneDataLine(MinDSNum, SimplyConst.eSimSrcType.PAY);
            m_startNumberList.AddOneDataLine(MaxDSNum, SimplyConst.eSimSrcType.PAY);

            if (m_finishNumberList.ListCollection != null)
            {
                m_finishNumberList.ListCollection.Clear();
            }
            m_finishNumberList.AddOneDataLine(MinDSNum, SimplyConst.eSimSrcType.PAY);
            m_finishNumberList.AddOneDataLine(MaxDSNum, SimplyConst.eSimSrcType.PAY);
        }

        private void SetDefaultDSNumbers()
        {
            StartStr = MinDSNum;
            FinishStr = MaxDSNum;
        }
                
        /// <summary>
        /// The lower bound is last year's fiscal start only when the company has last-year data and
        /// posting into last year is allowed; otherwise it is the current fiscal start. The upper
        /// bound is the fiscal end when future posting is on, otherwise the session date.
        /// </summary>
        private void InitDates()
        {
            // Make the min date either the LY start date as appropriate or active fiscal year start date.
            if (CompOther.Instance.HaveLYFiscal && CompOther.Instance.PeriodLockAllowPostLY())
            {
               MinDate = Company.Instance.FiscalStartLY;
            }
            else
            {
                MinDate = Company.Instance.FiscalStart;
            }
            
            if (CompOther.Instance.PostFuture)
            {
                MaxDate = Company.Instance.FiscalEnd;
            }
            else
            {
                MaxDate = CompShared.Instance.SessionDate;
            }
            // The start list offers MinDate and the session date. The end list offers the session
            // date and adds MaxDate only when it differs; with future posting off, MaxDate equals
            // the session date and the end list has one entry.
            StartDatesList.Add(MinDate);
            StartDatesList.Add(CompShared.Instance.SessionDate);

            EndDatesList.Add(CompShared.Instance.SessionDate);

            if (CompShared.Instance.SessionDate != MaxDate)
                EndDatesList.Add(MaxDate);
        }

        private void SetDefaultDates()
        {
            // The default range runs from the lowest allowed date to the session date, not to
            // MaxDate.
            StartDate = MinDate;
            EndDate = CompShared.Instance.SessionDate;
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // The ByDate setter resets dates only when the mode actually changes. This explicit
            // call also covers the case where ByDate was already true.
            ByDate = true;
            SetDefaultDates();
        }

        public ListItemCollection StartStrList()
        {
            return m_startNumberList;
        }

        public ListItemCollection EndStrList()
        {
            return m_finishNumberList;
        }

        // currently we don't have a "Mixed" option for date/souce selection
        // We overrride the validations here.
        protected override bool ValidateDates()
        {
            // In number mode dates always pass; in date mode the base validation decides.
            return !ByDate || base.ValidateDates();
        }

        #endregion
    }
}
