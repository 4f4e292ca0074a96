/*
 * Holds a report's start and end dates. The stored values live in OptionData.Date1 and Date2, and
 * two lazily built SimplyDate objects bounded by MinDate and MaxDate back the date pickers.
 * Reading either picker property fills any missing cache from the stored dates; when both caches
 * were missing, it also repairs out-of-range or reversed dates. Picker edits and common-language
 * changes update only the caches and raise StartDateUIChanged or EndDateUIChanged, and
 * ValidateDates writes both back only after checking them. ReportDateRangeEditCheck adds a flag
 * that records whether either picker was changed through its setter.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
   public class ReportDateRange : ReportDateBase, IStartEndDateOptions, ICloneable
   {
      /// <summary>
      /// Cached picker dates. They stay null until a picker property is read, and
      /// ClearDatePickerString sets them back to null.
      /// </summary>
      private SimplyDate m_startDate;
      private SimplyDate m_endDate;
      private BasicList<DateTime?> m_startDatesList;
      private BasicList<DateTime?> m_endDatesList;

      public event ReportDateUIChangedHandler StartDateUIChanged;
      public event ReportDateUIChangedHandler EndDateUIChanged;

      #region Constructors

      public ReportDateRange(ReportOptionsModel option)
         : base(option)
      {
         this.m_startDatesList = new BasicList<DateTime?>();
         this.m_endDatesList = new BasicList<DateTime?>();
      }

      #endregion

      #region Properties
      /// <summary>
      /// To override the UI texts in common language combobox.
      /// </summary>
      public override CommonLanguageDate CommonLanguage
      {
         get
         {
            return base.CommonLanguage;
         }
         set
         {
            base.CommonLanguage = value;
            String str = SimplyLanguage.Instance.GetString("Dates", "CLD_RANGE");
            // The combo label is the localized range text without its final character.
            value.Label = str.Substring(0, str.Length - 1);
         }     
      }
      public virtual SimplyDate StartDateUI
      {
         // CheckNullDates fills both caches first, so the getter returns a built date even before
         // any value is set.
         get { CheckNullDates(); return m_startDate; }
         set
         {
            if (!(StartDateUI.Equals(value)))
            {
               PrePropertySet("StartDateUI", m_startDate, value);
               // Stores a clone, so later changes to the caller's object do not alter this range.
               m_startDate = value.Clone() as SimplyDate;
               SetCLAsCUSTOM();
               NotifyStartDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.UserSelectionChange);
               PostPropertySet("StartDateUI", m_startDate);
            }
         }
      }

      public virtual SimplyDate EndDateUI
      {
         get { CheckNullDates(); return m_endDate; }
         set
         {
            if (!(EndDateUI.Equals(value)))
            {
               PrePropertySet("EndDateUI", m_endDate, value);
               m_endDate = value.Clone() as SimplyDate;
               SetCLAsCUSTOM();
               NotifyEndDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.UserSelectionChange);
               PostPropertySet("EndDateUI", m_endDate);
            }
         }
      }

      public virtual DateTime? StartDate
      {
         get { return OptionData.Date1; }
         // The start date uses Date1, the same slot ReportAsAtDate uses for its as-at date.
         set { OptionData.Date1 = value; }
      }

      public virtual DateTime? EndDate
      {
         get { return OptionData.Date2; }
         set { OptionData.Date2 = value; }
      }

      public BasicList<DateTime?> StartDatesList
      {
         get { return m_startDatesList; }
      }

      public BasicList<DateTime?> EndDatesList
      {
         get { return m_endDatesList; }
      }

      #endregion

      #region Override

      public override void ClearDatePickerString()
      {
         this.m_startDate = null;
         this.m_endDate = null;

         // Rebuilds both caches from the stored dates right away and forces the range check,
         // instead of waiting for the next getter read.
         this.CheckDateRange();

         this.PostPropertySet("", null); //force update-To be called
         this.NotifyStartDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.RefreshUI);
         this.NotifyEndDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.RefreshUI);
      }

      public override void ResetDatePickerString()
      {
         // Each picker is rebuilt from its stored date using the picker's current bounds, and is
         // assigned only if its text differs. These assignments go through the virtual setters, so
         // they mark the range custom and raise change events.
         SimplyDate compareStartDate = new SimplyDate(this.StartDate, StartDateUI.StartDate, StartDateUI.EndDate);

         if (compareStartDate.DateString != StartDateUI.DateString)
         {
            this.StartDateUI = compareStartDate;
         }

         SimplyDate compareEndDate = new SimplyDate(this.EndDate, EndDateUI.StartDate, EndDateUI.EndDate);

         if (compareEndDate.DateString != this.EndDateUI.DateString)
         {
            this.EndDateUI = compareEndDate;
         }
      }
      #endregion

      #region Methods

      #region Get Method
      public BasicList<DateTime?> GetStartDatesList()
      {
         return this.m_startDatesList;
      }

      public BasicList<DateTime?> GetEndDatesList()
      {
         return this.m_endDatesList;
      }
      #endregion

      public override void CommonLanguageChanged(CLDateRange clRange, bool notify)
      {
         DateTime? start, end;

         // The start is raised to MinDate if the range begins earlier. Reading StartDateUI on the
         // next line also ensures m_startDate is not null before ChangeDate is called on it.
         start = SimplyBaseDate.MaxOf(this.MinDate, clRange.StartDate);
         PrePropertySet("StartDateUI", StartDateUI, StartDateUI.ChangeDate(start));
         m_startDate = m_startDate.ChangeDate(start);
         // With notify false, no change events are raised, but PrePropertySet and PostPropertySet
         // still run.
         if (notify)
         {
            NotifyStartDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.UserSelectionChange);
         }
         // The start side finishes with its own PostPropertySet before the end side is processed.
         PostPropertySet("StartDateUI", m_startDate);

         // The end is lowered to MaxDate if the range ends later.
         end = SimplyBaseDate.MinOf(this.MaxDate, clRange.EndDate);
         PrePropertySet("EndDateUI", EndDateUI, EndDateUI.ChangeDate(end));
         m_endDate = m_endDate.ChangeDate(end);
         if (notify)
         {
            NotifyEndDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.UserSelectionChange);
         }
         PostPropertySet("EndDateUI", m_endDate);
      }

      public override void CommonLanguageChanged(CLDateRange clRange)
      {
         CommonLanguageChanged(clRange, true);
      }

      #region ICloneable Members

      public override object Clone()
      {
         // MemberwiseClone copies every field reference. The two lists are then replaced with
         // clones, so adding to the copy's lists leaves this instance's lists untouched.
         ReportDateRange obj = this.MemberwiseClone() as ReportDateRange;
         obj.m_startDatesList = this.m_startDatesList.Clone() as BasicList<DateTime?>;
         obj.m_endDatesList = this.m_endDatesList.Clone() as BasicList<DateTime?>;
         obj.MaxDate = this.MaxDate;
         obj.MinDate = this.MinDate;
         return obj;

      }

      #endregion
      public override bool Equals(object obj)
      {
         if(obj == null)
         {
            return false;
         }

         if(this.GetType() != obj.GetType())
         {
            return false;
         }

         ReportDateRange rdrObj = obj as ReportDateRange;
         // Only the bounds and the two date lists are compared; the stored and cached start and
         // end dates are not.
         if (this.MaxDate     != rdrObj.MaxDate  ||
             this.MinDate     != rdrObj.MinDate  ||
             !this.m_startDatesList.Equals(rdrObj.m_startDatesList) ||
             !this.m_endDatesList.Equals(rdrObj.m_endDatesList))
         {
            return false;
         }

         return true;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      public override DateTime?[] GetDates()
      {
         DateTime?[] dates = new DateTime?[2];

         dates[0] = StartDate;
         dates[1] = EndDate;

         return dates;
      }

      public override void InitCommonLangDateRange()
      {
         if (CommonLanguage != null)
         {
            CommonLanguage.DateRangeID = (int)ReportDateStringType.DateRange;
         }
      }
      
      #endregion

      #region Protected Method
      #region Abstract Override Method

      /// <summary>
      /// check and copy every value in this list to other
      /// </summary>
      /// <param name="other">destination</param>
      /// <returns> true can be copy</returns>
      public override bool CheckAndCopyDatesList(ReportDateBase other)
      {
         bool retval;
         // Both lists are always copied. The result is true when either call returned true; for
         // example, false for start and true for end gives true.
         retval = (CheckAndCopyList(m_startDatesList, (other as ReportDateRange).StartDatesList));
         retval = (CheckAndCopyList(m_endDatesList, (other as ReportDateRange).EndDatesList))? true :retval;
         return retval;
      }
      #endregion

      #region Virtual Method

      /// <summary>
      /// Derived ranges return true to skip the start-after-end reset in CheckValidDateRange.
      /// </summary>
      protected virtual bool AllowBiggerStartDate
      {
         get { return false; }
      }

      #endregion

      #region Non-Virtual Method

      protected void NotifyStartDateUIChanged(ReportDateUIChangedEventArgs.ChangeType type)
      {
         if (StartDateUIChanged != null)
         {
            StartDateUIChanged(this, new ReportDateUIChangedEventArgs(type));
         }
      }

      protected void NotifyEndDateUIChanged(ReportDateUIChangedEventArgs.ChangeType type)
      {
         if (EndDateUIChanged != null)
         {
            EndDateUIChanged(this, new ReportDateUIChangedEventArgs(type));
         }
      }

      protected override bool ValidateDates()
      {
         String strStart = SimplyLanguage.Instance.GetString("Misc", "MISCSTART");
         String strFinish = SimplyLanguage.Instance.GetString("Misc", "MISCFINISH");

         // The start must lie between its picker's StartDate and MaxDate. The end must lie between
         // the chosen start and MaxDate, so an end before the start fails.
         if (StartDateUI.GetDate(strStart, StartDateUI.StartDate, MaxDate) == false)
         {
            return false;
         }

         if (EndDateUI.GetDate(strFinish, StartDateUI.Date, MaxDate) == false)
         {
            return false;
         }

         // The stored dates are written only after both checks pass, so a failure leaves Date1 and
         // Date2 as they were.
         StartDate = StartDateUI.Date;
         EndDate = EndDateUI.Date;
         return true;
      }

      protected override string BuildReportTitleWithDates()
      {
         DateFormat df = new DateFormatReport();
         string tmpStr = SimplyLanguage.Instance.GetString("Misc", "MISCDU");
         // A space follows the localized prefix only when the prefix is non-empty, so an empty
         // prefix gives: title, space, start date.
         if (tmpStr != "")
         {
            tmpStr += " ";
         }

         string retval = this.GetReportTitle() + " " + tmpStr + df.FormatDate(this.StartDate) + " " + SimplyLanguage.Instance.GetString("Misc", "MISCTO") + " " + df.FormatDate(this.EndDate);

         return retval;
      }

      /// <summary>
      /// Check if StartDateUI &gt; MaxDate OR StartDateUI &lt; MinDate
      /// Check if EndDateUI &gt; MaxDate OR EndDateUI &lt; MinDate
      /// Check if StartDateUI &gt; EndDateUI
      /// </summary>
      protected virtual void CheckValidDateRange()
      {
         // A start outside MinDate..MaxDate becomes MinDate, and an end outside it becomes
         // MaxDate. Each side is checked independently.
         if (m_startDate.Date < MinDate || m_startDate.Date > MaxDate)
         {
            m_startDate = new SimplyDate(MinDate, MinDate, MaxDate);
         }

         if (m_endDate.Date > MaxDate || m_endDate.Date < MinDate)
         {
            m_endDate = new SimplyDate(MaxDate, MinDate, MaxDate);
         }

         // put a switch in for derived classes
         // who are allowed to have the start date bigger than end date...Modefy Repeated Transac Selection 
         if (!this.AllowBiggerStartDate)
         {
            // If the start is still after the end, both are reset to the full span
            // MinDate..MaxDate rather than swapped.
            if (m_startDate.Date > m_endDate.Date)
            {
               m_startDate = new SimplyDate(MinDate, MinDate, MaxDate);
               m_endDate = new SimplyDate(MaxDate, MinDate, MaxDate);
            }
         }
      }

      private void CheckNullDates()
      {
         // This is computed before any cache is filled. The range check runs only when both caches
         // were null, such as on first use; rebuilding just one cache skips it.
         Boolean toCheckDateRange = ((m_startDate == null) && (m_endDate == null));
         if (m_startDate == null)
         {
            m_startDate = new SimplyDate(StartDate, MinDate, MaxDate);
         }
         if (m_endDate == null)
         {
            m_endDate = new SimplyDate(EndDate, MinDate, MaxDate);
         }
         if (toCheckDateRange) 
         {
            CheckValidDateRange();
         }
      }


      private void CheckDateRange()
      {
         CheckNullDates();
         // Calls CheckValidDateRange unconditionally, whether or not CheckNullDates already ran
         // it.
         CheckValidDateRange();
      }

      #endregion
      #endregion
   }

   #region  ReportDateRangeEditCheck
   public class ReportDateRangeEditCheck : ReportDateRange
   {
      /// <summary>
      /// Set when either picker setter applies a real change; nothing in this class clears it.
      /// </summary>
      private Boolean isEdited;
      public ReportDateRangeEditCheck(ReportOptionsModel option)
         : base(option)
      {  
      }

      public override SimplyDate StartDateUI
      {
         set 
         {
            // Comparing first stops an equal date from setting the flag. CommonLanguageChanged
            // writes the caches directly, so it never sets the flag. ResetDatePickerString assigns
            // through these overrides, so it does.
            if (!(StartDateUI.Equals(value)))
            {
               base.StartDateUI = value;
               isEdited = true;
            }
         }
         get 
         {
            return base.StartDateUI;
         }
      }

      public override SimplyDate EndDateUI
      {
         set 
         {
            if (!(EndDateUI.Equals(value)))
            {
               base.EndDateUI = value;
               isEdited = true;
            }
         }
         get
         {
            return base.EndDateUI;
         }
      }

      public Boolean IsDateEditedFromUI
      {
         get { return isEdited;}
      }

   }
   #endregion
}
