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
            string text = "";
            object displayValue = DataValue.DisplayValue(obj);
            if (displayValue != null)
            {
                text = displayValue.ToString();
            }
            // Both null and empty values give no cell, so blank text produces no component at all.
            if (text != null && text != "")
            {
                return new TextCell(text);
            }

            return null;
        }
    }
}
