/*
 * Turns a boolean data value into a text cell showing one of two strings. The defaults are looked
 * up from the language resources when the column is built, and callers can replace them through
 * TrueString and FalseString before any cells are created.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
	public class BooleanColumn : TextColumn
	{

        public BooleanColumn( int id, string header, string property, int width )
            : base( id, header, property, width )
        {
            // Defaults are read only once, in the constructor, so a later language change does not
            // update a column that already exists.
            m_trueString = Simply.Domain.Utility.SimplyLanguage.Instance.GetString( "Cdmenrep", "CDMYES" );
            m_falseString = Simply.Domain.Utility.SimplyLanguage.Instance.GetString( "Cdmenrep", "CDMNO" );
        }

        public string TrueString
        {
            get
            {
                return m_trueString;
            }
            set
            {
                m_trueString = value;
            }
        }

        public string FalseString
        {
            get
            {
                return m_falseString;
            }
            set
            {
                m_falseString = value;
            }
        }


        public override CellComponent CreateCell( object obj )
        {
            TextCell cell = null;
            // A null display value gives a null cell rather than either string. Any non-null value
            // must be a Boolean, or the cast throws InvalidCastException.
            object val = base.DataValue.DisplayValue( obj );
            if ( val != null )
            {
                Boolean b = ( Boolean ) val;
                cell = new TextCell( b ? TrueString : FalseString );
            }
            return cell;
        }



        string m_trueString;
        string m_falseString;
    }
}
