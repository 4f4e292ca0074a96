using System;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.ReportsForms
{
    /// <summary>
    /// Cloneable so each report can hold its own column copies.
    /// </summary>
    public interface IColumn : ICloneable
    {
        // Unique within all columns of one report 
        int ID { get; set; }

        // Unique within all columns to be substracted from Column
        int Order { get; set; }

        // Simply table field representation of the column
        string Name { get; set; }

        // The string representing in the header
        string Header { get; set; }

        Alignment HeaderAlign { get; set; }

        Alignment DataAlign { get; set; }
    }
}
