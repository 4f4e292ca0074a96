/*
 * Formats amount cells in a row's own currency when it differs from the home currency, and formats
 * summary cells in the currency of the last row cell built. CreateSummaryCell therefore relies on
 * CreateCell having run for the summarized rows; until then the stored currency ID is still zero.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports.CustomSummaries;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
	public class CurrencyColumn : DoubleColumn
	{
		private ReportBuilder m_builder;

		public CurrencyColumn( int id, string header, string property, int width, ReportBuilder rptBuilder ) 
			: base( id, header, property, width )
		{
			m_builder = rptBuilder;
		}

		bool m_checkCurrency = true;
		public bool CheckCurrency
		{
			get
			{
				return m_checkCurrency;
			}
			set
			{
				m_checkCurrency = value;
			}
		}

		public override CellComponent CreateCell( object obj )
		{
			// call base, then change the format.
			DoubleCell d = ( base.CreateCell( obj ) as DoubleCell );

			// Rows that do not implement ICurrencyRow, and every row while CheckCurrency is false,
			// keep the base format and leave the stored currency ID as it was.
			if ( CheckCurrency )
			{
				ICurrencyRow row = obj as ICurrencyRow;
				if ( row != null )
				{
					if ( row.CurrencyID != CompOther.Instance.HomeCurrencyID )
					{
						d.DecFormat = m_builder.CreateCurrencyDecFormat(d.DecFormat, d.DecFormat.ZeroString, Currencies.Instance.GetCurrency(row.CurrencyID));
					}
					// Stored even for home-currency rows, so a summary that follows such a row is
					// formatted for the home currency.
					m_lastCellCreatedCurrencyID = row.CurrencyID;
				}
			}

			return d;
		}

		public override CellComponent CreateSummaryCell( object value )
		{
			CellComponent cell = base.CreateSummaryCell( value );

			if ( cell != null  &&  CheckCurrency )
			{
				DoubleCell d = cell as DoubleCell;
				if ( d != null )
				{
					d.DecFormat = m_builder.CreateCurrencyDecFormat( d.DecFormat, d.DecFormat.ZeroString, Currencies.Instance.GetCurrency( m_lastCellCreatedCurrencyID ) );
					cell = d;
				}
			}

			return cell;
		}

		int m_lastCellCreatedCurrencyID;
	}
}
