/*
 * Holds a report's single as-at date. The stored value lives in OptionData.Date1, and a lazily
 * built SimplyDate bounded by MinDate and MaxDate backs the date picker. Picker edits and
 * common-language changes update only that cached SimplyDate and raise AsAtDateUIChanged.
 * ValidateDates checks the picker value and writes it back to Date1. The date-type label in
 * m_dateString serves as the validation label and also appears in the report title.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
   public class ReportAsAtDate : ReportDateBase
   {
      /// <summary>
      /// Cached picker date. When it is null, the next read of AsAtDateUI rebuilds it from
      /// AsAtDate.
      /// </summary>
      private SimplyDate m_asAtDate;
      private BasicList<DateTime?> m_datesList;

      public ReportAsAtDate(ReportOptionsModel option) : base(option)
      {
         m_datesList = new BasicList<DateTime?>();
      }

      public event ReportDateUIChangedHandler AsAtDateUIChanged;

      #region DateString

      /// <summary>
      /// Label text placed before the date. It is empty by default, and then the title carries no
      /// label.
      /// </summary>
      private string m_dateString = string.Empty;
      public string DateType
      {
         get { return m_dateString; }
         set { m_dateString = value; }
      }

      #endregion

      #region As At SimplyDate

      public virtual SimplyDate AsAtDateUI
      {
         get
         {
            if (m_asAtDate == null)
            {
               m_asAtDate = new SimplyDate(AsAtDate, MinDate, MaxDate);
            }

            return m_asAtDate;
         }
         set
         {
            if (!(AsAtDateUI.Equals(value)))
            {
               PrePropertySet("AsAtDateUI", m_asAtDate, value);
               // Stores a clone, so later changes to the caller's object do not alter this
               // report's date.
               m_asAtDate = value.Clone() as SimplyDate;
               SetCLAsCUSTOM();
               NotifyAsAtDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.UserSelectionChange);
               PostPropertySet("AsAtDateUI", m_asAtDate);
            }
         }
      }
      #endregion

      #region DateList      
      public BasicList<DateTime?> AsAtDatesList
      {
         get { return m_datesList; }
      }
      #endregion

      public virtual DateTime? AsAtDate
      {
         get { return OptionData.Date1; }
         set { OptionData.Date1 = value; }
      }

      public override bool CheckAndCopyDatesList(ReportDateBase other)
      {
         return (CheckAndCopyList(m_datesList, (other as ReportAsAtDate).AsAtDatesList));
      }


      public override void CommonLanguageChanged(CLDateRange clRange, bool notify)
      {
         // Reading AsAtDateUI here builds the cache if it is null, so the next line can safely
         // call ChangeDate on m_asAtDate.
         PrePropertySet("AsAtDateUI", AsAtDateUI, AsAtDateUI.ChangeDate(clRange.EndDate));
         // The stored date is capped at MaxDate, so a range that ends after MaxDate leaves MaxDate
         // selected.
         m_asAtDate = m_asAtDate.ChangeDate(SimplyBaseDate.MinOf(clRange.EndDate, MaxDate));
         if (notify)
         {
            NotifyAsAtDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.UserSelectionChange);
         }

         PostPropertySet("AsAtDateUI", m_asAtDate);
      }

      public override void CommonLanguageChanged(CLDateRange clRange)
      {
         CommonLanguageChanged(clRange, true);
      }

      protected override bool ValidateDates()
      {
         // The picker value must lie between its own StartDate and MaxDate. If it does not, Date1
         // keeps its old value.
         if (AsAtDateUI.GetDate(m_dateString, AsAtDateUI.StartDate, MaxDate) == false)
         {
            return false;
         }

         AsAtDate = AsAtDateUI.Date;

         return true;
      }

      public override void ClearDatePickerString()
      {
         // Dropping the cache makes the next AsAtDateUI read rebuild it from the stored date.
         this.m_asAtDate = null;
         this.PostPropertySet("", null); //force update-To be called
         this.NotifyAsAtDateUIChanged(ReportDateUIChangedEventArgs.ChangeType.RefreshUI);
      }

      public override void ResetDatePickerString()
      {
         SimplyDate compareAsAtDate = new SimplyDate(this.AsAtDate, AsAtDateUI.StartDate, AsAtDateUI.EndDate);

         // Assigns only when the text differs. The assignment goes through the setter, so it marks
         // the range custom and raises a UserSelectionChange.
         if (compareAsAtDate.DateString != AsAtDateUI.DateString)
         {
            this.AsAtDateUI = compareAsAtDate;
         }
      }

      public override DateTime?[] GetDates()
      {
         DateTime?[] dates = new DateTime?[1];

         dates[0] = AsAtDate;

         return dates;
      }

      public override void InitCommonLangDateRange()
      {
         if (CommonLanguage != null)
         {
            CommonLanguage.DateRangeID = (int)ReportDateStringType.AsAtDate;
         }
      }

      protected void NotifyAsAtDateUIChanged(ReportDateUIChangedEventArgs.ChangeType type)
      {
         if (AsAtDateUIChanged != null)
         {
            AsAtDateUIChanged(this, new ReportDateUIChangedEventArgs(type));
         }
      }

      protected override string BuildReportTitleWithDates()
      {
         DateFormat df = new DateFormatReport();
         string dateType = " ";

         // With DateType set to a label L, the title reads: title, space, L, space, date.
         // Otherwise it reads: title, space, date.
         if (this.m_dateString != string.Empty)
         {
            dateType = dateType + this.m_dateString + " ";
         }

         return (this.GetReportTitle() + dateType + df.FormatDate(this.AsAtDate));
      }
   }
}
