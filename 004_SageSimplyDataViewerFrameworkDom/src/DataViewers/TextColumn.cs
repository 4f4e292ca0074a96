namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class representing a column that displays a text.
    public class TextColumn : PropertyColumn
    {
        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TextColumn
        //     class.
        //
        // Parameters:
        //   id:
        //     The ID of the table column.
        //
        //   header:
        //     The header.
        //
        //   property:
        //     The property to display as value.
        //
        //   width:
        //     The width of the column.
        public TextColumn(int id, string header, string property, int width)
           : base(id, header, property, width)
        {
        }

        public override CellComponent CreateCell(object obj)
        {
            string val = "";
            object tmpVal = DataValue.DisplayValue(obj);
            if (tmpVal != null)
            {
                val = tmpVal.ToString();
            }
            // Both null and empty values give no cell, so blank text produces no component at all.
            if (val != null && val != "")
            {
                return new TextCell(val);
            }

            return null;
        }
    }
}
