using System;
using System.ComponentModel;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// The ReportDateBase abstract class has the common part of the DateTemplate data and the DateOption data.
    /// </summary>
    public abstract class ReportDateBase : ValidatingComponentNonData
    {
        /// <summary>
        /// the latest FiscalEnd date
        /// </summary>
        private DateTime? m_maxDate;

        /// <summary>
        /// The min date.
        /// </summary>
        private DateTime? m_minDate;

        /// <summary>
        /// the model
        /// </summary>
        private ReportOptionsModel m_model;

        /// <summary>
        /// the CommonLanguageDate object.
        /// </summary>
        private CommonLanguageDate m_commonLanguage;

        /// <summary>
        /// The check and copy dates list.
        /// </summary>
        /// <param name="other">
        /// The other.
        /// </param>
        /// <returns>
        /// </returns>
        public abstract bool CheckAndCopyDatesList(ReportDateBase other);

        /// <summary>
        /// clear the datepicker string.
        /// </summary>
        public abstract void ClearDatePickerString();

        /// <summary>
        /// Init the CommonLanguage and the DateRanges object.
        /// </summary>
        public abstract void InitCommonLangDateRange();
        
        /// <summary>
        /// return the dates in the date picker in a array of nullable DateTime object.
        /// </summary>
        /// <returns>
        /// nullable DateTime object.
        /// </returns>
        public abstract DateTime?[] GetDates();
        
        /// <summary>
        /// The CommonLanguage Changed event. For CustomTemplateDates.
        /// </summary>  
        /// <param name="clRange">
        /// region
        /// </param>
        /// <param name="notify">
        /// notify a listeners
        /// </param>    
        public abstract void CommonLanguageChanged(CLDateRange clRange, bool notify);

        /// <summary>
        /// The CommonLanguage changed event. Defaults notify to true.
        /// </summary>
        /// <param name="clRange">
        /// The cl range.
        /// </param>
        public abstract void CommonLanguageChanged(CLDateRange clRange);
        
        /// <summary>
        /// Reset the date strings in the datePicker.
        /// </summary>     
        public abstract void ResetDatePickerString();
        
        /// <summary>
        /// build the report title with the dates from CommonLanguage.
        /// </summary>
        /// <returns>
        /// string
        /// </returns>
        protected abstract string BuildReportTitleWithDates();
        #region constructor and initialization

        /// <summary>
        /// Initializes a new instance of the ReportDateBase class.
        /// </summary>
        /// <param name="option">
        /// ReportOptionsModel object.
        /// </param>
        public ReportDateBase(ReportOptionsModel option)
        {
            // The model is stored before the handlers are attached, because the handlers and the
            // title delegate read it through OptionsModel, OptionData and GetReportTitle.
            this.m_model = option;
            // The handlers are attached to the model and never detached here, so the model keeps
            // this instance alive for as long as the model itself lives.
            option.ValidatingEvent += this.ValidateDateRange;
            option.TemplateLoaded += this.ReportDate_TemplateLoaded;
            // The title delegate is replaced, not combined, so the most recently built
            // ReportDateBase on a model decides the report title.
            option.BuildReportTitleDelegate = this.BuildReportTitleWithDates;
            // The range starts at the earliest bookkeeping date and ends at the company's fiscal
            // end. Company.Instance must be available when this constructor runs.
            this.m_minDate = SimplyBaseDate.NEWBDATE;
            this.m_maxDate = Company.Instance.FiscalEnd;
        }

        #endregion
        #region IReportDate Members

        /// <summary>
        /// Gets or sets the CommonLanguage property object that used for default
        /// dates such as Last_month and Year_to_date.
        /// </summary>
        public virtual CommonLanguageDate CommonLanguage
        {
            get
            {
                return this.m_commonLanguage;
            }

            set
            {
                this.m_commonLanguage = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum date. This is the latest FiscalEnd date and exists outside of the CommonLanguage DateRanges
        /// </summary>
        public virtual DateTime? MaxDate
        {
            get
            {
                return this.m_maxDate;
            }

            set
            {
                this.m_maxDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the MinDate.
        /// This is the base date for all datetime objects that has a null value.
        ///   
        /// </summary>    
        public virtual DateTime? MinDate
        {
            get
            {
                return this.m_minDate;
            }

            set
            {
                this.m_minDate = value;
            }
        }

        /// <summary>
        /// Get DOMAIN Entity ReportOptionsData object.
        /// </summary>
        public ReportOptionsData OptionData
        {
            get
            {
                return this.m_model.ReportOptions;
            }
        }

        /// <summary>
        /// Get ReportOptionsModel object.
        /// </summary>
        public ReportOptionsModel OptionsModel
        {
            get
            {
                return this.m_model;
            }
        }
        
        /// <summary>
        /// Init object as a default template.
        /// </summary>
        public virtual void InitAsDefaultTemplate()
        {           
        }
        
        /// <summary>
        /// valid the dates between minDate and MaxDate based on the giving CLDateRange beginDate and endDate.
        /// </summary>
        /// <param name="clRange">
        /// CLDateRange
        /// </param>
        /// <returns>
        /// true/false.
        /// </returns>
        public virtual bool ValidCLDateRange(CLDateRange clRange)
        {
            // The check uses the MinDate and MaxDate properties rather than the fields, so a
            // derived class that overrides them changes what counts as valid.
            return clRange.Valid(this.MinDate, this.MaxDate);
        }

        #endregion
        #region helper function

        /// <summary>
        /// The check and copy list.
        /// </summary>
        /// <param name="copyTo">
        /// The copy to.
        /// </param>
        /// <param name="from">
        /// The from.
        /// </param>
        /// <returns>
        /// The check and copy list.
        /// </returns>
        protected bool CheckAndCopyList(BasicList<DateTime?> copyTo, BasicList<DateTime?> from)
        {
            // A count mismatch means the lists differ without looking at any element.
            bool diff = copyTo.Count != from.Count;
            if (!diff)
            {
                for (int i = 0; i < copyTo.Count; i++)
                {
                    DateTime? iCopyTo = copyTo[i];
                    DateTime? iFrom = from[i];
                    // Two nulls compare as equal and a null against a value counts as a
                    // difference; Value is read only when both sides hold one, so it never throws
                    // on null.
                    if (iCopyTo.HasValue != iFrom.HasValue ||
                        (iCopyTo.HasValue && iCopyTo.Value != iFrom.Value))
                    {
                        diff = true;
                        break;
                    }
                }
            }

            if (diff)
            {
                // The target is rebuilt in place rather than replaced, so anyone holding a
                // reference to copyTo sees the new contents. Equal lists are left untouched.
                copyTo.Clear();
                foreach (DateTime? i in from)
                {
                    copyTo.Add(i);
                }
            }
            // True means copyTo was changed, letting callers react only when the selection really
            // moved. Two empty lists return false.
            return diff;
        }

        /// <summary>
        /// Make the CommonLanguageDate DataRangeID equal to Custom as the dates have been modified manually.
        /// </summary>
        protected void SetCLAsCUSTOM()
        {
            if (this.CommonLanguage != null)
            {
                // A DateRangeID of 0 marks the range as Custom, so manually edited dates no longer
                // follow a preset such as Last_month. Nothing happens when no CommonLanguage is
                // set.
                this.CommonLanguage.DateRangeID = 0;
            }
        }

        /// <summary>
        /// Validate the dates from DatePicker.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected virtual bool ValidateDates()
        {
            // The base accepts every date set, so the ValidatingEvent is only cancelled when a
            // derived class overrides this.
            return true;
        }
        
        /// <summary>
        /// get report title.
        /// </summary>
        /// <returns>string.</returns>
        protected string GetReportTitle() 
        {
            return this.m_model.ReportTitle;
        }

        /// <summary>
        /// The report date_ template loaded.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void ReportDate_TemplateLoaded(object sender, EventArgs e)
        {
            // The date picker strings are cleared when a template loads so that text from the
            // previous selection does not carry over to the new template.
            ClearDatePickerString();
        }
               
        /// <summary>
        /// The report date_ template changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void ReportDate_TemplateChanged(object sender, EventArgs e)
        {
            // This handler is not hooked up by the constructor; it runs only if a derived class
            // subscribes it to an event itself.
            ClearDatePickerString();
        }
        #endregion

        /// <summary>
        /// The validate date range.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ValidateDateRange(object sender, CancelEventArgs e)
        {
            if (!e.Cancel)
            {
                e.Cancel = !this.ValidateDates();
            }
        }
    }
}
