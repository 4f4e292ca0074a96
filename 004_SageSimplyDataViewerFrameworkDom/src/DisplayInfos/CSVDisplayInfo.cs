/*
 * Turns the padded text export into delimited output: padding is switched off, and every field is
 * trimmed, has its inner quotes doubled, is wrapped in quotes and gets the delimiter in front; the
 * leading delimiter is then dropped from each line as it is written.
 */
using System;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public class CSVDisplayInfo : TextDisplayInfo
	{
		public CSVDisplayInfo( string fileName ) : base( fileName)
		{
		}

		#region Public Members
		public char Delimiter
		{
			get{ return m_delimiter; }
			set{ m_delimiter = value; }
		}

		#endregion

		#region TextDisplayInfo overrides
		protected override bool PadStrings ()
		{
			return false;
		}

		protected override void WriteLines ( string currentDetailLine, string currentUnderLine )
		{

			// Every field arrives with the delimiter in front, so the first one is removed; e.g.
			// ,"a","b" becomes "a","b".
			if( currentDetailLine.Length >= 1 && currentDetailLine[0] == m_delimiter )
			{
				currentDetailLine = currentDetailLine.Remove( 0, 1 );
			}

			if( currentUnderLine.Length >= 1 && currentUnderLine[0] == m_delimiter )
			{
				currentUnderLine = currentUnderLine.Remove( 0, 1 );
			}


			base.WriteLines (currentDetailLine, currentUnderLine);
		}

		/// <summary>
		/// With the default comma, the field  say "hi"  becomes ,"say ""hi""".
		/// </summary>
		protected override string DecorateOutputString ( string detailStr )
		{
			detailStr = detailStr.TrimEnd();
			detailStr = detailStr.TrimStart();

			// escape the double quotes

			detailStr = detailStr.Replace( "\"", "\"\"" );

			// prefix the delimiter and quote the field
			detailStr = m_delimiter + "\"" + detailStr + "\"";

			return detailStr;
		}
		#endregion
		#region Private Members
		private char m_delimiter = ',';
		#endregion
	}
}
