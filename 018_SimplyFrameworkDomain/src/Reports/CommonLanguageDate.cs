using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
	public class CommonLanguageDate : ValidatingComponentNonData
	{
		public enum DateRange
		{
			/// <summary>
			/// CUSTOM is 0; the list also holds CUSTOM - 1, which is -1, for the session base
			/// entry, a value outside this enum.
			/// </summary>
			CUSTOM = 0,
			TODAY,
			YESTERDAY,
			THISWEEK,
			THISMONTH,
			THISFISCALQTR,
			THISCALQTR,
			THISFISCALYEAR,
			THISCALYEAR,
			LASTWEEK,
			LASTMONTH,
			LASTFISCALQTR,
			LASTCALQTR,
			LASTFISCALYEAR,
			LASTCALYEAR,

			// The names the report options use for the ranges above.
			Today = TODAY,
			ThisMonth = THISMONTH,
			ThisYear = THISFISCALYEAR,
			THIS_YEAR = THISCALYEAR,
			LAST_YEAR = LASTCALYEAR,

			/// <summary>
			/// The fiscal as-at date's next-year choice. The list offers no such range, so the ID
			/// reads back as CUSTOM and the report keeps its own dates.
			/// </summary>
			NextYear = LASTCALYEAR + 1
		}

		#region Member Variable Area
		private ReportDateBase m_reportDate;
		private string m_label;
		ListItemCollection m_collection = null;
		#endregion

		#region Instance and Initialization Area
		public CommonLanguageDate( ReportDateBase dateBase )
		{
			m_reportDate = dateBase;
			m_label = SimplyLanguage.Instance.GetString( "Vencenag", "VENCENASAT" );
			// The date base is linked back to this object and its template-loaded event is hooked,
			// so the two must be created together.
			dateBase.CommonLanguage = this;
			dateBase.OptionsModel.TemplateLoaded += new EventHandler( CommonLanguage_TemplateLoaded );
		}
		#endregion

		#region Properties Area
		public ListItemCollection DateRangeList
		{
			get
			{
				// The list is built lazily on first read and reused; CreateCommonLanguageList
				// rebuilds it in place.
				if( null == m_collection )
					CreateCommonLanguageList();

				return m_collection;
			}
		}

		public ReportDateBase DateBase
		{
			get { return m_reportDate; }
			set { m_reportDate = value; }
		}

		/// <summary>
		/// With FocusBar, we need to take Prior Session out of the Common Language list!!
		/// When loading older reports from SessionDate, we check to see if the original DateRangeID 
		/// is in this list and if not, we set to Custom.
		/// </summary>
		/// <param name="dateRangeID"></param>
		/// <returns></returns>
		private DateRange CheckCommonLangDateRangeID( DateRange dateRangeID )
		{
			System.Boolean foundInCommonLangList = false;
			DateRange toReturn = dateRangeID;
			// An ID not present in the current list, such as one filtered out by ValidCLDateRange,
			// is mapped to CUSTOM.
			foreach( ListItemBase item in DateRangeList.ListCollection )
			{
				if( item.ID == ( int )dateRangeID )
				{
					foundInCommonLangList = true;
					break;
				}
			}

			if( foundInCommonLangList == false )
				toReturn = DateRange.CUSTOM;

			return toReturn;
		}

		public virtual int DateRangeID
		{
			get
			{
				// Reading has a side effect: an ID no longer offered is written back to the report
				// as CUSTOM.
				DateRange toReturn = this.CheckCommonLangDateRangeID( DateRangeInReport );
				if( toReturn != DateRangeInReport )
				{
					DateRangeInReport = toReturn;
				}
				return ( int )toReturn;
			}
			set
			{
				// A value of 0, CUSTOM, always goes through so re-choosing Custom still raises the
				// change notifications.
				if( DateRangeID != value || value == 0 )
				{
					PrePropertySet( "DateRangeID", DateRangeID, value );
					try
					{
						// The session base value -1 is recorded by the notifications only; the
						// stored range and report dates stay as they were.
						if( value != (int)DateRange.CUSTOM - 1 )
						{
							DateRangeInReport = this.CheckCommonLangDateRangeID( (DateRange)value );
							CLDateRange range = CommonLanguageDate.GetRange( DateRangeInReport );
							if( range != null )
								m_reportDate.CommonLanguageChanged( range );
						}
					}
					finally
					{
						// Runs in finally so the pre and post notifications stay paired even if
						// applying the range throws.
						PostPropertySet( "DateRangeID", value );
					}
				}

			}
		}

		public virtual string Label
		{
			get { return m_label; }
			set { m_label = value; }
		}

		/// <summary>
		/// Gets the string to be shown as a report statistic like "Report date:"
		/// </summary>
		public string LabelStat
		{
			get
			{
				return Label + ":";
			}
		}
		/// <summary>
		/// The model manages the <see cref="DateRangeInReport"/> property DateRangeInReport, which the DataBinder
		/// sets and gets from the property Combo1.
		/// </summary>
		protected virtual DateRange DateRangeInReport
		{
			get { return ( DateRange )m_reportDate.OptionData.ComboBox1; }
			set { m_reportDate.OptionData.ComboBox1 = ( int )value; }
		}
		#endregion

		#region static functions

		public static bool SameFiscalCalendarYear( bool bLastYear )
		{
			DateTime? fiscalStart;

			//get the date range, and what it's value is
			if( bLastYear )
				fiscalStart = Company.Instance.FiscalStartLY;
			else
				fiscalStart = Company.Instance.FiscalStart;

			// use value of null as bogus value/error value in determining if any two dates are the same
			if( null == fiscalStart )
				return false;

			// If fiscal year begins January 1, then the fiscal year and calendar year begin on the same day
			DateTime fiscStart = fiscalStart.Value;
			// True only when the fiscal start falls on January 1; a null start returns false.
			if( fiscStart.Month == 1 )
			{
				if( fiscalStart.Value.Day == 1 )
					return true;
			}

			return false;
		}

		public static bool SameFiscalCalendarQuarter( bool bLastQuarter )
		{
			// use value of null as bogus value/error value in determining if any two dates are the same
			DateTime? fiscalStart, calStart;

			// get the two date ranges
			CLDateRange range;
			if( bLastQuarter )
				range = GetRange( DateRange.LASTFISCALQTR );
			else
				range = GetRange( DateRange.THISFISCALQTR );
			// GetRange can return null, but the four IDs used here are all in AllRanges.
			fiscalStart = range.StartDateLimited;

			if( bLastQuarter )
				range = GetRange( DateRange.LASTCALQTR );
			else
				range = GetRange( DateRange.THISCALQTR );
			calStart = range.StartDateLimited;

			// compare the the dates.  If they are equal, then the fiscal qtr and calendar qtr begin on the same day
			if( calStart == fiscalStart )
				return true;

			return false;
		}

		#endregion

		#region public functions
		public virtual void InitAsDefaultTemplate()
		{
			this.m_reportDate.InitAsDefaultTemplate();
			this.m_reportDate.InitCommonLangDateRange();
		}

		/// <summary>
		/// Refresh the Dates List when a journal posting has occured.  This 
		/// allows FocusBar out of the box reports to stay in focus.
		/// </summary>
		/// <param name="model"></param>
		public void RefreshDatesListAfterJournalPosting( ReportOptionsModel model )
		{
			model.CopyFromAnotherModel( this.m_reportDate.OptionsModel );
			this.m_reportDate.CheckAndCopyDatesList( model.CommonLanguage.DateBase );
			this.m_reportDate.MaxDate = model.CommonLanguage.DateBase.MaxDate;
		}

		/// <summary>
		/// This will check to see if only the date has changed since the last time
		/// a window was opened.   We look at the ReportModel's dates (this).
		/// If true, then the window must be refreshed.
		/// dates list has changed.
		/// </summary>
		/// <returns></returns>
		public bool RefreshReportForToolbarDateChange()
		{
			// Dates are taken before validation because validation may change them; the two
			// snapshots are compared by index.
			DateTime?[] oldDates = this.m_reportDate.GetDates();

			// Make sure we can save dates as selected, otherwise we leave them alone. Fix VAR#26870
			if( ! this.m_reportDate.OptionsModel.ValidateOptions() )
			{
				// Remember to revert back to the original string before returning
				this.m_reportDate.ResetDatePickerString();
				return false;
			}
			
			DateTime?[] newDates = this.m_reportDate.GetDates();

			//this handles out of the box reports where toolbar date changed tied to common language date
			//only when it changes from out of the box reports will the report need to reload
			//otherwise reports will loop back againg when clicked into report area.
			for( int i = 0; i < newDates.GetLength(0);i++ )
			{
				DateTime? newDate = newDates[i];
				DateTime? oldDate = oldDates[i];
				if( oldDate != newDate )
				{
					return true;
				}
			}
			return false;
		}

        public ListItemCollection CreateCommonLanguageList()
        {
            if( null == m_collection )
                m_collection = new ListItemCollection();
            else
                m_collection.ListCollection.Clear();

            // The session base entry uses -1 and Custom uses 0, and both always come first; after
            // them, only ranges accepted by ValidCLDateRange are added.
            m_collection.AddOneDataLine( SimplyLanguage.Instance.GetString( "Dates", "CLD_SESSION_BASE" ), (System.Int32)DateRange.CUSTOM - 1 );
            m_collection.AddOneDataLine( SimplyLanguage.Instance.GetString( "Dates", "CLD_CUSTOM" ), (System.Int32)DateRange.CUSTOM );

            foreach( CLDateRange range in AllRanges() )
            {
                if( m_reportDate.ValidCLDateRange( range ) )
                {
                    m_collection.AddOneDataLine( range.DisplayName, (System.Int32)range.ID );
                }
            }
            return m_collection;
        }
		#endregion

		#region event handlers
		protected virtual void CommonLanguage_TemplateLoaded( object sender, System.EventArgs e )
		{
			if( DateRangeID != (int)CommonLanguageDate.DateRange.CUSTOM )
			{
				CLDateRange range = CommonLanguageDate.GetRange( (CommonLanguageDate.DateRange)DateRangeID );
				if( range != null )
				{
					m_reportDate.CommonLanguageChanged( range, false );
				}
			}
			// The empty property name raises a general change notification after the template
			// load.
			PostPropertySet( "", null );
		}
		#endregion

		#region functions
		protected virtual bool Valid( CLDateRange range )
		{
			return range.ValidSingleDateRange;
		}

		public static CLDateRange GetRange( DateRange rangeID )
		{
			// Each call builds fresh range objects, so lookups never share state between calls;
			// null means the ID has no range, as for CUSTOM.
			IBasicList ranges = AllRanges();
			foreach( CLDateRange range in ranges )
			{
				if( range.ID == rangeID )
				{
					return range;
				}
			}
			return null;
		}

		private static IBasicList AllRanges()
		{
			IBasicList ranges = new BasicList<CLDateRange>();
			ranges.Add( new TodayRange() );
			ranges.Add( new YesterdayRange() );
			ranges.Add( new ThisWeekRange() );
			ranges.Add( new ThisMonthRange() );
			ranges.Add( new ThisFiscCalQtrRange() );
			ranges.Add( new ThisCalQtrRange() );
			ranges.Add( new ThisFiscCalYearRange() );
			ranges.Add( new ThisCalYearRange() );
			ranges.Add( new LastWeekRange() );
			ranges.Add( new LastMonthRange() );
			ranges.Add( new LastFiscCalQtrRange() );
			ranges.Add( new LastCalQtrRange() );
			ranges.Add( new LastFiscCalYearRange() );
			ranges.Add( new LastCalYearRange() );
			return ranges;
		}


		#endregion
	}
}
