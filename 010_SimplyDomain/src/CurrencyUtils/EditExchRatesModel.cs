/*
 * Backs a dialog where the user edits the dated exchange rates of one currency in a grid.
 * ExchRateGridLine wraps one ExchangeRate entity for a grid row and flags the row as edited when a
 * value really changes. ExchRatePickerModel loads the stored rates into rows and adds a blank row
 * at the end. Grid events reject duplicate dates and incomplete rows. On OK, a transaction deletes
 * the currency's stored rates and re-adds every complete row, so the grid becomes the whole new
 * set. A chosen row's rate can also be recorded as SelectedRate.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.General;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.CurrencyUtils
{
	/// <summary>
	/// One grid row over an ExchangeRate entity; edits go straight into that entity, and the shared
	/// lines list lets a row insert new sibling rows.
	/// </summary>
	public class ExchRateGridLine : DataGridLine
	{
		private ExchangeRate m_rate;
		private IBasicList m_lines;

		public ExchRateGridLine(ExchangeRate rate, IBasicList lines)
		{
			m_rate = rate;
			m_lines = lines;
		}

		public ExchangeRate ExchRateObject { get { return m_rate; } }

		public DateTime? Date
		{
			get 
			{ 
				return m_rate.Date;
			}
			set
			{
				// IsEdited is only raised when the date really differs, so writing back an
				// unchanged value leaves the row clean.
				bool changed = ( m_rate.Date != value );
				if ( changed )
				{
					m_rate.Date = value;
					IsEdited = changed;
				}
			}
		}

		public double Rate
		{
			get 
			{ 
				return MiscDll.DiscardDecs( m_rate.ExchRate, 7 );
			}
			set
			{
				// The incoming value goes through the same DiscardDecs(…, 7) call used by the
				// getter, so the comparison and the stored value match what the grid shows.
				bool changed = ( m_rate.ExchRate != MiscDll.DiscardDecs( value, 7 ) );
				if ( changed )
				{
					m_rate.ExchRate = MiscDll.DiscardDecs( value, 7 );
					IsEdited = changed;
				}
			}
		}


		/// <summary>
		/// A row counts as empty only when the rate is zero and the date is outside the basic
		/// range. A row with a date but no rate, or a rate but no date, is not empty and must pass
		/// validation.
		/// </summary>
		public override bool IsEmpty()
		{
			return ( this.Rate == 0 && !SimplyBaseDate.InBasicRange( this.Date ) );
		}

		protected override System.Collections.IList LinesCollection { get { return m_lines; } }

		/// <summary>
		/// Each new row gets a fresh ExchangeRate carrying only the currency id; the date and rate
		/// are filled in later by editing.
		/// </summary>
		public static DataGridLine AddDataGridLineAtPosition(int position, IBasicList lines, int currencyID)
		{
			DataGridLine gridLine = new ExchRateGridLine( new ExchangeRate { CurrncyId = currencyID }, lines );
			lines.Insert(position, gridLine);
			return gridLine;
		}

		public override DataGridLine AddDataGridLineAtPosition(int position)
		{
			return AddDataGridLineAtPosition( position, m_lines, m_rate.CurrncyId );
		}
	}

	public class ExchRatePickerModel : GenericDialogModel
	{
		public const int FOCUS_GRID = 100;

		#region Member Variables

		private IBasicList m_gridLines;			// contains ExchRateGridLine objects
		private IBasicList m_exchRates;			// Persisted exchange rates

		private CurrencyInfo m_currency;		// Currency that we're editing rates for
		private double m_exchRate;				// If user clicks on Select button, this is the rate that gets selected on the NewXchRateDlg
		#endregion

		#region Constructor
		/// <summary>
		/// The rows wrap the loaded entities themselves, and the loaded list is then emptied from
		/// the back, so m_exchRates ends up empty. A blank row is always appended so the grid has a
		/// place for a new entry.
		/// </summary>
		public ExchRatePickerModel(CurrencyInfo currency)
		{
			// Get bank currency object
			m_currency = currency;

			// Get exchange rate info from db
			m_gridLines = new BasicList<ExchRateGridLine>();
			m_exchRates = Currencies.GetExchangeRates(m_currency.ID);
			foreach( ExchangeRate rate in m_exchRates )
			{
				m_gridLines.Add( new ExchRateGridLine( rate, m_gridLines ) );
			}
			for (int i = m_exchRates.Count - 1; i >= 0; i--)
			{
				m_exchRates.RemoveAt( i );
			}
			//Add a new empty line
			ExchRateGridLine.AddDataGridLineAtPosition( m_gridLines.Count, m_gridLines, currency.ID );
		}

		#endregion

		#region Properties

		public override bool EnableOKButton
		{
			get { return true; }
		}

		public IBasicList RateLines
		{
			get { return m_gridLines; }
		}

		public double SelectedRate
		{
			get
			{
				return m_exchRate;
			}
		}

		public WebSite ExchRateSite
		{
			get
			{
				return new WebSite( CompOther.Instance.CurrURL );
			}
		}

		#endregion

		#region Grid event handlers

		/// <summary>
		/// The edited row and empty rows are skipped, so only a filled-in row with the same date is
		/// a duplicate. When one is found the edit is refused and the row keeps its old date.
		/// </summary>
		public void Date_AfterEdit(object sender, GridValidEventArgs args)
		{
			ExchRateGridLine gridLine = (ExchRateGridLine)args.SelectedLine;
			DateTime? curDate = (DateTime?) args.CurrentItem;
			// Check for duplication
			foreach( ExchRateGridLine line in m_gridLines )
			{
				if (line != gridLine && !line.IsEmpty() && line.Date == curDate)
				{
					SimplySystem.Instance.AlertInstance.StopAlert(
						new SimplyMessage( SimplyMessageId.CurrencyDateError, "Currency", "CURRDUPDATE") );
					args.Valid = false;
					return;
				}
			}

			// Persist date
			gridLine.Date = curDate;
		}

		public void ExchRate_ValidLine(object sender, GridValidEventArgs args)
		{
			ExchRateGridLine gridLine = args.SelectedLine as ExchRateGridLine;

			if (!IsValidExchRateLine( gridLine ) )
			{
				args.Valid = false;
				return;
			}
		}

		#endregion

		/// <summary>
		/// On New Rate dialog close, record the exchange rate
		/// </summary>
		/// <param name="index">index of selected line</param>
		public void SetSelectedRate(int index)
		{
			// The index points into the grid rows, so the trailing blank row gives a rate of 0.
			m_exchRate = ( m_gridLines[index] as ExchRateGridLine ).Rate;
		}

		#region OK button
		/// <summary>
		/// If saving fails, e.Cancel keeps the dialog open; the base handler only runs after a
		/// successful save.
		/// </summary>
		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			bool saveExchRates = SimplySystem.Instance.TransactionManager.DoTransaction( new BoolTransactionMethod( SaveExchRates ) );			
			if (!saveExchRates)
			{
				e.Cancel = true;
				return;
			}
			base.OnOKClicked( sender, e );
		}

		#endregion

		#region Private methods
		
		/// <summary>
		/// Every row is checked before anything is deleted, so one bad row aborts the whole save
		/// and moves focus to the grid. Among complete rows that share a date, only the first one
		/// in grid order is kept; later ones are dropped.
		/// </summary>
		private bool SaveExchRates()
		{
			IBasicList goodExchRates = new BasicList<ExchangeRate>();
			// Save if we have a valid exchrate line (with both date and rate).
			foreach( ExchRateGridLine line in m_gridLines )
			{
				if (!IsValidExchRateLine( line ) )
				{
					FocusID = FOCUS_GRID;
					return false;
				}

				if ( !line.IsEmpty() && !FoundInCollection( line.Date, goodExchRates ) )
				{
					goodExchRates.Add( line.ExchRateObject );
				}
			}

			// All stored rates for the currency are removed first, then each kept entity is saved
			// again as a new record. The currency id and date are read before ResetAsAdded and
			// written back after it.
			CurrencyDataService.RemoveExchRatesByCurrId(m_currency.ID);
			int id = 0;
			DateTime? date = null;
			// Save
			foreach ( ExchangeRate rate in goodExchRates)
			{
				id = rate.CurrncyId;
				date = rate.Date;
				rate.ResetAsAdded();
				rate.CurrncyId = id;
				rate.Date = date;
				rate.Save();
			}
			return true;
		}

		private bool FoundInCollection(DateTime? date, IBasicList rates)
		{
			foreach( ExchangeRate rate2 in rates )
			{
				if ( date == rate2.Date )
				{
					return true;
				}
			}
			return false;
		}

		private bool FoundInGridLines( ExchangeRate rate, ref ExchangeRate rateFound )
		{
			foreach( ExchRateGridLine line in m_gridLines )
			{
				if (  rate.Date == line.Date )
				{
					rateFound = line.ExchRateObject;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Empty rows pass so they are simply skipped. A row with a rate but an out-of-range date
		/// raises CURRNOPRDS. A row with a date and a zero rate raises CURRNORATE.
		/// </summary>
		private bool IsValidExchRateLine(ExchRateGridLine line)
		{
			if (line.IsEmpty())
			{
				// Can't be valid if there's no data in the line.
				return true;
			}

			if ( !SimplyBaseDate.InBasicRange( line.Date ) )
			{
				// Out of range.
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage( SimplyMessageId.CurrencyDateError, "Currency", "CURRNOPRDS") );
				return false;
			}

			if ( line.Rate == 0 )
			{
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage( SimplyMessageId.CurrencyRateError, "Currency", "CURRNORATE") );
				return false;
			}
			
			return true;
		}

		#endregion
	}
}
