using System;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Builds fixed-width text lines from cells, 4 layout units per character, with an optional
    /// underline line under each row.
    /// </summary>
    public class TextDisplayInfo : TextualDisplayInfo
	{
		public TextDisplayInfo( string fileName ) : base( fileName )
		{
		}

		public override void DrawCell( CellComponent cell )
		{
			base.DrawCell( cell );

            string exportString = cell.DisplayString;         
                // A leading line break is dropped, and the remaining breaks become spaces, so each
                // cell stays on one output line.
                if( exportString.StartsWith(Environment.NewLine))
                {
                    exportString = exportString.Substring( Environment.NewLine.Length, exportString.Length - Environment.NewLine.Length );
                }

                exportString = exportString.Replace( Environment.NewLine, " " );

			// this is a little weir, we are building up multiple lines strings for each row, so we need to do a little work to 
			// make sure we've written out the last lines before moving on to the next one.

			if( cell.Row != LastExportRow )
			{
				// Rows can be skipped, so one line is written for each row in between, and each of
				// those lines is blank.
				while( cell.Row != LastExportRow )
				{
					WriteLines( m_currentDetailLine, m_currentUnderLine );
					m_currentUnderLine = "";
					m_currentDetailLine = "";
					m_addedUnderline = false;
					++LastExportRow;
				}
				LastExportCol = -1;
			}

			// there may be empty columns in the data we got in, in which case we need to force blanks into the output
			while( LastExportCol + 1 != cell.ExportColumn )
			{
				m_currentUnderLine += DecorateOutputString( "" );
				m_currentDetailLine += DecorateOutputString( "" );
				++LastExportCol;
			}
			LastExportCol = cell.ExportColumn;

			// this is the total space reserved for this string
			int totalWidth = cell.Bounds.Width / 4;

			// we padding string into room to print, otherwise we'll allow them to run and take up the space around
			if( PadStrings() )
			{	
				if( exportString.Length > totalWidth )
				{
					exportString = exportString.Substring( 0, totalWidth );
				}
				else if( exportString.Length < totalWidth )
				{
					// right align the field
					if( cell.Style.HAlignment == HAlign.Right )
					{
						exportString = exportString.PadLeft( totalWidth );
					}
					// left align the field
					else if( cell.Style.HAlignment == HAlign.Left )
					{
						exportString = exportString.PadRight( totalWidth );
					}
					// center the field
					else
					{
						// For centered text, with width 20 and text length 6, 7 spaces go on the
						// left and the rest on the right.
						int padding = ( totalWidth - exportString.Length ) / 2;

						exportString = exportString.PadLeft( exportString.Length + padding );
						exportString = exportString.PadRight( totalWidth );
					}
				}
			}

			// build the underline

			string underLineString = "";

			char underlineChar = ' ';

			if( cell.Underlining == CellUnderline.Single )
			{
				underlineChar = '_';
				m_addedUnderline = true;
			}
			else if( cell.Underlining == CellUnderline.Double )
			{
				underlineChar = '=';
				m_addedUnderline = true;
			}
			underLineString = underLineString.PadRight( totalWidth, underlineChar );			

			// pad off the front so the string starts at cell.ActualX
			if( PadStrings() )
			{
				// our resoution is 4 characters to pointSize, make sure we line up on one of the characters
				int startPos = cell.ActualX / 4;

				if( m_currentDetailLine.Length > startPos )
				{
					m_currentDetailLine = m_currentDetailLine.Substring( 0, startPos );
					m_currentUnderLine = m_currentUnderLine.Substring( 0, startPos );
				}
				else if( m_currentDetailLine.Length < startPos )
				{
					m_currentDetailLine = m_currentDetailLine.PadRight( startPos );
					m_currentUnderLine = m_currentUnderLine.PadRight( startPos );
				}
			}


			m_currentDetailLine += DecorateOutputString( exportString );
			m_currentUnderLine += DecorateOutputString( underLineString );			
		}

		public override Dimension MeasureString( string str, TextualStyle style )
		{
			Dimension dim = base.MeasureString (str, style);

			// Widths are scaled by 4 to match the 4-units-per-character grid used when laying out
			// the text.
			dim.Width = dim.Width * 4;

			return dim;
		}

		public override void CleanUp( bool aborted )
		{
			// The last row is still held in memory and has to be written before the base class
			// closes the writer.
			WriteLines( m_currentDetailLine, m_currentUnderLine );

			base.CleanUp (aborted);
		}

		protected virtual string DecorateOutputString( string detailStr ) 
		{
			return detailStr;
		}

		private string m_currentDetailLine = "";
		private string m_currentUnderLine = "";
		private bool m_addedUnderline = false;

		protected virtual void WriteLines( string currentDetailLine, string currentUnderLine )
		{
			Writer.WriteLine( currentDetailLine );

			// The underline line is written only if some cell on the row was underlined.
			if( m_addedUnderline )
			{
				Writer.WriteLine( currentUnderLine );
			}
		}

		protected virtual bool PadStrings()
		{
			return true;
		}
	}
}
