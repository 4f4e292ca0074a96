/*
 * Shows a credit-limit amount as an ordinary double cell, except that a value of -1 becomes a text
 * cell with the localized none string.
 */
using System.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
	public class CreditLimitColumn : DoubleColumn
	{
	    public CreditLimitColumn( int id, string header, string property, int width ) : base( id, header, property, width )
	    {
	    }

	    public override CellComponent CreateCell( object obj )
	    {    
		// call base, then change the format.
		DoubleCell d=(base.CreateCell (obj) as DoubleCell);
		if ( d.Value == -1 )
		{
		    // The replacement keeps the original cell's bounds and export column, so its layout
		    // and export position do not change.
		    return new TextCell( null, SimplyLanguage.Instance.GetString( "Misc", "MISC_NONE" ), d.Bounds, ( short ) d.ExportColumn );
		}
		return d;
	    }
	}
}
