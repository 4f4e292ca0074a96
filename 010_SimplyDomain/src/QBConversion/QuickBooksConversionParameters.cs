/*
 * Holds, as one shared instance, the settings for converting QuickBooks data into a Simply
 * company: target company name and folder, conversion edition, source paths, selected lists and
 * the fiscal and earliest-transaction dates. Name, folder and date changes run through
 * PrePropertySet and PostPropertySet from the ValidatingComponentNonData base. The three date
 * getters create empty, labelled date objects on first read. Setting the fiscal start fills an
 * empty fiscal end with start plus one year minus one day, then presets an empty earliest
 * transaction date from the fiscal range and LatestTransactionDate.
 */
using System;
using System.Collections;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;


namespace Simply.Domain.QBConversion
{
	public class QuickBooksConversionParameters: ValidatingComponentNonData
	{
		#region	Non Public Class Data Members
		//Singleton definition
		private static QuickBooksConversionParameters m_instance = null;
		private static object m_SyncLock = new object();

		//Simply Company name and folder
		private string m_simCompName = string.Empty;
		private string m_simCompFolder = string.Empty;

		//specifies whether user places output folder in a custom (non-default) folder
		bool m_customFolder = true;

		//Edition of conversion
		private ConvertEdition m_edition;

		//QBAccountConversion data member
		private string m_dataPath;
		private string m_IIFFilePath;
		private int m_appVersion;
		private ArrayList m_selectedLists;

		//Conversion Date related entities
		SimplyNewCompanyDate m_fiscalStartDate;
		SimplyNewCompanyDate m_fiscalEndDate;
		SimplyNewCompanyDate m_earliestTranDate;
		DateTime m_latestTransactionDate;
		#endregion

		#region	Class Constructors
		private QuickBooksConversionParameters ()
		{
			// The selection list starts empty and non-null, so callers can add to SelectedLists
			// without creating it.
			m_selectedLists = new ArrayList();
			m_selectedLists.Clear();

			//bogus initialization value
			m_latestTransactionDate = new DateTime(1900,1,1);
		}
		#endregion

		#region	Singleton Instance
		/// <summary>
		/// The lock makes concurrent first calls build a single instance; later calls return the
		/// same object.
		/// </summary>
		public static QuickBooksConversionParameters Instance()
		{
			lock ( m_SyncLock )
			{
				if ( m_instance == null )
				{
					m_instance = new QuickBooksConversionParameters();
				}

				return m_instance;
			}
		}

		#endregion

		#region	Class Methods
		/// <summary>
		/// Clears only the company name, folder, custom-folder flag and the three dates; edition,
		/// paths, AppVersion, selected lists and LatestTransactionDate keep their values.
		/// </summary>
		public void ResetParameters()
		{
			SimplyCompanyName = string.Empty;
			SimplyCompanyFolder = string.Empty;
			CustomFolder = true;

			// These set Date on the existing date objects rather than going through the property
			// setters, so no notification fires on its own; the PostPropertySet calls below
			// announce the cleared dates.
			this.FiscalEndDate.Date = null;
			this.FiscalStartDate.Date = null;
			this.EarliestTransactionDate.Date = null;
			PostPropertySet("FiscalEndDate",this.FiscalEndDate);
			PostPropertySet("FiscalStartDate",this.FiscalStartDate);
			PostPropertySet("EarliestTransactionDate",this.EarliestTransactionDate);
		}
		/// <summary>
		/// Instance builds a fresh object on its next call, with every field back at its
		/// constructor value.
		/// </summary>
		public static void PurgeSingleton()
		{
			m_instance = null;
		}

		#endregion

		#region	Class Property Wrappers
		public ConvertEdition Edtion
		{
			get
			{
				return m_edition;
			}
			set
			{
				m_edition = value;
			}
		}

		public string SimplyCompanyName
		{
			get
			{
				return m_simCompName;
			}
			set
			{
				// Notifications fire only when the value really changes, so assigning the same
				// name does nothing.
				if ( m_simCompName != value )
				{
					PrePropertySet(
						"SimplyCompanyName",
						m_simCompName,
						value
														);
					try
					{
						m_simCompName = value;
					}
					finally
					{
						PostPropertySet (
							"SimplyCompanyName",
							m_simCompName
												);
					}
				}
			}
		}

		public string SimplyCompanyFolder
		{
			get
			{
				return m_simCompFolder;
			}
			set
			{
				if ( m_simCompFolder != value )
				{
					PrePropertySet(
						"SimplyCompanyFolder",
						m_simCompFolder,
						value
														);
					try
					{
						m_simCompFolder = value;
					}
					finally
					{
						PostPropertySet (
							"SimplyCompanyFolder",
							m_simCompFolder
												);
					}
				}
			}
		}

		public bool CustomFolder
		{
			get
			{
				return m_customFolder;
			}
			set
			{
				m_customFolder = value;
			}
		}

		public string DataPath
		{
			get
			{
				return m_dataPath;
			}
			set
			{
				m_dataPath = value;
			}
		}

		public string IIFFilePath
		{
			get
			{
				return m_IIFFilePath;
			}
			set
			{
				m_IIFFilePath = value;
			}
		}

		public int AppVersion
		{
			get
			{
				return m_appVersion;
			}
			set
			{
				m_appVersion = value;
			}
		}

		public ArrayList SelectedLists
		{
			get
			{
				return m_selectedLists;
			}
			set
			{
				m_selectedLists = value;
			}
		}

		public int MaxLength
		{
			get
			{
				return 260;
			}
		}

		public string SimplyDataExt
		{
			get
			{
				return ".SAJ";
			}
		}

		public string SimplyStubExt
		{
			get
			{
				return ".SAI";
			}
		}

		public DateTime LatestTransactionDate
		{
			get
			{
				return m_latestTransactionDate;
			}
			set
			{
				m_latestTransactionDate = value;
			}
		}

		public SimplyNewCompanyDate FiscalStartDate
		{
			get
			{
				// Built on first read with a null date and a localized label as its DateType, so
				// callers never get null from this getter.
				if ( m_fiscalStartDate == null )
				{
					m_fiscalStartDate = new SimplyNewCompanyDate (null);
					m_fiscalStartDate.DateType = 
						SimplyLanguage.Instance.GetString("NET_ConvertQB","NET_QBConv_StartDate");
				}
				return m_fiscalStartDate;
			}
			set
			{
				if ( !(m_fiscalStartDate.Equals(value)) )
				{
					PrePropertySet(
						"FiscalStartDate",
						m_fiscalStartDate,
						value
														);
					try
					{
						// A clone is stored, so later edits to the caller's object do not change
						// this setting.
						m_fiscalStartDate = value.Clone() as SimplyNewCompanyDate;
						
						// An empty fiscal end is derived from the new start through the
						// FiscalEndDate setter, so that change also gets its own notifications.
						if ( FiscalEndDate.Date == null)
						{
							if ( m_fiscalStartDate.Date != null )
							{
								SimplyNewCompanyDate date = value.Clone() as SimplyNewCompanyDate;
								// One year forward, then one day back: a start of April 1 gives an
								// end of March 31 the next year.
								date.Date = SimplyBaseDate.IncreaseYears(date.Date,1);
								date.Date = SimplyBaseDate.DecreaseDays(date.Date,1);
								this.FiscalEndDate = date.Clone() as SimplyNewCompanyDate;
							}
						}
						// Runs after the end date has been filled in, because the earliest-date
						// choice compares against the fiscal end.
						PresetEarliestTransactionDate();
					}
					finally
					{
						PostPropertySet (
							"FiscalStartDate",
							m_fiscalStartDate
												);
					}
				}
			}
		}

		public SimplyNewCompanyDate FiscalEndDate
		{
			get
			{
				if ( m_fiscalEndDate == null )
				{
					m_fiscalEndDate = new SimplyNewCompanyDate (null);
					m_fiscalEndDate.DateType = 
						SimplyLanguage.Instance.GetString("NET_ConvertQB","NET_QBConv_EndDate");					
				}
				return m_fiscalEndDate;
			}
			set
			{
				if ( !(m_fiscalEndDate.Equals(value)) )
				{
					PrePropertySet(
						"FiscalEndDate",
						m_fiscalEndDate,
						value
														);
					try
					{
						m_fiscalEndDate = value.Clone() as SimplyNewCompanyDate;

						// Clearing the end while a start is set puts the derived end back at once,
						// so the end stays empty only while the start is empty.
						if ( m_fiscalEndDate.Date == null)
						{
							if ( m_fiscalStartDate.Date != null )
							{
								SimplyNewCompanyDate date = m_fiscalStartDate.Clone() as SimplyNewCompanyDate;
								date.Date = SimplyBaseDate.IncreaseYears(date.Date,1);
								date.Date = SimplyBaseDate.DecreaseDays(date.Date,1);
								m_fiscalEndDate = date.Clone() as SimplyNewCompanyDate;
							}
						}
					}
					finally
					{
						PostPropertySet (
							"FiscalEndDate",
							m_fiscalEndDate
												);
					}
				}
			}
		}

		public SimplyNewCompanyDate EarliestTransactionDate
		{
			get
			{
				if ( m_earliestTranDate == null )
				{
					m_earliestTranDate = new SimplyNewCompanyDate (null);
					m_earliestTranDate.DateType = 
						SimplyLanguage.Instance.GetString("NET_ConvertQB","NET_QBConv_ConvDate");	
				}
				return m_earliestTranDate;
			}
			set
			{
				if ( !(m_earliestTranDate.Equals(value)) )
				{
					PrePropertySet(
						"EarliestTransactionDate",
						m_earliestTranDate,
						value
														);
					try
					{
						m_earliestTranDate = value.Clone() as SimplyNewCompanyDate;
						
						// Clearing the earliest date while a fiscal start exists falls back to a
						// clone of the start.
						if ( m_earliestTranDate.Date == null)
						{
							if ( m_fiscalStartDate.Date != null )
							{
								m_earliestTranDate = m_fiscalStartDate.Clone() as SimplyNewCompanyDate;
							}
						}

					}
					finally
					{
						PostPropertySet (
							"EarliestTransactionDate",
							m_earliestTranDate
												);
					}
				}
			}
		}
		#endregion

		#region Public utility methods
		/// <summary>
		/// Splits a full file path into folder and company name: for "C:\Data\Acme.SAI" the folder
		/// becomes "C:\Data\" and the name "Acme".
		/// </summary>
		public void CatchDataNamePath (string path)
		{
			int i = path.Length;
			int extPos = 0;
			int slashPos = 0;
			// Scans from the end and stops at the last backslash; extPos ends at the leftmost dot
			// after it, so "a.b.SAI" yields the name "a".
			for ( int j = i-1; j >= 0; j-- )
			{
				if ( path[j] == '.' )
				{
					extPos = j;
				}
				if ( path[j] == '\\' )
				{
					slashPos = j;
					break;
				}
			}
			// Moves past the backslash so the folder keeps its trailing separator and the name
			// starts after it.
			slashPos += 1;
			this.SimplyCompanyFolder = path.Substring( 0, slashPos );
			// If the file part has no dot, extPos stays 0, the length goes negative and Substring
			// throws.
			this.SimplyCompanyName = path.Substring( slashPos, extPos - slashPos );
		}

		#endregion

		#region Non Public methods
		/// <summary>
		/// Compares only year and day of year, so the time of day is ignored; equal days count as
		/// not earlier.
		/// </summary>
		private bool NotEarlierThan (DateTime date1, DateTime date2)
		{
			// compare using year and day of year
			if ( date1.Year > date2.Year )
				return true;
			if( date1.Year == date2.Year && 
				date1.DayOfYear >= date2.DayOfYear )
				return true;
			return false;
		}

		private bool IsSameDay (DateTime date1, DateTime date2)
		{
			// compare using year and day of year
			return ( date1.Year == date2.Year && date1.DayOfYear == date2.DayOfYear );
		}

		/// <summary>
		/// Acts only when the earliest date is empty and a fiscal start is set; each assignment
		/// goes through the EarliestTransactionDate setter.
		/// </summary>
		private void PresetEarliestTransactionDate()
		{
			if ( this.EarliestTransactionDate.Date == null )
			{
				if( this.FiscalStartDate.Date != null )
				{
					// With no fiscal end, or an end before the start, the earliest date is simply
					// the fiscal start.
					if ( 
						this.FiscalEndDate.Date == null ||
						!NotEarlierThan(this.FiscalEndDate.Date.Value,this.FiscalStartDate.Date.Value)
						)
						this.EarliestTransactionDate = this.FiscalStartDate;
					else
					{
						// A last transaction on the fiscal end day itself becomes the earliest
						// date unchanged.
						if ( IsSameDay(this.LatestTransactionDate,this.FiscalEndDate.Date.Value) )
						{
							this.EarliestTransactionDate = 
								new SimplyNewCompanyDate (this.LatestTransactionDate);
						}
						else
						{
							if ( NotEarlierThan (
								this.LatestTransactionDate,
								this.FiscalStartDate.Date.Value ) )
							{
								// A last transaction inside the range moves the earliest date to
								// the following day: with a January 1 to December 31 year and a
								// last transaction on June 15, the earliest date becomes June 16.
								// A last transaction outside the range falls back to the fiscal
								// start.
								if ( NotEarlierThan(
									this.FiscalEndDate.Date.Value,
									this.LatestTransactionDate) )
								{
									this.EarliestTransactionDate = 
										new SimplyNewCompanyDate (
											SimplyBaseDate.IncreaseDays(this.LatestTransactionDate, 1) );
								}
								else
									this.EarliestTransactionDate = this.FiscalStartDate;
							}
							else
								this.EarliestTransactionDate = this.FiscalStartDate;
						}
					}
				}
			}
		}
		/// <summary>
		/// Strips the time of day from each date that reports itself valid and has a value, writing
		/// the fields directly so no notifications fire.
		/// </summary>
		public void ResetFiscalDateTimeComponent()
		{
			if (this.m_fiscalStartDate.IsValidDate())
			{
				if (this.m_fiscalStartDate.Date != null)
				{
					this.m_fiscalStartDate.Date = 
						new DateTime
						(this.m_fiscalStartDate.Date.Value.Year,
						 this.m_fiscalStartDate.Date.Value.Month,
						 this.m_fiscalStartDate.Date.Value.Day,
						 0,
						 0,
						 0,
						 0
						);
				}
			}
			if (this.m_fiscalEndDate.IsValidDate())
			{
				if (this.m_fiscalEndDate.Date != null)
				{
					this.m_fiscalEndDate.Date = 
						new DateTime
						(this.m_fiscalEndDate.Date.Value.Year,
						 this.m_fiscalEndDate.Date.Value.Month,
						 this.m_fiscalEndDate.Date.Value.Day,
						 0,
						 0,
						 0,
						 0
						);
				}
			}
			if (this.m_earliestTranDate.IsValidDate())
			{
				if (this.m_earliestTranDate.Date != null)
				{
					this.m_earliestTranDate.Date = 
						new DateTime
						(this.m_earliestTranDate.Date.Value.Year,
						 this.m_earliestTranDate.Date.Value.Month,
						 this.m_earliestTranDate.Date.Value.Day,
						 0,
						 0,
						 0,
						 0
						);
				}
			}
		}
		#endregion

		/// <summary>
		/// The editions the inventory conversion tells apart by name: QB_Pro is the lowest edition the
		/// conversion makes (Basic), which has no assemblies, price levels or service activities.
		/// </summary>
		public static class QuickBooksEdition
		{
			public const ConvertEdition QB_Pro = ConvertEdition.Basic;
		}
	}
}
